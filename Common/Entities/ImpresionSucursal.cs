/*
 * Holds the texts for a branch's printed header: title, subtitle, abbreviation, address, municipio
 * and RFC.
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
    public class ImpresionSucursal
    {
        public string abreviatura { get; set; }
        public string direccion { get; set; }
        public string municipio { get; set; }
        public string rfc { get; set; }
        public string subTitulo { get; set; }
        public string titulo { get; set; }
    }
}
