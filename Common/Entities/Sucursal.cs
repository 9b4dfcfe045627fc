/*
 * Branch record with abbreviation, description, state, RFC, phone and a configuration object. It
 * is keyed by the long idSucursal, the same type that other entities store as idSucursal,
 * idSucursalOrigen or idSucursalDestino.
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
    public class Sucursal
    {
        public string abreviatura { get; set; }
        public ConfiguracionSucursal configuracion { get; set; }
        public string descripcion { get; set; }
        public Estado estado { get; set; }
        public long idSucursal { get; set; }
        public string rfc { get; set; }
        public string telefono { get; set; }
    }
}
