/*
 * User account record: login name, salted password hash and salt, permissions, linked employee,
 * status and audit fields. It also carries two branch values, the user's home branch id and the
 * branch signed in at.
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
    public class Usuario
    {
        public string CODIGO_MODELO { get; } = "14";
        public string atiende { get; set; }
        /// <summary>
        /// New instances start as ACTIVO unless the loader sets another status.
        /// </summary>
        public EstatusEntidad estatus { get; set; } = EstatusEntidad.ACTIVO;
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idEmpleado { get; set; }
        public long idUsuario { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public string nombre { get; set; }
        /// <summary>Lower-case hex SHA-256 of salt + password, as stored.</summary>
        public string password { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add or check permissions without a null test.
        /// </summary>
        public List<string> permisos { get; set; } = new List<string>();
        /// <summary>
        /// Changing salt without recomputing password makes the stored hash stop matching.
        /// </summary>
        public string salt { get; set; }
        public string sistema { get; set; }
        /// <summary>Home branch of the user (usuario.idSucursal).</summary>
        public long idSucursal { get; set; }
        /// <summary>The branch signed in at: this machine's branch (setting idSucursal).</summary>
        public Sucursal sucursal { get; set; }
        public string username { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
