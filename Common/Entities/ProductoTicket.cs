/*
 * Line data holder with cantidad, cantidadVenta, precio, importe and total as doubles, a product
 * id, productoReferencia as a long, and descriptive strings. importe and total are both stored,
 * and neither is derived here.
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
    public class ProductoTicket
    {
        public double cantidad { get; set; }
        public double cantidadVenta { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public long idProducto { get; set; }
        public double importe { get; set; }
        public double precio { get; set; }
        public long productoReferencia { get; set; }
        public double total { get; set; }
    }
}
