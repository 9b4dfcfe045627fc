/*
 * Data holder for an extra day worked by an employee: the date, payroll date, amount, status and
 * who created, changed or cut it.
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
    public class DiaExtra
    {
        /// <summary>
        /// Unlike most sibling classes, this code has a setter, so an instance can be given a
        /// different value.
        /// </summary>
        public string CODIGO_MODELO { get; set; } = "44";
        public string comentarios { get; set; }
        public Empleado empleado { get; set; }
        public string empleadoStr { get; set; }
        public EstatusDiaExtra estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaDiaExtra { get; set; }
        public DateTime fechaModificacion { get; set; }
        public DateTime fechaNomina { get; set; }
        /// <summary>
        /// Stored separately from fechaNomina and never derived from it, so the two can disagree.
        /// </summary>
        public string fechaNominaStr { get; set; }
        public long idDiaExtra { get; set; }
        public double monto { get; set; }
        public Sucursal sucursal { get; set; }
        public string usuarioCorte { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
