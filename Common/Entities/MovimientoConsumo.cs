/*
 * Holds one movement of a consumo: its amounts and periods from start to end, status and audit
 * fields. It can copy itself.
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
    public class MovimientoConsumo
    {
        public string descripcion { get; set; }
        public EstatusMovimientoPrestamo estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaFinal { get; set; }
        public DateTime fechaInicial { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idConsumo { get; set; }
        /// <summary>
        /// Read-only alias of idMovimientoConsumo, so both always return the same value.
        /// </summary>
        public long idMovimiento { get { return idMovimientoConsumo; } }
        public long idMovimientoConsumo { get; set; }
        public int modificar { get; set; }
        public double montoCobrar { get; set; }
        public double montoFinal { get; set; }
        public double montoInicial { get; set; }
        public PeriodoSemanas periodoFinal { get; set; }
        public PeriodoSemanas periodoInicial { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }

        /// <summary>
        /// A shallow copy: value fields are duplicated, and any reference-typed property in the
        /// copy points to the same object as the original.
        /// </summary>
        public MovimientoConsumo Clone()
        {
            return (MovimientoConsumo)MemberwiseClone();
        }
    }
}
