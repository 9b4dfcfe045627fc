/*
 * Data holder for a client's credit: current and maximum amounts, movements, payments and a list
 * of ids still to process. No rule here keeps creditoActual at or below creditoMaximo.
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
    public class Credito
    {
        /// <summary>
        /// Get-only and fixed for every instance, so it cannot be reassigned.
        /// </summary>
        public string CODIGO_MODELO { get; } = "37";
        public Cliente cliente { get; set; }
        public double creditoActual { get; set; }
        public double creditoMaximo { get; set; }
        /// <summary>
        /// Starts as an empty list, while movimientos and pagos start null and need assigning
        /// before use.
        /// </summary>
        public List<long> creditosProcesar { get; set; } = new List<long>();
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idCredito { get; set; }
        public List<MovimientosCredito> movimientos { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public List<Pago> pagos { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
