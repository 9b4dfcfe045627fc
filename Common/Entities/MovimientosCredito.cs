/*
 * Holds one credit movement: amounts before and after, origin and type, payment method, the
 * remision, and the branches where it started and was processed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.ValueObjects;
using Common.Objetos;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Entities
{
    public class MovimientosCredito
    {
        public string CODIGO_MODELO { get; } = "86";
        public string comentarios { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaOrigen { get; set; }
        public DateTime fechaProceso { get; set; }
        /// <summary>
        /// This text and the Str fields below are stored apart from the values they mirror and are
        /// never derived from them.
        /// </summary>
        public string fechaProcesoStr { get; set; }
        public int folio { get; set; }
        public long idCredito { get; set; }
        public int idFormaPago { get; set; }
        public long idMovimientoCredito { get; set; }
        public long idRemision { get; set; }
        public double monto { get; set; }
        /// <summary>
        /// montoInicial, monto and montoFinal are separate doubles; nothing here computes one from
        /// the others.
        /// </summary>
        public double montoFinal { get; set; }
        public double montoInicial { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public OrigenMovimientoFinanciero origen { get; set; }
        public bool procesado { get; set; }
        public string referencia { get; set; }
        public Sucursal sucursal { get; set; }
        public Sucursal sucursalProceso { get; set; }
        public string sucursalProcesoStr { get; set; }
        public string sucursalStr { get; set; }
        /// <summary>
        /// seleccionado is a plain flag with no logic attached.
        /// </summary>
        public bool seleccionado { get; set; }
        public TipoMovimientoFinanciero tipo { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
