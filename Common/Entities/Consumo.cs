/*
 * Plain data holder for a consumption record. It ties an employee and a branch to amounts, dates,
 * status, product lines and movements. Nothing here computes or checks the amounts; callers fill
 * and read the properties.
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
    public class Consumo
    {
        public string autoriza { get; set; }
        public string codigoConcepto { get; set; }
        public string comentarios { get; set; }
        public string conceptoStr { get; set; }
        /// <summary>
        /// Decimal, unlike idConsumo and idEntidad, which are long; converting it to an integer
        /// type needs an explicit cast.
        /// </summary>
        public decimal consecutivo { get; set; }
        public Empleado empleado { get; set; }
        public string empleadoStr { get; set; }
        public EstatusPrestamo estatus { get; set; }
        /// <summary>
        /// Any of these DateTime properties that is never assigned stays at DateTime.MinValue, not
        /// null.
        /// </summary>
        public DateTime fechaConsumo { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaFin { get; set; }
        public DateTime fechaInicio { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idConsumo { get; set; }
        public long idEntidad { get; set; }
        /// <summary>
        /// The three amounts are double, so sums of money can carry binary rounding. For example,
        /// 0.1 + 0.2 gives 0.30000000000000004, not exactly 0.3.
        /// </summary>
        public double monto { get; set; }
        public double montoDescuento { get; set; }
        public double montoRestante { get; set; }
        /// <summary>
        /// The two lists start out null, so callers must assign them before adding items or
        /// iterating.
        /// </summary>
        public List<MovimientoConsumo> movimientos { get; set; }
        public bool omitirMovimientos { get; set; }
        public int periodoActual { get; set; }
        public PeriodoSemanas periodoSemanas { get; set; }
        public List<ProductoConsumo> productos { get; set; }
        public Sucursal sucursal { get; set; }
        public TipoDescuentoPrestamo tipoDescuento { get; set; }
        public string usuarioCorte { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
