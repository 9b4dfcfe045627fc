/*
 * Tests the remission and quotation flows of RemisionModelo and RepositorioRemision against tables
 * the constructor prepares. The setup seeds products 7 and 8 and puts branch 1 and user ANA into
 * the static UsuarioLoginCache, which the code under test reads; the process user check shows it.
 * nueva builds a two-line remission or quotation at a given unit price. The tests follow a record
 * from save through sequence numbering and lookup by folio. They go on to trip flows and shipped
 * quantities, payment and cancellation, quotation listing and conversion, comments, and the
 * DataSet used for printing. Line prices are checked under a comma-decimal culture.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using DataAccess.Repositories;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using Xunit;

namespace Pruebas
{
    public class RepositorioRemisionTests
    {
        private readonly RepositorioRemision repositorio = new RepositorioRemision();
        private readonly RemisionModelo modelo = new RemisionModelo();

        public RepositorioRemisionTests()
        {
            BaseDatos.Preparar("remision", "productoremision", "flujoremision", "productoviajeremision", "comentarioremision", "flujotraspaso", "envio", "producto", "secuencia", "cliente", "persona");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, descripcion, productoReferencia, cantidadVenta) values (7,'A7','cemento',0,1),(8,'A8','varilla',0,1)");
            // The cache is static and outlives the test instance, so it is set again in each
            // constructor.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "ANA";
        }

        private static Remision nueva(AccionesRemision accion, double precio = 10)
        {
            // Each line's importe equals the unit price rather than quantity times price. The
            // total is therefore 2 * precio, which is 20 at the default price, and the printing
            // test expects that figure.
            return new Remision
            {
                accion = accion,
                tipo = new CatalogoTipoRemision { idTipo = 1, descripcion = "PEDIDO" },
                cliente = new Cliente { idCliente = 5 },
                domicilio = new Domicilio { idDomicilio = 6 },
                sucursal = new Sucursal { idSucursal = 1 },
                recibe = "luis", atiende = "ana", comentarios = "", usuarioPago = "", usuarioCreacion = "ANA",
                fechaEntrega = DateTime.Today, entrega = DateTime.Today, fechaPago = DateTime.Today, fechaCreacion = DateTime.Now,
                fechaCancelacion = DateTime.Today, motivoCancelacion = "", llaveComprobante = "", usuarioCancelacion = "",
                total = 2 * precio,
                productosRemision = new List<ProductoRemision>
                {
                    new ProductoRemision { idProducto = 7, cantidad = 1.5, precio = precio, importe = precio, subtotal = precio, total = precio },
                    new ProductoRemision { idProducto = 8, cantidad = 1, precio = precio, importe = precio, subtotal = precio, total = precio }
                }
            };
        }

        [Fact]
        public void guardarNumeraPorSecuenciaYBuscarEncuentraPorConsecutivoConProductosYFlujo()
        {
            RemisionDTO primera = modelo.guardar(nueva(AccionesRemision.RegistrarRemision));
            Thread.Sleep(20);
            RemisionDTO segunda = modelo.guardar(nueva(AccionesRemision.RegistrarRemision));
            Thread.Sleep(20);
            RemisionDTO cotizacion = modelo.guardar(nueva(AccionesRemision.COTIZACION));

            // Registered remissions take sequence numbers 1 and 2. The quotation gets consecutivo
            // 0 and its own numeroCotizacion, 1.
            Assert.Equal(new[] { 1, 2, 0 }, new[] { primera.consecutivo, segunda.consecutivo, cotizacion.consecutivo });
            Assert.Equal(1, cotizacion.numeroCotizacion);
            // Remission ids are expected to start with 42.
            Assert.StartsWith("42", primera.idRemision.ToString());

            // The client and person rows are added only now: nueva refers to client 5 by id alone,
            // and buscar fills cliente.persona from these rows.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into cliente (idCliente, idPersona, correo) values (5,9,'luis@x.mx'); insert into persona (idPersona, nombre, tipoPersona) values (9,'LUIS','F')");
            Remision remision = modelo.buscar(new RemisionDTO { consecutivo = 2, numeroViaje = 1 });
            Assert.Equal(segunda.idRemision, remision.idRemision);
            Assert.Equal("LUIS F luis@x.mx", remision.cliente.persona.nombre + " " + remision.cliente.persona.tipoPersona.tipoPersona + " " + remision.cliente.correo);
            // Product descriptions come back uppercased and in line order.
            Assert.Equal(new[] { "CEMENTO", "VARILLA" }, remision.productosRemision.Select(x => x.descripcion));
            Assert.Equal(1.5, remision.productosRemision.First().cantidad);
            // A newly saved remission starts trip 1 in the Guardado state.
            Assert.Equal(FlujoPedido.Guardado, remision.flujo.estatus);
            // A quotation has no flow; trip 1 of a remission is registered once.
            Assert.Null(modelo.obtenerFlujoRemision(cotizacion.idRemision, 1));
            Assert.Null(modelo.registrarFlujo(remision, false));
            // An unused folio gives null.
            Assert.Null(modelo.buscar(new RemisionDTO { consecutivo = 9 }));
            // Each line becomes one invoice concept, and its Importe is a decimal equal to the
            // line importe of 10.
            Assert.Equal(new[] { 10m, 10m }, modelo.conceptosFacturarRemision(segunda.idRemision).Select(x => x.Importe));
        }

        [Fact]
        public void lasLineasSeGuardanBienConUnaCulturaDeComaDecimal()
        {
            // Both thread cultures are saved here and restored in finally, so later tests on this
            // thread keep their culture.
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture, culturaInterfaz = Thread.CurrentThread.CurrentUICulture;
            // de-DE writes decimals with a comma. The test checks that prices like 12.5 still
            // reach the database as 12.5.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            try
            {
                BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno) values (1,'999999'),(2,'9999999'),(3,'99999999')");
                Remision remision = nueva(AccionesRemision.RegistrarRemision, 12.5);
                long id = modelo.guardar(remision).idRemision;
                Assert.Equal(12.5, Convert.ToDouble(BaseDatos.Valor(BaseDatos.SUCURSAL, "select precio from productoremision where idRemision=@p0 and idProducto=7", id)));

                List<ProductoEnvio> productos = new List<ProductoEnvio> { new ProductoEnvio { idProducto = 7, cantidad = 1.5, cantidadEnviar = 0.5, idProductoRemision = 1 } };
                // Sends 0.5 of product 7 on trip 1 of the new remission; the result expected for
                // this single product is 2.
                Assert.Equal(2, modelo.guardarProductosEnvioRemision(id, 1, productos, TipoElemento.Remision));

                // The lowest line id belongs to the first saved line, product 7.
                int linea = Convert.ToInt32(BaseDatos.Valor(BaseDatos.SUCURSAL, "select min(idProductoRemision) from productoremision where idRemision=@p0", id));
                // The first line keeps its id and gets price 13.5. The second has no id, so it is
                // a new product 8 line with no price.
                remision.productosRemision = new List<ProductoRemision> { new ProductoRemision { idProductoRemision = linea, cantidad = 1.5, precio = 13.5 }, new ProductoRemision { idProducto = 8, cantidad = 2.5 } };
                remision.envio = 150.5;
                Assert.Equal(1, repositorio.cambiarDatos(remision, true, false, TipoConexion.Local));
                // Traced by line id: the edited line is 13.5, the old product 8 line keeps 12.5,
                // and the new line is 0. A fourth line holds the shipping charge of 150.5. Adding
                // +0e0 turns the value into a double, so no trailing zeros are printed.
                Assert.Equal("13.5,12.5,0,150.5", BaseDatos.Valor(BaseDatos.SUCURSAL, "select group_concat(precio+0e0 order by idProductoRemision) from productoremision where idRemision=@p0", id));
                // The quantity sent before cambiarDatos is still stored for the trip.
                Assert.Equal(0.5, Convert.ToDouble(BaseDatos.Valor(BaseDatos.SUCURSAL, "select cantidadEnviar from productoviajeremision where idRemisionTraspaso=@p0", id)));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
                Thread.CurrentThread.CurrentUICulture = culturaInterfaz;
            }
        }

        [Fact]
        public void unViajeReplicadoSeCompletaYSeRegresaYSoloElIncompletoSeElimina()
        {
            long id = modelo.guardar(nueva(AccionesRemision.RegistrarRemision)).idRemision;
            // Replicating trip 3 leaves three trips, as the next two checks show.
            modelo.replicarFlujo(new FlujoRemision { idRemision = id, numeroViaje = 3 });
            Assert.Equal(3, modelo.numeroViajesActual(id));
            Assert.Equal(3, modelo.obtenerFlujosRemision(id, 1).Count);

            repositorio.updateFlujoPedido(new FlujoRemision { idRemision = id, numeroViaje = 2, estatus = FlujoPedido.EnProceso }, TipoConexion.Local);
            // Moving trip 2 to EnProceso records the cached user ANA as usuarioProceso.
            Assert.Equal("ANA", modelo.obtenerFlujoRemision(id, 2).usuarioProceso);
            Assert.Equal(1, modelo.regresarFlujoRemisiones(id, FlujoPedido.Impreso, 2));
            FlujoRemision regresado = modelo.obtenerFlujoRemision(id, 2);
            Assert.Equal(FlujoPedido.Impreso, regresado.estatus);
            // Going back to Impreso clears the process date, which reads back with year 1, the
            // DateTime minimum.
            Assert.Equal(1, regresado.fechaProceso.Year);

            List<ProductoEnvio> productos = new List<ProductoEnvio> { new ProductoEnvio { idProducto = 7, cantidad = 1.5, cantidadEnviar = 0.5, precio = 10, idProductoRemision = 1 } };
            Assert.Equal(2, modelo.guardarProductosEnvioRemision(id, 2, productos, TipoElemento.Remision));
            FlujoRemision completo = modelo.obtenerFlujoRemision(id, 2);
            // Recording a shipped quantity for trip 2 marks that trip as COMPLETA.
            Assert.Equal("COMPLETA", completo.viajeCompleto);
            Assert.Equal(0.5, completo.productosViaje.Single().cantidadEnviar);

            // A completed trip is not deleted and the call returns 0; the incomplete trip 3 is
            // deleted and returns 1, leaving 2 trips.
            Assert.Equal(0, modelo.eliminarFlujoEnvio(id, 2, TipoElemento.Remision));
            Assert.Equal(1, modelo.eliminarFlujoEnvio(id, 3, TipoElemento.Remision));
            Assert.Equal(2, modelo.numeroViajesActual(id));
        }

        [Fact]
        public void eliminarFlujoEnvioDeUnTraspasoBorraSuViajePorIdTraspaso()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into flujotraspaso (idTraspaso, numeroViaje) values (9,1),(9,2)");
            // For a transfer, the deletion works on flujotraspaso: of transfer 9's two trips, the
            // call removes only trip 2, so 1 is returned.
            Assert.Equal(1, modelo.eliminarFlujoEnvio(9, 2, TipoElemento.Traspaso));
        }

        [Fact]
        public void losViajesDeUnEnvioSeCompletanYEliminanEnLaTablaEnvioDeLaBaseCentral()
        {
            // CENTRAL holds shipment 30 with two trips for remission 42.
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into envio (idEnvio, idRemision, numeroViaje) values (30,42,1),(30,42,2)");
            List<ProductoEnvio> productos = new List<ProductoEnvio> { new ProductoEnvio { idProducto = 7, cantidadEnviar = 2 } };
            // With TipoConexion.Remoto, trip 1 is completed and trip 2 removed in CENTRAL's envio
            // table.
            Assert.Equal(2, new RemisionModelo { tipoConexion = TipoConexion.Remoto }.guardarProductosEnvioRemision(42, 1, productos, TipoElemento.Remision));
            Assert.Equal(1, new RemisionModelo { tipoConexion = TipoConexion.Remoto }.eliminarFlujoEnvio(42, 2, TipoElemento.Remision));
            // Only trip 1 remains under shipment 30, and its viajeCompleto is 1.
            Assert.Equal(1, Convert.ToInt32(BaseDatos.Valor(BaseDatos.CENTRAL, "select viajeCompleto from envio where idEnvio=30")));
        }

        [Fact]
        public void pagarYCancelarCambianElEstatus()
        {
            long id = modelo.guardar(nueva(AccionesRemision.RegistrarRemision)).idRemision;
            // The third argument is the paying branch, read back below as sucursalPago 3.
            Assert.True(modelo.pagar(id, "ANA", 3, EstatusVentas.Pagado, Elemento.Remision, TipoElemento.Remision, false));
            // Paying id 1, which does not exist, returns false.
            Assert.False(modelo.pagar(1, "ANA", 3, EstatusVentas.Pagado, Elemento.Remision, TipoElemento.Remision, false));
            Remision pagada = modelo.buscar(new RemisionDTO { idRemision = id });
            Assert.True(pagada.pagado);
            Assert.Equal(3, pagada.sucursalPago.idSucursal);

            pagada.estatus = EstatusVentas.Cancelada;
            pagada.motivoCancelacion = "ERROR";
            // Cancelling returns the remission id, and the record then reads as Cancelada.
            Assert.Equal(id, modelo.cancelar(pagada, new RemisionDTO { idRemision = id }));
            Assert.Equal(EstatusVentas.Cancelada, modelo.buscar(new RemisionDTO { idRemision = id }).estatus);
        }

        [Fact]
        public void lasCotizacionesSeListanPorFechaYEstatusYSeConviertenEnRemision()
        {
            Remision guardada = nueva(AccionesRemision.COTIZACION);
            long id = modelo.guardar(guardada).idRemision;
            // Saved again after Modificar, the quotation is updated in place with its new lines.
            guardada.productosRemision = guardada.productosRemision.Skip(1).ToList();
            Assert.Equal(id, modelo.guardar(guardada).idRemision);
            // Only VARILLA remains, so the dropped first line was removed rather than kept.
            Assert.Equal(new[] { "VARILLA" }, modelo.buscar(new RemisionDTO { idRemision = id }).productosRemision.Select(x => x.descripcion));
            // A saved quotation is listed under POR_CONFIRMAR for today's dates.
            RemisionDTO filtro = new RemisionDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Today, estatus = EstatusVentas.POR_CONFIRMAR };
            Assert.Equal(new[] { id }, repositorio.listaPresupuestosRemisiones(filtro, TipoConexion.Local).Select(x => x.idRemision));
            filtro.estatus = EstatusVentas.Pagado;
            Assert.Empty(repositorio.listaPresupuestosRemisiones(filtro, TipoConexion.Local));

            // No remission was registered in this test, so the converted quotation takes
            // consecutivo 1 and keeps numeroCotizacion 1.
            Assert.Equal(1, modelo.generarRemision(new Remision { idRemision = id, comentarios = "CONFIRMADA" }));
            Assert.Equal(1, modelo.buscar(new RemisionDTO { consecutivo = 1 }).numeroCotizacion);
        }

        [Fact]
        public void sinEstatusLaPantallaDePresupuestosListaCotizacionesYRemisionesDelPeriodo()
        {
            RemisionDTO remision = modelo.guardar(nueva(AccionesRemision.RegistrarRemision));
            Thread.Sleep(20);
            RemisionDTO cotizacion = modelo.guardar(nueva(AccionesRemision.COTIZACION));
            // Both are listed; saved in the same second, their order is not fixed.
            var lista = modelo.listaPresupuestosRemisiones(new RemisionDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Today, estatus = EstatusVentas.NoIdentificado }).OrderByDescending(x => x.consecutivo).ToList();
            Assert.Equal(new[] { remision.idRemision, cotizacion.idRemision }, lista.Select(x => x.idRemision));
            Assert.True(lista[0].consecutivo > 0);
            Assert.Equal(0, lista[1].consecutivo);
            Assert.True(lista[1].numeroCotizacion > 0);
            // A period that ends yesterday lists nothing.
            Assert.Empty(modelo.listaPresupuestosRemisiones(new RemisionDTO { fechaInicio = DateTime.Today.AddDays(-9), fechaFin = DateTime.Today.AddDays(-1), estatus = EstatusVentas.NoIdentificado }));
        }

        [Fact]
        public void losComentariosSeListanDelElementoDelMasNuevoAlMasViejo()
        {
            foreach (string texto in new[] { "UNO", "DOS" })
            {
                // Two comments are saved for element Remision on id 4, followed by one for Envio
                // on the same id.
                repositorio.guardarComentarios(new ComentarioRemision { idRemision = 4, comentarios = texto, usuarioCreacion = "ANA", fechaCreacion = DateTime.Now, elemento = Elemento.Remision }, TipoConexion.Local);
            }
            repositorio.guardarComentarios(new ComentarioRemision { idRemision = 4, comentarios = "OTRO", usuarioCreacion = "ANA", fechaCreacion = DateTime.Now, elemento = Elemento.Envio }, TipoConexion.Local);

            List<ComentarioRemision> comentarios = repositorio.listaComentarios(4, Elemento.Remision, TipoConexion.Local).ToList();
            // Only the Remision comments are listed, newest first, numbered 2 and 1 in save order.
            Assert.Equal(new[] { "DOS", "UNO" }, comentarios.Select(x => x.comentarios));
            Assert.Equal(new[] { 2, 1 }, comentarios.Select(x => x.consecutivo));
        }

        [Fact]
        public void impresionesArmaLosDatosDeImpresionDeUnaRemisionGuardada()
        {
            RemisionDTO guardada = modelo.guardar(nueva(AccionesRemision.RegistrarRemision));
            // Recording the PDF print moves trip 1's flow to Impreso.
            modelo.actualizarNumeroImpresion(guardada.idRemision, "PDF", EstatusVentas.REMISION);
            Remision remision = modelo.buscar(new RemisionDTO { idRemision = guardada.idRemision, numeroViaje = 1 });
            Assert.Equal(FlujoPedido.Impreso, remision.flujo.estatus);
            ImpresionSucursal impresionSucursal = new ImpresionSucursal { titulo = "MATERIALES", subTitulo = "", direccion = "", municipio = "", rfc = "", abreviatura = "M" };

            DataSet dataSet = Impresiones.informacionRemision(remision, "PEDIDO", "JUAN", "CENTRO", "", "", false, "", false, null, impresionSucursal, null);

            // Both folios carry sequence number 1 padded to five digits, and total is the
            // remission total of 2 * 10.
            DataRow datos = dataSet.Tables["dataTableDatosRemision"].Rows[0];
            Assert.Equal("P-00001", datos["folio2"]);
            Assert.Equal("00001-1", datos["folio"]);
            Assert.Equal("MATERIALES", datos["tituloEmpresa"]);
            Assert.Equal(20.0, datos["total"]);
            Assert.Equal(new[] { "1.5", "1" }, dataSet.Tables["dataTableProductosRemision"].Rows.Cast<DataRow>().Select(x => x["cantidad"].ToString()));
        }
    }
}
