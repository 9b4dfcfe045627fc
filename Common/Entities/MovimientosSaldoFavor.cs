/*
 * Holds one movement of a saldo a favor: amounts before and after, folio, origin, type and the
 * branch movement linked to it.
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
    public class MovimientosSaldoFavor
    {
        /// <summary>
        /// Get-only constant per class.
        /// </summary>
        public string CODIGO_MODELO { get; } = "41";
        public string comentarios { get; set; }
        public DateTime fechaCreacion { get; set; }
        public int folio { get; set; }
        public long idMovimientoSaldoFavor { get; set; }
        public long idSaldoFavor { get; set; }
        public double monto { get; set; }
        public double montoFinal { get; set; }
        public double montoInicial { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public OrigenMovimientoFinanciero origen { get; set; }
        public TipoMovimientoFinanciero tipo { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
