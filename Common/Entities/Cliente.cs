/*
 * Client entity: client and linked employee ids, persona, fiscal data, segment, contact data,
 * status, credit flag and maximum, balance in favour, alert text, receiver name and an incident
 * flag. altaEmpleadoCliente goes with empleadoCliente for the employee-client data, and
 * movimientoSucursal holds the branch movement. All nested objects start null.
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
    public class Cliente
    {
        public string alerta { get; set; }
        public bool altaEmpleadoCliente { get; set; }
        public bool aplicaCredito { get; set; }
        public string celular { get; set; }
        /// <summary>
        /// Fixed get-only code "15"; an object initializer cannot set it.
        /// </summary>
        public string CODIGO_MODELO { get; } = "15";
        public string correo { get; set; }
        public double creditoMaximo { get; set; }
        public DatosFiscales datosFiscales { get; set; }
        public EmpleadoCliente empleadoCliente { get; set; }
        public EstatusEntidad estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idCliente { get; set; }
        public long idEmpleado { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public Persona persona { get; set; }
        public string recibe { get; set; }
        public double saldoFavor { get; set; }
        public SegmentoCliente segmentoCliente { get; set; }
        public string telefono { get; set; }
        public bool tieneIncidencia { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
