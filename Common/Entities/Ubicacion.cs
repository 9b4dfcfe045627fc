/*
 * Location catalog entry with a key, a description and display text, tied to a branch movement.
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
    public class Ubicacion
    {
        public string claveUbicacion { get; set; }
        public string CODIGO_MODELO { get; } = "17";
        public long idUbicacion { get; set; }
        public string descripcion { get; set; }
        /// <summary>
        /// textMostrar is its own stored field, not computed from claveUbicacion or descripcion.
        /// </summary>
        public string textMostrar { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
    }
}
