/*
 * Line data holder that mixes numeric types: descuento, importe and precioCompra are decimal,
 * while cantidad, cantidadVenta, iva and precioVenta are double, so arithmetic across the two
 * groups needs explicit conversions. The fields idPromocion, idProductoPromocion,
 * consecutivoPromocion, cuantasPromociones and promoAplicada sit alongside these.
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
    public class ProductoVenta
    {
        public double cantidad { get; set; }
        public double cantidadVenta { get; set; }
        public string codigoInterno { get; set; }
        public int consecutivoPromocion { get; set; }
        public int cuantasPromociones { get; set; }
        public string descripcion { get; set; }
        public decimal descuento { get; set; }
        public long idIncidenciaCliente { get; set; }
        public long idProducto { get; set; }
        public int idProductoPromocion { get; set; }
        public int idPromocion { get; set; }
        public decimal importe { get; set; }
        public double iva { get; set; }
        public decimal precioCompra { get; set; }
        public double precioVenta { get; set; }
        public long productoReferencia { get; set; }
        /// <summary>
        /// A bool, so a new line reads false here until it is set.
        /// </summary>
        public bool promoAplicada { get; set; }
    }
}
