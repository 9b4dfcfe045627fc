/*
 * Phone number record with a type, a label and the number itself. It is stored against an entity
 * id and carries audit fields and a branch movement.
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
    public class Telefono
    {
        public string CODIGO_MODELO { get; } = "35";
        /// <summary>
        /// This is distinct from CODIGO_MODELO: it is an int and settable, while CODIGO_MODELO is a
        /// fixed string for this class.
        /// </summary>
        public int codigoModelo { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idEntidad { get; set; }
        public long idTelefono { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public string nombre { get; set; }
        public string telefono { get; set; }
        public TipoTelefono tipo { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
