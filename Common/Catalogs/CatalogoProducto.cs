/*
 * Product row for catalog searches: id, internal code, two descriptions, stock as a double, zone,
 * and purchase and sale prices as decimal. esPaquete is an int and tienePromo a string, not
 * booleans, so readers compare their values.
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
    public class CatalogoProducto
    {
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public string descripcion2 { get; set; }
        public int esPaquete { get; set; }
        public double existencia { get; set; }
        public long idProducto { get; set; }
        public decimal precioCompra { get; set; }
        public decimal precioVenta { get; set; }
        public string tienePromo { get; set; }
        public string zona { get; set; }
    }
}
