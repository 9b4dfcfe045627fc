/*
 * Exercises TraspasoModelo against the branch database. The constructor seeds two transfers that
 * share consecutive 3, their product lines and one trip flow, then sets the logged-in branch and
 * user that the results depend on. Each test calls model methods and checks either the returned
 * objects or the rows that BaseDatos.Valor reads back from flujotraspaso and traspaso.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioTraspasoTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh model and a
        /// constructor run before it.
        /// </summary>
        private readonly TraspasoModelo modelo = new TraspasoModelo();

        public RepositorioTraspasoTests()
        {
            // Names the five tables the tests touch, before any seed rows are inserted.
            BaseDatos.Preparar("traspaso", "productotraspaso", "flujotraspaso", "producto", "productoviajeremision");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, descripcion, productoReferencia, cantidadVenta) values (7,'A7','cemento',0,1),(8,'A8','varilla',0,1)");
            // Both transfers use consecutive 3 but go in opposite directions: 50 goes from branch
            // 1 to 2, and 51 from branch 2 to 1. Only 50 has a delivery date.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into traspaso (idTraspaso, consecutivo, idSucursalOrigen, idSucursalDestino, estatus, total, atendio, fechaCreacion, fechaEntrega) values (50,3,1,2,0,25,'ANA',now(),'2026-05-06'),(51,3,2,1,0,9,'LUIS',now(),null)");
            // Line totals are quantity times price, for example 2 × 10 = 20 for cement on transfer
            // 50.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productotraspaso (idProductoTraspaso, idTraspaso, idProducto, cantidad, precio, total) values (1,50,7,2,10,20),(2,50,8,1,5,5),(3,51,7,1,9,9)");
            // Only transfer 50 gets a flow row here (trip 1, status 0). Transfer 51 starts with
            // none.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into flujotraspaso (idTraspaso, estatus, numeroViaje, usuarioProceso) values (50,0,1,'ANA')");
            // With branch 1 current, consecutive 3 has to resolve to 50, the transfer that leaves
            // this branch, and not to 51, which arrives here.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "ANA";
        }

        [Fact]
        public void buscarEncuentraElConsecutivoDeLaSucursalActualConSusProductos()
        {
            Traspaso traspaso = modelo.buscar(new TraspasoDTO { consecutivo = 3, numeroViaje = 1 });
            Assert.Equal(50, traspaso.idTraspaso);
            Assert.Equal("ANA", traspaso.atendio);
            Assert.Equal(new DateTime(2026, 5, 6), traspaso.fechaEntrega);
            Assert.Equal(new[] { "cemento", "varilla" }, traspaso.productosTraspaso.Select(p => p.descripcion));
            Assert.Equal(20, traspaso.productosTraspaso[0].total);
            // With its trip's flow, which frmNumeroViajes replicates and frmRegresarFlujo shows.
            Assert.Equal("50 1", traspaso.flujo.idTraspaso + " " + traspaso.flujo.numeroViaje);
            // An unknown consecutive yields null rather than an exception.
            Assert.Null(modelo.buscar(new TraspasoDTO { consecutivo = 4, numeroViaje = 1 }));
        }

        [Fact]
        public void replicarFlujoAgregaSoloLosViajesQueFaltanCopiandoElPrimero()
        {
            modelo.replicarFlujo(new FlujoTraspaso { idTraspaso = 50, numeroViaje = 2 });
            modelo.replicarFlujo(new FlujoTraspaso { idTraspaso = 50, numeroViaje = 3 });
            // Asking again for trip 2 is ignored, so the table ends with trips 1, 2 and 3 and no
            // duplicate.
            modelo.replicarFlujo(new FlujoTraspaso { idTraspaso = 50, numeroViaje = 2 });
            Assert.Equal(3L, BaseDatos.Valor(BaseDatos.SUCURSAL, "select count(*) from flujotraspaso where idTraspaso=50"));
            // The new trips get status 1 and the current user, while trip 1 keeps its status 0.
            Assert.Equal(2L, BaseDatos.Valor(BaseDatos.SUCURSAL, "select count(*) from flujotraspaso where idTraspaso=50 and numeroViaje>1 and estatus=1 and usuarioProceso='ANA'"));
        }

        [Fact]
        public void imprimirCuentaSiempreYSoloUnTraspasoGuardadoPasaAImpreso()
        {
            // Gives transfer 50 a second trip in status 0 and transfer 51 a trip in status 4, so
            // each status path gets tested.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into flujotraspaso (idTraspaso, estatus, numeroViaje) values (50,0,2),(51,4,1)");
            modelo.actualizarNumeroImpresion(50, "PDF", FlujoPedido.GUARDADO);
            modelo.actualizarNumeroImpresion(51, "PDF", FlujoPedido.EN_RUTA);
            Traspaso traspaso = modelo.buscar(new TraspasoDTO { consecutivo = 3 });
            Assert.True(traspaso.impreso);
            Assert.Equal(1, traspaso.numeroImpresion);
            // Both trips of 50 move to status 1 and record the printer and the cached user.
            Assert.Equal(2L, BaseDatos.Valor(BaseDatos.SUCURSAL, "select count(*) from flujotraspaso where idTraspaso=50 and estatus=1 and impresora='PDF' and usuarioImpresion='ANA'"));
            // When EN_RUTA is passed, the status-4 row keeps its status.
            Assert.Equal(4, Convert.ToInt32(BaseDatos.Valor(BaseDatos.SUCURSAL, "select estatus from flujotraspaso where idTraspaso=51")));
            // The print count still rises for 51, so each call counts a print whatever the status.
            Assert.Equal(1, Convert.ToInt32(BaseDatos.Valor(BaseDatos.SUCURSAL, "select numeroImpresion from traspaso where idTraspaso=51")));
        }

        [Fact]
        public void losFlujosSonLosViajesEnOrdenYUnViajeTraeSusProductosONullSiNoExiste()
        {
            // Transfer 51 has no flow rows yet still reports 1 trip.
            Assert.Equal(1, modelo.numeroViajesActual(51));
            // Trips are inserted out of order, 3 before 2, to show that the list comes back sorted
            // by trip number.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into flujotraspaso (idTraspaso, estatus, numeroViaje, viajeCompleto) values (50,2,3,1),(50,1,2,0)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productoviajeremision (idRemisionTraspaso, idProducto, cantidad, numeroViaje) values (50,8,4,3),(50,7,1,2)");
            // A viajeCompleto of 1 reads COMPLETA. Trip 1 never set it and reads INCOMPLETA.
            Assert.Equal(new[] { "1 INCOMPLETA", "2 INCOMPLETA", "3 COMPLETA" }, modelo.obtenerFlujosTraspaso(50).Select(f => f.numeroViaje + " " + f.viajeCompleto));
            Assert.Equal(3, modelo.numeroViajesActual(50));

            FlujoTraspaso viaje = modelo.obtenerFlujoTraspaso(50, 3);
            // Stored status 2 maps to PROCESO. Only trip 3's product (varilla, 4) is loaded, and
            // trip 2's cement is left out.
            Assert.Equal(new object[] { FlujoPedido.PROCESO, "varilla", 4.0 }, new object[] { viaje.estatus, viaje.productosViaje.Single().descripcion, viaje.productosViaje[0].cantidad });
            Assert.Null(modelo.obtenerFlujoTraspaso(50, 4));
        }

        [Fact]
        public void regresarElFlujoCambiaSoloElViajeYLimpiaLasEtapasSiguientes()
        {
            // Puts the only existing row, trip 1 of 50, in status 4 with later-stage dates, a
            // driver and a loading user.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "update flujotraspaso set estatus=4, fechaProceso=now(), fechaCargando=now(), fechaRuta=now(), chofer=3, usuarioCargando='ANA'");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into flujotraspaso (idTraspaso, estatus, numeroViaje, chofer) values (50,4,2,3)");
            // The return value is the count of rows changed: 1 here, and 0 for the missing trip 5.
            Assert.Equal(1, modelo.regresarFlujoTraspasos(50, FlujoPedido.EnProceso, 1));
            Assert.Equal(0, modelo.regresarFlujoTraspasos(50, FlujoPedido.EnProceso, 5));
            // Trip 1 goes back to status 2 and its driver becomes -1, while fechaProceso is still
            // set.
            Assert.Equal("2 -1 1", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat(estatus,' ',chofer,' ',fechaProceso>'2000-01-01') from flujotraspaso where numeroViaje=1"));
            // Trip 2 of the same transfer keeps status 4 and driver 3.
            Assert.Equal("4 3", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat(estatus,' ',chofer) from flujotraspaso where numeroViaje=2"));
        }
    }
}
