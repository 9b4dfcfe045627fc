/*
 * Checks rental lookup and payment through RentaModelo. The constructor seeds rental 21 with folio
 * 7, branch 2, client 4, address 9, total 300 and estatus 0, plus one line of four ANDAMIO units
 * at 75. Lookups by folio and by id must both return the rental with its products, and payment
 * must update status, user and the paid flag.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioRentaTests
    {
        private readonly RentaModelo modelo = new RentaModelo();

        public RepositorioRentaTests()
        {
            BaseDatos.Preparar("renta", "productorenta", "producto");
            // With estatus 0 the rental reads back as unpaid.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into renta (idRenta,consecutivo,idSucursal,idCliente,idDomicilio,total,estatus) values (21,7,2,4,9,300,0)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto,codigoInterno,descripcion) values (3,'AND1','ANDAMIO')");
            // 4 units at 75 give an importe and total of 300, equal to the rental total.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productorenta (idProductoRenta,idRenta,idProducto,Cantidad,precio,importe,total) values (1,21,3,4,75,300,300)");
        }

        [Fact]
        public void buscaPorConsecutivoOIdConSusProductos()
        {
            Renta renta = modelo.buscar(new RentaDTO { consecutivo = 7 });
            // The plain ids come back wrapped in sucursal, cliente and domicilio objects.
            Assert.Equal(new object[] { 21L, 300.0, 2L, 4L, 9L, false }, new object[] { renta.idRenta, renta.total, renta.sucursal.idSucursal, renta.cliente.idCliente, renta.domicilio.idDomicilio, renta.pagado });
            ProductoRenta producto = renta.productosRenta.Single();
            Assert.Equal(new object[] { "AND1", "ANDAMIO", 4.0, 75, 300 }, new object[] { producto.codigoInterno, producto.descripcion, producto.cantidad, producto.precio, producto.total });
            Assert.Equal(7, modelo.buscar(new RentaDTO { idRenta = 21 }).consecutivo);
            // A folio with no rental gives null.
            Assert.Null(modelo.buscar(new RentaDTO { consecutivo = 8 }));
        }

        [Fact]
        public void pagarGuardaEstatusUsuarioYPagado()
        {
            Assert.True(modelo.pagar(21, "ANA", 2, EstatusVentas.Pagado, Elemento.Renta, TipoElemento.RentaNormal, false));
            Renta renta = modelo.buscar(new RentaDTO { idRenta = 21 });
            Assert.Equal(new object[] { EstatusVentas.Pagado, true, "ANA" }, new object[] { renta.estatus, renta.pagado, renta.usuarioPago });
            // Paying a missing rental returns false.
            Assert.False(modelo.pagar(99, "ANA", 2, EstatusVentas.Pagado, Elemento.Renta, TipoElemento.RentaNormal, false));
        }
    }
}
