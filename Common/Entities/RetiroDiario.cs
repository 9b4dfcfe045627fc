/*
 * Per-branch daily withdrawal setting: a current amount, an amount to increase by, a description,
 * the user to report to, and creation and modification audit fields.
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
    public class RetiroDiario
    {
        public string descripcion { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public int identificador { get; set; }
        /// <summary>
        /// montoActual and montoAumentar are independent fields; nothing here adds one to the
        /// other.
        /// </summary>
        public double montoActual { get; set; }
        public double montoAumentar { get; set; }
        public Sucursal sucursal { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
        public string usuarioReportar { get; set; }
    }
}
