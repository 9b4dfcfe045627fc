using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;

namespace Domain.Models
{
    public class ProductoModelo
    {
        private readonly RepositorioProducto repositorioProducto = new RepositorioProducto();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public int actualizarPrecioCompraProducto(long idProducto, double precioCompra)
        {
            return repositorioProducto.actualizarPrecioCompraProducto(idProducto, precioCompra, tipoConexion);
        }

        public void actualizarPrecioProducto(long idProducto, double precioVenta, double precioCompra, MovimientoSucursal movimientoSucursal)
        {
            if (repositorioProducto.actualizarPrecioProducto(idProducto, precioVenta, precioCompra, tipoConexion) > 0)
                new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(movimientoSucursal, idProducto);
        }

        /// <summary>Copies a product's image from this connection to the branch base.</summary>
        public void bajarImagen(long idProducto)
        {
            byte[] imagen = repositorioProducto.imagenProducto(idProducto, tipoConexion);
            if (imagen != null)
                repositorioProducto.guardarImagenProducto(idProducto, imagen, TipoConexion.LOCAL);
        }

        /// <summary>The products and packages of the signed-in branch.</summary>
        public IEnumerable<CatalogoProducto> catalogo(bool esCombo)
        {
            return repositorioProducto.catalogo(UsuarioLoginCache.sucursalActual.idSucursal, tipoConexion);
        }

        /// <summary>
        /// Inserts (INSERTAR) or updates (ACTUALIZACION) the product row and, when it carries one, its
        /// branch row (inserted when missing; an update from central keeps the local one); an image
        /// movement carries no row. The movement it carries is recorded.
        /// </summary>
        public void guardaMigradoDescargado(Producto producto, TipoMovimiento tipoMovimiento)
        {
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
            {
                repositorioProducto.guardarProducto(producto, tipoConexion);
                if (producto.productoSucursal != null)
                    repositorioProducto.guardarProductoSucursal(producto.productoSucursal, tipoConexion);
            }
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
            {
                repositorioProducto.actualizarProducto(producto, tipoConexion);
                if (producto.productoSucursal != null && !producto.productoSucursal.vieneDeActualizacionInternet && repositorioProducto.actualizarProductoSucursal(producto.productoSucursal, tipoConexion) == 0)
                    repositorioProducto.guardarProductoSucursal(producto.productoSucursal, tipoConexion);
            }
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(producto.movimientoSucursal);
        }

        /// <summary>
        /// A new product (idProducto 0) gets an id, refers to itself unless it names another product,
        /// and is inserted active, made by the signed-in user now, with its row for the signed-in branch,
        /// at its location; an existing one is updated, changed by the signed-in user now. Its invoice
        /// taxes follow aplicaIva (IVA 16% or 0%). The journal entry it carries is recorded under the id.
        /// Returns the id, or 0 (nothing saved) when another active product has its code.
        /// </summary>
        public long guardar(Producto producto)
        {
            long id = repositorioProducto.buscarIdProducto(producto.codigoInterno, tipoConexion);
            if (id > 0 && id != producto.idProducto)
                return 0;
            producto.objImpuesto = "02";
            producto.impuesto = "002";
            producto.tipoFactor = "Tasa";
            producto.tasaCuota = producto.aplicaIva ? Common.Utils.Utils.TASA_IVA : 0;
            if (producto.idProducto == 0)
            {
                producto.idProducto = repositorioProducto.nuevoIdProducto(producto, tipoConexion);
                if (producto.productoReferencia == null)
                    producto.productoReferencia = new Producto { idProducto = producto.idProducto };
                producto.estatus = "1";
                producto.usuarioCreacion = UsuarioLoginCache.username;
                producto.fechaCreacion = DateTime.Now;
                id = repositorioProducto.guardarProducto(producto, tipoConexion);
                if (id > 0)
                    repositorioProducto.guardarProductoSucursal(new ProductoSucursal { idProducto = id, idSucursal = UsuarioLoginCache.sucursalActual.idSucursal, estatus = producto.estatus, ubicacion = producto.ubicacion, fechaModificacion = DateTime.Now }, tipoConexion);
            }
            else
            {
                producto.usuarioModificacion = UsuarioLoginCache.username;
                producto.fechaModificacion = DateTime.Now;
                id = repositorioProducto.actualizarProducto(producto, tipoConexion);
            }
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(producto.movimientoSucursal, id);
            return id;
        }

        /// <summary>idLinea, descripcion.</summary>
        public DataTable catalogoLinea(bool esCombo)
        {
            return new RepositorioCatalogosFacturacion().catalogo(Tablas.LINEA, "idLinea", esCombo, tipoConexion);
        }

        /// <summary>idSubLinea, descripcion.</summary>
        public DataTable catalogoSublinea(bool esCombo)
        {
            return new RepositorioCatalogosFacturacion().catalogo(Tablas.SUBLINEA, "idSubLinea", esCombo, tipoConexion);
        }

        /// <summary>idUnidadCompra, descripcion.</summary>
        public DataTable catalogoUnidadCompra(bool esCombo)
        {
            return new RepositorioCatalogosFacturacion().catalogo(Tablas.UNIDAD_COMPRA, "idUnidadCompra", esCombo, tipoConexion);
        }

        /// <summary>A product's image; null when it has none.</summary>
        public Image imagenProducto(long idProducto)
        {
            byte[] imagen = repositorioProducto.imagenProducto(idProducto, tipoConexion);
            if (imagen == null) return null;
            using (MemoryStream flujo = new MemoryStream(imagen))
            using (Image leida = Image.FromStream(flujo))
                return new Bitmap(leida);
        }

        public Producto productoPorId(long idProducto, long idSucursal)
        {
            return repositorioProducto.productoPorId(idProducto, idSucursal, tipoConexion);
        }

        /// <summary>
        /// The sale line of a code as typed: "CODE" for one piece or "NxCODE" (x or X) for N pieces;
        /// the code is an internal code or a barcode. Null when no active product has it.
        /// </summary>
        public ProductoVenta productoVenta(string codigoInterno)
        {
            string codigo = (codigoInterno ?? "").Trim();
            int cantidad = 1;
            int separador = codigo.IndexOfAny(new[] { 'x', 'X' });
            if (separador > 0 && int.TryParse(codigo.Substring(0, separador), out int n) && n > 0)
            {
                cantidad = n;
                codigo = codigo.Substring(separador + 1).Trim();
            }
            RepositorioProducto repositorioProducto = new RepositorioProducto();
            long idProducto = repositorioProducto.buscarIdProducto(codigo, tipoConexion);
            return idProducto == 0 ? null : repositorioProducto.productoVenta(idProducto, cantidad, tipoConexion);
        }

        /// <summary>Copies a product's image from this connection to the central base.</summary>
        public void subirImagen(long idProducto)
        {
            byte[] imagen = repositorioProducto.imagenProducto(idProducto, tipoConexion);
            if (imagen != null)
                repositorioProducto.guardarImagenProducto(idProducto, imagen, TipoConexion.INTERNET);
        }

        public List<ProductoVenta> validacionPrecios(List<string> idProductos)
        {
            return repositorioProducto.validacionPrecios(idProductos, tipoConexion);
        }
    }
}
