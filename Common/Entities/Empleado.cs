/*
 * Data holder for an employee: person, job, branch, contact numbers, status and two absence
 * amounts.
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
    public class Empleado
    {
        /// <summary>
        /// Get-only and fixed per class.
        /// </summary>
        public string CODIGO_MODELO { get; } = "10";
        public string celular { get; set; }
        public string codigo { get; set; }
        public EmpleadoCliente empleadoCliente { get; set; }
        /// <summary>
        /// Status is free text here, not an enum.
        /// </summary>
        public string estatus { get; set; }
        public long idEmpleado { get; set; }
        /// <summary>
        /// The absence amounts are decimal.
        /// </summary>
        public decimal montoFalta { get; set; }
        public decimal montoFaltaJustificada { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public Persona persona { get; set; }
        public Puesto puesto { get; set; }
        public Sucursal sucursal { get; set; }
        public string telefono { get; set; }
    }
}
