using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Domain.Models
{
    public class ProductoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void actualizarPrecioProducto(long idProducto, double precioVenta, double precioCompra, MovimientoSucursal movimientoSucursal)
        {
            throw new NotImplementedException();
        }

        public void bajarImagen(long idProducto)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<CatalogoProducto> catalogo(bool esCombo)
        {
            throw new NotImplementedException();
        }

        public void guardaMigradoDescargado(Producto producto, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }

        public long guardar(Producto producto)
        {
            throw new NotImplementedException();
        }

        public Image imagenProducto(long idProducto)
        {
            throw new NotImplementedException();
        }

        public Producto productoPorId(long idProducto, long idSucursal)
        {
            return new RepositorioProducto().productoPorId(idProducto, idSucursal, tipoConexion);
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

        public void subirImagen(long idProducto)
        {
            throw new NotImplementedException();
        }

        public List<ProductoVenta> validacionPrecios(List<string> idProductos)
        {
            throw new NotImplementedException();
        }
    }
}
