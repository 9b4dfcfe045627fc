/*
 * Checks that an order is found by branch, consecutive number and order type, and that its product
 * lines come with it. The branch database gets three orders that all share consecutive 7. Orders 1
 * and 2 are at branch 1, a purchase (type 0) and a transfer (type 1). Order 3 is a purchase at
 * branch 2. Only orders 1 and 2 have product lines.
 */
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioOrdenTests
    {
        public RepositorioOrdenTests()
        {
            // xUnit builds a new instance for each test, so these tables are emptied and seeded
            // again before every test.
            BaseDatos.Preparar("orden", "productoorden", "producto");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into orden (idOrden, consecutivo, tipoOrden, idSucursal, idProveedor, solicitante) values (1,7,0,1,9,'LUIS'),(2,7,1,1,0,'ANA'),(3,7,0,2,0,'')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, descripcion, cantidadVenta) values (5,'C1','CEMENTO',1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productoorden (idProductoOrden, idOrden, idProducto, cantidadSolicitada, precioCompraOrden) values (1,1,5,10,120),(2,2,5,3,0)");
        }

        [Fact]
        public void unaOrdenSeBuscaPorSucursalConsecutivoYTipoConSusProductos()
        {
            OrdenModelo modelo = new OrdenModelo();
            // Order 3 has the same consecutive and type but belongs to branch 2, so getting order
            // 1 here shows the branch takes part in the match.
            Orden compra = modelo.buscarOrden(1, 7, TipoOrden.ORDEN_COMPRA);
            Assert.Equal(new object[] { 1L, "LUIS", 9L }, new object[] { compra.idOrden, compra.solicitante, compra.proveedor.idProveedor });
            ProductoOrden producto = Assert.Single(compra.productosOrden);
            // The line's code and description come from product 5 (C1, CEMENTO), and its quantity
            // 10 and price 120 come from the product-order row.
            Assert.Equal("C1 CEMENTO 10 120", string.Join(" ", producto.codigoInterno, producto.descripcion, producto.cantidadSolicitada, producto.precioCompraOrden));
            Assert.Equal("ANA", modelo.buscarOrden(1, 7, TipoOrden.ORDEN_TRASPASO).solicitante);
            // A consecutive with no row gives null rather than an exception.
            Assert.Null(modelo.buscarOrden(1, 8, TipoOrden.ORDEN_COMPRA));
        }
    }
}
