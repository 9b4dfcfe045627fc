/*
 * Data holder for an address linked to a person: street, number, colonia, municipio, state,
 * country, phone numbers and delivery references, plus audit fields.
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
    public class Domicilio
    {
        public bool activa { get; set; }
        public string calle { get; set; }
        public string celular { get; set; }
        public string cliente { get; set; }
        /// <summary>
        /// Get-only constant, the same for every instance.
        /// </summary>
        public string CODIGO_MODELO { get; } = "12";
        public Colonia colonia { get; set; }
        public string entrecalles { get; set; }
        public bool esEmpresa { get; set; }
        /// <summary>
        /// esPrincipal is an int, while activa and esEmpresa are bool, so callers test it against
        /// numbers rather than true or false.
        /// </summary>
        public int esPrincipal { get; set; }
        public Estado estado { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idDomicilio { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public Municipio municipio { get; set; }
        public string numero { get; set; }
        public int origenDomicilio { get; set; }
        public Pais pais { get; set; }
        public Persona persona { get; set; }
        public string recibe { get; set; }
        public string referencias { get; set; }
        public string telefono { get; set; }
        /// <summary>
        /// origenDomicilio and tipoDomicilio are plain ints with no enum to restrict them.
        /// </summary>
        public int tipoDomicilio { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
