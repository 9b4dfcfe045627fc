/*
 * Data holder with no behavior. It holds contact, telefono, fax, correo and observaciones strings,
 * condicion and metodoEnvio strings, an EstatusEntidad, audit fields, a MovimientoSucursal, a
 * nested Persona object, and a get-only CODIGO_MODELO fixed at "18".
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
    public class Proveedor
    {
        public string CODIGO_MODELO { get; } = "18";
        public string condicion { get; set; }
        public string contacto { get; set; }
        public string contactoCompra { get; set; }
        public string contactoPago { get; set; }
        public string correo { get; set; }
        public EstatusEntidad estatus { get; set; }
        public string fax { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idProveedor { get; set; }
        public string metodoEnvio { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public string observaciones { get; set; }
        /// <summary>
        /// Null until assigned. Fields such as nombre, rfc and domicilios live on this Persona
        /// rather than on Proveedor itself.
        /// </summary>
        public Persona persona { get; set; }
        public string telefono { get; set; }
        public string telefono2 { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
