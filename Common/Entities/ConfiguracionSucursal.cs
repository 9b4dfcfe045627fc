/*
 * Holds one branch setting (codigo, descripcion, valor) together with a dictionary of named
 * values.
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
    public class ConfiguracionSucursal
    {
        public string codigo { get; set; }
        public string descripcion { get; set; }
        public int idConfiguracionSucursal { get; set; }
        public Sucursal sucursal { get; set; }
        public string valor { get; set; }
        /// <summary>
        /// Starts as an empty dictionary, so lookups work without a null check unless a caller
        /// assigns null. Keys use the default string comparer, so "A" and "a" are different keys.
        /// </summary>
        public Dictionary<string, string> valoresConfiguracion { get; set; } = new Dictionary<string, string>();
    }
}
