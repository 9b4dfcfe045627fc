/*
 * Row shape for the quotation and remission listing: its eight properties match, by name, the
 * columns that ConsultaRemision.listaPresupuestosRemisiones selects, where monto is the record's
 * total and fecha its creation date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.ValueObjects;
using Common.Objetos;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Listados
{
    public class ListadoPresupuestoRemision
    {
        public string atiende { get; set; }
        public string cliente { get; set; }
        /// <summary>
        /// Stays 0 while the record is a quotation; ConsultaRemision.generarRemision sets it when
        /// the quotation becomes a remission.
        /// </summary>
        public int consecutivo { get; set; }
        public EstatusVentas estatus { get; set; }
        public DateTime fecha { get; set; }
        public long idRemision { get; set; }
        public double monto { get; set; }
        public int numeroCotizacion { get; set; }
    }
}
