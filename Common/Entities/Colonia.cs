/*
 * Neighbourhood entity: postal code, description, state, municipality, flete, fleteDomingo and
 * parametro as decimal amounts, and a branch movement.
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
    public class Colonia
    {
        /// <summary>
        /// Get-only code "13", fixed like those on Camion and Cliente.
        /// </summary>
        public string CODIGO_MODELO { get; } = "13";
        public string codigoPostal { get; set; }
        public string descripcion { get; set; }
        public Estado estado { get; set; }
        public decimal flete { get; set; }
        public decimal fleteDomingo { get; set; }
        public long idColonia { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public Municipio municipio { get; set; }
        public decimal parametro { get; set; }
    }
}
