/*
 * Declares product storage: an id lookup by codigo, sale and detail views, a catalog per sucursal,
 * price updates, product and per-sucursal records, batch price checks and image bytes. Every
 * member defaults to LOCAL.
 */
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioProducto
    {
        long buscarIdProducto(string codigo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// Takes a cantidad together with the product id and returns a ProductoVenta rather than a
        /// Producto.
        /// </summary>
        ProductoVenta productoVenta(long idProducto, int cantidad, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// Requires idSucursal as well as idProducto.
        /// </summary>
        Producto productoPorId(long idProducto, long idSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL);
        IEnumerable<CatalogoProducto> catalogo(long idSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// Prices are passed as double; this member takes both precioVenta and precioCompra, while
        /// actualizarPrecioCompraProducto takes only precioCompra.
        /// </summary>
        int actualizarPrecioProducto(long idProducto, double precioVenta, double precioCompra, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int actualizarPrecioCompraProducto(long idProducto, double precioCompra, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// Both nuevoIdProducto and guardarProducto take a Producto and return long.
        /// </summary>
        long nuevoIdProducto(Producto producto, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long guardarProducto(Producto producto, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long actualizarProducto(Producto producto, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int guardarProductoSucursal(ProductoSucursal productoSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int actualizarProductoSucursal(ProductoSucursal productoSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// Product ids arrive as a List&lt;string&gt;, unlike the long idProducto taken elsewhere
        /// in this contract.
        /// </summary>
        List<ProductoVenta> validacionPrecios(List<string> idProductos, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// The image travels as a raw byte[] both here and in guardarImagenProducto.
        /// </summary>
        byte[] imagenProducto(long idProducto, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int guardarImagenProducto(long idProducto, byte[] imagen, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
