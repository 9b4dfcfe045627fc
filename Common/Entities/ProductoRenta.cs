/*
 * Line data holder whose precio, descuento, subtotal, iva, importe and total are all int, while
 * cantidad stays a double. Assigning a fractional amount therefore needs an explicit cast, which
 * drops the fraction.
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
    public class ProductoRenta
    {
        public double cantidad { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public int descuento { get; set; }
        public long idProducto { get; set; }
        public long idProductoRenta { get; set; }
        public long idRenta { get; set; }
        public int importe { get; set; }
        public int iva { get; set; }
        public int precio { get; set; }
        public int subtotal { get; set; }
        public int total { get; set; }
    }
}
