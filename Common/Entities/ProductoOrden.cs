/*
 * Line data holder with no behavior. It keeps cantidadSolicitada next to cantidadSurtida and
 * precioCompraOrden next to precioCompraActual, holds ids for the order, product and sucursal, and
 * has the int fields agrupadorPagina, contador and estatusProducto.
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
    public class ProductoOrden
    {
        public int agrupadorPagina { get; set; }
        public double cantidadSolicitada { get; set; }
        public double cantidadSurtida { get; set; }
        public double cantidadVenta { get; set; }
        public string codigoInterno { get; set; }
        public int contador { get; set; }
        public string descripcion { get; set; }
        /// <summary>
        /// A bare int rather than an enum, so its meaning is set by whichever code assigns it.
        /// </summary>
        public int estatusProducto { get; set; }
        public long idOrden { get; set; }
        public long idProducto { get; set; }
        public long idProductoOrden { get; set; }
        public long idSucursal { get; set; }
        public double precioCompraActual { get; set; }
        public double precioCompraOrden { get; set; }
        public long productoReferencia { get; set; }
    }
}
