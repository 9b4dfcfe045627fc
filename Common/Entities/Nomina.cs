/*
 * Data holder for a payroll: date range and base date, status, week text, branch, and its
 * movements.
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
    public class Nomina
    {
        public EstatusNomina estatus { get; set; }
        public DateTime fechaBase { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaFin { get; set; }
        public DateTime fechaInicio { get; set; }
        public DateTime fechaModificacion { get; set; }
        public int identificador { get; set; }
        public long idNomina { get; set; }
        /// <summary>
        /// The list and tablaMovimientos below are separate; updating one does not update the
        /// other.
        /// </summary>
        public List<MovimientoNomina> movimientos { get; set; }
        public string semana { get; set; }
        public Sucursal sucursal { get; set; }
        public string sucursalStr { get; set; }
        /// <summary>
        /// A System.Data DataTable, which must be assigned before use.
        /// </summary>
        public DataTable tablaMovimientos { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
