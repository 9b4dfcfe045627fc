using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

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

        public Producto productoPorId(long idProducto, long idSucursal)
        {
            throw new NotImplementedException();
        }

        public ProductoVenta productoVenta(string codigoInterno)
        {
            throw new NotImplementedException();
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
