/*
 * Flat row describing a truck for catalog lists: id, internal code, description, plates, serial
 * number and cost per trip. Status and model are held as text here, next to a filtro string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Entities;
using Common.ValueObjects;
using Common.Objetos;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Catalogs
{
    public class CatalogoCamion
    {
        public string codigoInterno { get; set; }
        public double costoViaje { get; set; }
        public string descripcion { get; set; }
        public string estatus { get; set; }
        public string filtro { get; set; }
        public long idCamion { get; set; }
        public string modelo { get; set; }
        public string numeroSerie { get; set; }
        public string placas { get; set; }
    }
}
