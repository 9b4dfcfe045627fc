using Common.Entities;
using Domain.Models;
using System;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioProductoTests
    {
        public RepositorioProductoTests()
        {
            BaseDatos.Preparar("producto", "productosucursal", "promocion", "paquete", "productopaquete");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, codigoBarra, descripcion, precioVenta, precioCompra, productoReferencia, aplicaIva, estatus) values (7,'CEM','750100','CEMENTO',116,90,7,1,1),(8,'CAL','','CAL',50,40,8,0,1),(9,'VIE','','VIEJO',10,5,9,0,0)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productosucursal (idProducto, idSucursal, existencia, estatus) values (7,1,25,1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into promocion (idPromocion, productoBase, estatus, inicioVigencia, finVigencia) values (1,7,1,@p0,@p1)", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
        }

        [Fact]
        public void unCodigoConCantidadOUnCodigoDeBarrasDaLaLineaDeVenta()
        {
            ProductoModelo modelo = new ProductoModelo();
            ProductoVenta venta = modelo.productoVenta("3xCEM");
            Assert.Equal(7, venta.idProducto);
            Assert.Equal(3, venta.cantidad);
            Assert.Equal(348m, venta.importe);
            Assert.Equal(48, venta.iva, 2);
            Assert.Equal(1, venta.cuantasPromociones);

            Assert.Equal("CEM", modelo.productoVenta("750100").codigoInterno);
            Assert.Equal(0, modelo.productoVenta("CAL").iva);
            Assert.Null(modelo.productoVenta("VIE"));
            Assert.Null(modelo.productoVenta("NOEXISTE"));
        }

        [Fact]
        public void unProductoPorIdTraeSuExistenciaEnLaSucursal()
        {
            Producto producto = new ProductoModelo().productoPorId(7, 1);
            Assert.Equal("CEMENTO", producto.descripcion);
            Assert.Equal(25, producto.existencia);
            Assert.Null(new ProductoModelo().productoPorId(7, 2));
        }

        [Fact]
        public void unCodigoPaqSinElPrefijoDaLosProductosDelPaquete()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into paquete (idPaquete, codigo, descripcion) values (84,'OBRA1','OBRA NEGRA')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productopaquete (idPaquete, idProducto, cantidad) values (84,7,10),(84,8,2.5)");
            PaqueteModelo modelo = new PaqueteModelo();

            // As the code box passes it: "paq-obra1" upper-cased without "PAQ-".
            Paquete paquete = modelo.buscarPaquetePorIdCodigo(0, "paq-obra1".Trim().ToUpper().Replace("PAQ-", ""), true);
            Assert.Equal(new[] { "2.5xCAL", "10xCEM" }, paquete.productosPaquete.Select(p => $"{p.cantidad}x{p.codigo}"));
            Assert.Null(modelo.buscarPaquetePorIdCodigo(0, "OTRO", true));

            modelo.tipoConexion = Common.ValueObjects.TipoConexion.INTERNET;
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into producto (idProducto, codigoInterno) values (70,'CEM'),(80,'CAL')");
            modelo.guardaMigradoDescargado(new PaqueteModelo().buscarPaquetePorIdCodigo(84, null, false), Common.ValueObjects.TipoMovimiento.INSERTAR);
            Assert.Equal(2, modelo.buscarPaquetePorIdCodigo(84, null, false).productosPaquete.Count);
        }
    }
}
