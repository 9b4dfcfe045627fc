/*
 * Holds one set of fiscal data: address parts, place references, up to three emails, RFC, tax
 * regime and CFDI use. The values are stored as given; nothing validates them.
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
    public class DatosFiscales
    {
        public string calle { get; set; }
        public Ciudad ciudad { get; set; }
        /// <summary>
        /// cliente is a string, and the numeric link is idCliente; nothing here keeps the two in
        /// step.
        /// </summary>
        public string cliente { get; set; }
        /// <summary>
        /// Get-only constant per class, so it is the same on every instance.
        /// </summary>
        public string CODIGO_MODELO { get; } = "81";
        public string codigoPostal { get; set; }
        public string colonia { get; set; }
        public string correo { get; set; }
        public string correo2 { get; set; }
        public string correo3 { get; set; }
        /// <summary>
        /// esCliente is a string, not a bool, so callers must compare it to whatever text values
        /// they store.
        /// </summary>
        public string esCliente { get; set; }
        public Estado estado { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public string filtro { get; set; }
        public long idCliente { get; set; }
        public long idDatosFiscales { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public Municipio municipio { get; set; }
        public string nombreRazonSocial { get; set; }
        public string numeroExterior { get; set; }
        public string numeroInterior { get; set; }
        public Pais pais { get; set; }
        public string regimenFiscal { get; set; }
        public string rfc { get; set; }
        public string telefono { get; set; }
        public string usoCfdi { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
