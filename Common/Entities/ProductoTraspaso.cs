/*
 * Line data holder shaped like ProductoRemision, with idTraspaso and idProductoTraspaso,
 * quantities, descuento, subtotal, iva, importe and total as doubles, and an agrupadorPagina.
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
    public class ProductoTraspaso
    {
        public int agrupadorPagina { get; set; }
        public double cantidad { get; set; }
        public double cantidadVenta { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public double descuento { get; set; }
        public long idProducto { get; set; }
        public int idProductoTraspaso { get; set; }
        public long idSucursal { get; set; }
        public long idTraspaso { get; set; }
        public double importe { get; set; }
        public double iva { get; set; }
        public double precio { get; set; }
        /// <summary>
        /// This is an int, while the matching field on ProductoRemision, ProductoEnvio and
        /// ProductoOrden is a long. Copying from those needs an explicit cast that throws in a
        /// checked context or wraps in an unchecked one for values above Int32.MaxValue.
        /// </summary>
        public int productoReferencia { get; set; }
        public double subtotal { get; set; }
        public double total { get; set; }
    }
}
