/*
 * Plain data holder with no behavior. It holds name parts, curp and rfc strings, fechaNacimiento
 * and audit fields, a CatalogoTipoPersona, a list of Domicilio objects, a MovimientoSucursal, and
 * a get-only CODIGO_MODELO fixed at "11" for every instance.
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
    public class Persona
    {
        public string apellidoMaterno { get; set; }
        public string apellidoPaterno { get; set; }
        public string CODIGO_MODELO { get; } = "11";
        public string curp { get; set; }
        /// <summary>
        /// Null until assigned; the class never creates the list.
        /// </summary>
        public List<Domicilio> domicilios { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public DateTime fechaNacimiento { get; set; }
        public long idPersona { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public string nombre { get; set; }
        public string rfc { get; set; }
        public CatalogoTipoPersona tipoPersona { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
