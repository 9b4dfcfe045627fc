/*
 * Seeds two tickets that share consecutivo 5 and branch 2 but have different day identifiers, plus
 * one product line on the first ticket, then checks lookup and payment. A ticket is found either
 * by idTicket or by identificador, consecutivo and idSucursal together. It comes back with its
 * product lines joined to the product's code and description. Paying changes estatus, and pagado
 * becomes true only for a full payment.
 */
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioTicketTests
    {
        private readonly TicketModelo modelo = new TicketModelo();

        public RepositorioTicketTests()
        {
            BaseDatos.Preparar("ticket", "productoticket", "producto");
            // estatus 0 reads back as Vigente.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into ticket (idTicket,consecutivo,identificador,idSucursal,monto,estatus,fechaCreacion) values (11,5,240307,2,150,0,'2024-03-07'),(12,5,240308,2,80,0,'2024-03-08')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto,codigoInterno,descripcion,precioVenta,cantidadVenta) values (3,'C3','CEMENTO',75,1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productoticket (idTicket,idProducto,Cantidad,importe,total) values (11,3,2,150,150)");
        }

        [Fact]
        public void buscaPorIdOPorDiaConsecutivoYSucursalConSusProductos()
        {
            // idTicket is left at 0, so this lookup uses day, folio and branch; the two seeded
            // tickets differ only in the day key.
            Ticket ticket = modelo.buscarTicket(new Ticket { identificador = 240307, consecutivo = 5, idSucursal = 2 });
            Assert.Equal(new object[] { 11L, 150.0, EstatusVentas.Vigente, false }, new object[] { ticket.idTicket, ticket.monto, ticket.estatus, ticket.pagado });
            ProductoTicket producto = ticket.productosTicket.Single();
            // precio matches the product's precioVenta of 75, and 2 × 75 gives the line total of
            // 150.
            Assert.Equal(new object[] { "C3", "CEMENTO", 2.0, 75.0, 150.0 }, new object[] { producto.codigoInterno, producto.descripcion, producto.cantidad, producto.precio, producto.total });

            Assert.Equal(240308, modelo.buscarTicket(new Ticket { idTicket = 12 }).identificador);
            // The same day and folio at an unknown branch give null.
            Assert.Null(modelo.buscarTicket(new Ticket { identificador = 240307, consecutivo = 5, idSucursal = 9 }));
        }

        [Fact]
        public void soloElPagoCompletoLoMarcaPagado()
        {
            Assert.True(modelo.pagar(11, EstatusVentas.PagadoParcial));
            Ticket ticket = modelo.buscarTicket(new Ticket { idTicket = 11 });
            // A partial payment updates estatus but leaves pagado false.
            Assert.Equal(new object[] { EstatusVentas.PagadoParcial, false }, new object[] { ticket.estatus, ticket.pagado });

            Assert.True(modelo.pagar(11, EstatusVentas.Pagado));
            Assert.True(modelo.buscarTicket(new Ticket { idTicket = 11 }).pagado);
            // Paying an unknown ticket id returns false.
            Assert.False(modelo.pagar(99, EstatusVentas.Pagado));
        }
    }
}
