/*
 * Holds one payroll movement for an employee: concept, amount, mode, period, reference and the
 * payroll it belongs to, with audit fields.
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
    public class MovimientoNomina
    {
        /// <summary>
        /// The string constant and the settable int codigoModelo are separate, and nothing links
        /// them.
        /// </summary>
        public string CODIGO_MODELO { get; } = "49";
        public int codigoModelo { get; set; }
        public long idModelo { get; set; }
        public long idMovimientoNomina { get; set; }
        public string codigoConcepto { get; set; }
        public string comentarios { get; set; }
        public string descripcionConcepto { get; set; }
        public Empleado empleado { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public DateTime fechaMovimiento { get; set; }
        public TipoMovimientoFinanciero modo { get; set; }
        public double monto { get; set; }
        public Nomina nomina { get; set; }
        public PeriodoSemanas periodoSemanas { get; set; }
        public string referencia { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
        public bool ventanaMovimientos { get; set; }
        /// <summary>
        /// Turns the bool into text: true gives "1" and false gives "0".
        /// </summary>
        public string ventanaMovimientosStr { get { return ventanaMovimientos ? "1" : "0"; } }
    }
}
