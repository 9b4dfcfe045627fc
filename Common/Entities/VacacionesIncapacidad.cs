/*
 * Leave record for an employee, either vacation or incapacity as set by modo. It holds the period
 * dates, payment date and amount, concept, status and audit fields, and one read-only property
 * formats the return-to-work date for display.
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
    public class VacacionesIncapacidad
    {
        public string autoriza { get; set; }
        public string codigoConcepto { get; set; }
        public string comentarios { get; set; }
        public string concepto { get; set; }
        public Empleado empleado { get; set; }
        public string empleadoStr { get; set; }
        public EstatusVacacionesIncapacidades estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaFin { get; set; }
        public DateTime fechaInicio { get; set; }
        public DateTime fechaModificacion { get; set; }
        public DateTime fechaPago { get; set; }
        public DateTime fechaReincorporacion { get; set; }
        /// <summary>
        /// Returns the short date only when estatus is REINCORPORADO. For any other status it
        /// returns an empty string, even if fechaReincorporacion holds a value, and the date format
        /// follows the current culture.
        /// </summary>
        public string fechaReincorporacionStr { get { return estatus == EstatusVacacionesIncapacidades.REINCORPORADO ? fechaReincorporacion.ToShortDateString() : ""; } }
        public DateTime fechaSolicitud { get; set; }
        public int idVacacionesIncapacidad { get; set; }
        public ModoVacacionesIncapacidad modo { get; set; }
        public double monto { get; set; }
        public Sucursal sucursal { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
