/*
 * Credit balance held for a client: the current balance, the creation time and user, and the
 * branch movement it belongs to.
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
    public class SaldoFavor
    {
        /// <summary>
        /// This property is get-only with an initializer, so every instance reports the same code.
        /// </summary>
        public string CODIGO_MODELO { get; } = "34";
        public Cliente cliente { get; set; }
        public DateTime fechaCreacion { get; set; }
        public long idSaldoFavor { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public double saldoActual { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
