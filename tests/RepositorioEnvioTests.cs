/*
 * Drives EnvioModelo and three shipment screens against seeded central and branch databases. Most
 * facts insert shipments with the envio helper, which ties each one to one of two remissions by
 * consecutivo. They then read the shipments back through the model's searches or move them through
 * printing, route, payment, cancellation and deletion. The screen facts open
 * frmEnviosEnviadosRecibidos, frmRemision and frmProductosEnvio and call their private handlers by
 * reflection. Timers and Application.Idle close any message box or child window so that the modal
 * loops end. UsuarioLoginCache is static, so each fact sets the branch, permissions or printers it
 * relies on.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Presentation.Formularios;
using Xunit;

namespace Pruebas
{
    /// <summary>The shipments live in the central database, whatever connection a screen names.</summary>
    public class RepositorioEnvioTests
    {
        /// <summary>
        /// xUnit creates a new test-class instance per fact, so this model is fresh every time.
        /// </summary>
        private readonly EnvioModelo modelo = new EnvioModelo(TipoConexion.NUBE);

        public RepositorioEnvioTests()
        {
            BaseDatos.Preparar("envio", "productoenvio", "remision", "flujoremision", "sucursal", "producto", "cliente", "persona", "domicilio", "colonia", "municipio", "estado", "pais");
            // Static login state outlives a fact, so every fact starts at branch 1 unless it
            // changes it.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into sucursal (idSucursal, descripcion) values (1,'MATRIZ'),(2,'NORTE')");
            // Two remissions: consecutivo 7 at branch 1, unpaid, and consecutivo 8 at branch 2,
            // paid. The envio helper picks between them by consecutivo.
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into remision (idRemision, consecutivo, tipo, idCliente, idSucursal, pagado) values (420240101000000001,7,1,1,1,0),(420240101000000002,8,2,1,2,1)");
        }

        private static void envio(long idEnvio, int consecutivo, long origen, long destino, int tipo, DateTime creacion, DateTime entrega, int estatus = 1)
        {
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into envio (idEnvio, idRemision, consecutivo, idSucursalOrigen, idSucursalDestino, tipo, modoEnvio, estatus, total, restante, fechaCreacion, fechaEntrega) " +
                "values (@p0, if(@p1=8,420240101000000002,420240101000000001), @p1, @p2, @p3, @p4, 1, @p5, 100, 40, @p6, @p7)", idEnvio, consecutivo, origen, destino, tipo, estatus, creacion, entrega);
        }

        [Fact]
        public void enviadosYRecibidosSonDeLaSucursalConLaEntregaOLaCreacionEnElRango()
        {
            DateTime hoy = DateTime.Today, antes = new DateTime(2020, 1, 1);
            // Shipment 1 was created today at 15:00 with an old delivery date, shipment 2 was
            // created long ago and is delivered today at 23:00, shipment 3 has both dates old, and
            // shipment 4 goes from branch 2 to branch 1.
            envio(1, 7, 1, 2, 1, hoy.AddHours(15), antes, 6);
            envio(2, 7, 1, 2, 1, antes, hoy.AddHours(23));
            envio(3, 7, 1, 2, 1, antes, antes);
            envio(4, 8, 2, 1, 1, hoy, hoy);

            // A range of 09:00 to 09:00 still covers the whole day. Shipment 1 matches by creation
            // and shipment 2 by delivery, returned 2 first. Shipment 3 is outside the range and
            // shipment 4 was sent by branch 2.
            List<CatalogoEnvio> enviados = modelo.pedidosEnviados(1, hoy.AddHours(9), hoy.AddHours(9));
            Assert.Equal(new long[] { 2, 1 }, enviados.Select(e => e.idEnvio));
            // The estatus 6 inserted reads back as CANCELADO, tipo 1 as PedidoCliente with text
            // Pedido, and modoEnvio 1 as Por Cobrar. The description is the destination branch's
            // name.
            Assert.Equal(FlujoPedido.CANCELADO, enviados[1].estatus);
            Assert.Equal(new[] { "NORTE", "Por Cobrar", "Pedido" }, new[] { enviados[1].descripcion, enviados[1].modoEnvio, enviados[1].tipoCadena });
            Assert.Equal(TipoEnvio.PedidoCliente, enviados[1].tipo);
            Assert.Equal(420240101000000001, enviados[0].idRemision);

            // Received shipments are those whose destination is branch 1, carrying the origin
            // branch's name and id.
            CatalogoEnvio recibido = Assert.Single(modelo.pedidosRecibidos(1, hoy, hoy));
            Assert.Equal(new object[] { 4L, "NORTE", 2L }, new object[] { recibido.idEnvio, recibido.origen, recibido.idSucursal });
            // A model built with Local finds the same single shipment.
            Assert.Equal(4L, Assert.Single(new EnvioModelo(TipoConexion.Local).pedidosRecibidos(1, hoy, hoy)).idEnvio);
        }

        [Fact]
        public void laInformacionDelEnvioTraeSuRemisionYSusProductosONullSiNoExiste()
        {
            envio(1, 7, 1, 2, 1, DateTime.Now, DateTime.Today);
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into producto (idProducto, codigoInterno, descripcion) values (5,'C1','CEMENTO')");
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into productoenvio (idProductoenvio, idEnvio, idProducto, cantidad, precio, total) values (1,1,5,3,10,30)");

            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into cliente (idCliente, idPersona) values (1,9); insert into persona (idPersona, nombre, tipoPersona) values (9,'LUIS','F')");
            // Cliente and persona rows are inserted after the shipment, so they are joined in when
            // it is read, through the remission's idCliente.
            Envio informacion = modelo.obtenerInformacionEnvio(1);
            Assert.Equal("LUIS", informacion.remision.cliente.persona.nombre);
            // The remission's id and consecutivo, the origin's name, the destination's id and mode
            // 1 come back together.
            Assert.Equal(new object[] { 420240101000000001L, 7, "MATRIZ", 2L, 1 }, new object[] { informacion.remision.idRemision, informacion.remision.consecutivo, informacion.sucursalOrigen.descripcion, informacion.sucursalDestino.idSucursal, informacion.modoEnvio.idModoEnvio });
            ProductoRemision producto = Assert.Single(informacion.productosEnvio);
            // Lines come from productoenvio with the description from producto; cantidad and total
            // read as doubles.
            Assert.Equal(new object[] { "CEMENTO", 3.0, 30.0 }, new object[] { producto.descripcion, producto.cantidad, producto.total });
            // An unknown shipment id returns null.
            Assert.Null(modelo.obtenerInformacionEnvio(9));
        }

        [Fact]
        public void replicarAgregaLosViajesQueFaltanComoCopiaDelPrimeroYSinElPrimeroDevuelveNull()
        {
            // A single trip with estatus 5, which reads back as ENTREGADO.
            envio(1, 7, 1, 2, 1, DateTime.Now, DateTime.Today, 5);
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into producto (idProducto, descripcion) values (5,'CEMENTO')");
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into productoenvio (idProductoenvio, idEnvio, idProducto, cantidad) values (1,1,5,3)");

            // Asking for 3 trips adds trips 2 and 3 in IMPRESO status, while trip 1 keeps its own
            // status.
            Assert.NotNull(modelo.replicarEnvioViaje(1, 420240101000000001, 3));
            List<InformacionEnvioDTO> viajes = modelo.buscarEnvioExistente(new EnvioDTO { idRemision = 420240101000000001, consecutivo = 7, idSucursalOrigen = 1 });
            Assert.Equal(new[] { 1, 2, 3 }, viajes.Select(v => v.numeroViaje).OrderBy(v => v));
            Assert.Equal(new[] { FlujoPedido.ENTREGADO, FlujoPedido.IMPRESO, FlujoPedido.IMPRESO }, viajes.OrderBy(v => v.numeroViaje).Select(v => v.estatus).ToArray());
            // Shipment 1 still reads back with exactly one product line.
            Assert.Single(modelo.obtenerInformacionEnvio(1).productosEnvio);

            // Shifting every trip number by 10 leaves no trip 1, and replication then returns
            // null.
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "update envio set numeroViaje=numeroViaje+10");
            Assert.Null(modelo.replicarEnvioViaje(1, 420240101000000001, 14));
        }

        [Fact]
        public void elEnvioExistenteEsElDeLaRemisionConsecutivoYOrigen()
        {
            // Only shipment 1 matches consecutivo 7 and origin 1. Shipment 2 has another origin,
            // and shipment 3 another consecutivo and remission.
            envio(1, 7, 1, 2, 2, DateTime.Now, DateTime.Today);
            envio(2, 7, 2, 1, 1, DateTime.Now, DateTime.Today);
            envio(3, 8, 1, 2, 1, DateTime.Now, DateTime.Today);

            InformacionEnvioDTO existente = Assert.Single(modelo.buscarEnvioExistente(new EnvioDTO { idRemision = 420240101000000001, consecutivo = 7, idSucursalOrigen = 1, tipo = TipoEnvio.ENVIO_COBRO }));
            // existe is set, the stored tipo 2 reads as ENVIO_COBRO, the destination is 2 and
            // pagado is false.
            Assert.Equal(new object[] { true, 1L, TipoEnvio.ENVIO_COBRO, 2L, false }, new object[] { existente.existe, existente.idEnvio, existente.tipo, existente.idSucursalDestino, existente.pagado });
        }

        [Fact]
        public void losEnviosParaCobroSonLosDeCobroDesdeOHaciaLaSucursalCreadosEnElRango()
        {
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into persona (idPersona, nombre, apellidoPaterno, apellidoMaterno) values (1,'JUAN','PEREZ','LOPEZ')");
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into cliente (idCliente, idPersona) values (1,1)");
            // Shipments 1 and 2 are collections (tipo 2) created now, one from and one to branch
            // 1, with estatus 11 and 10. Shipment 3 has tipo 1 and shipment 4 an old creation
            // date, so both are left out.
            envio(1, 7, 1, 2, 2, DateTime.Now, DateTime.Today, 11);
            envio(2, 8, 2, 1, 2, DateTime.Now, DateTime.Today, 10);
            envio(3, 7, 1, 2, 1, DateTime.Now, DateTime.Today);
            envio(4, 7, 1, 2, 2, new DateTime(2020, 1, 1), DateTime.Today);

            DataTable cobro = modelo.buscarEnviosCobro(1, DateTime.Today, DateTime.Today);
            // Estatus 11 reads as Pagado and 10 as Por Cobrar. monto is the restante of 40 out of
            // a total of 100, and cliente is the full name reached through the remission's client.
            Assert.Equal(new[] { "1 Pagado JUAN PEREZ LOPEZ 40", "2 Por Cobrar JUAN PEREZ LOPEZ 40" },
                cobro.Rows.Cast<DataRow>().Select(r => $"{r["idEnvio"]} {r["estatus"]} {r["cliente"]} {Convert.ToDouble(r["monto"])}").OrderBy(t => t));
            // A branch that is neither origin nor destination gets an empty table, not null.
            Assert.Equal(0, modelo.buscarEnviosCobro(3, DateTime.Today, DateTime.Today).Rows.Count);
        }

        [Fact]
        public void laFilaRecibidaDelTableroDeFrentesAbreLaPantallaDelEnvio()
        {
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into persona (idPersona, nombre, apellidoPaterno, apellidoMaterno, tipoPersona) values (1,'JUAN','PEREZ','LOPEZ','F'); insert into cliente (idCliente, idPersona) values (1,1)");
            envio(4, 8, 2, 1, 1, DateTime.Now, DateTime.Today);
            // The board opens with an empty permission list.
            UsuarioLoginCache.permisos = new List<string>();
            List<string> abiertas = new List<string>();
            using (frmEnviosEnviadosRecibidos tablero = new frmEnviosEnviadosRecibidos())
            {
                // Closes the window the double click opens (a modal one), as the user would.
                EventHandler cerrar = (s, e) =>
                {
                    // Takes the most recently opened visible window other than the board and
                    // records its name with the text of its remission folio label.
                    Form abierta = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != tablero && f.Visible);
                    if (abierta == null) return;
                    abiertas.Add(abierta.Name + ": " + abierta.Controls.Find("lblFolioRemision", true).FirstOrDefault()?.Text);
                    abierta.Close();
                };
                tablero.Show();
                // The board's own search runs on load; a double click waits for it to end.
                for (DateTime limite = DateTime.Now.AddSeconds(10); tablero.Controls.Find("imgCargar", true)[0].Visible && DateTime.Now < limite; )
                    Application.DoEvents();
                // Rebinds the received grid to a known result, so that row 0 is shipment 4.
                DataGridView recibidas = (DataGridView)tablero.Controls.Find("dgvRecibidas", true)[0];
                recibidas.DataSource = modelo.pedidosRecibidos(1, DateTime.Today, DateTime.Today);
                // Selecting a cell of row 0 gives the double click a current row.
                recibidas.CurrentCell = recibidas.Rows[0].Cells[1];
                // The handler opens a modal window. Idle is raised inside that window's message
                // loop, which is where cerrar can close it.
                Application.Idle += cerrar;
                // The handler is private, so it is reached by reflection.
                typeof(frmEnviosEnviadosRecibidos).GetMethod("dgvRecibidas_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tablero, new object[] { recibidas, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
                // Unhooked before the board is disposed, so later idle events no longer reach this
                // fact's lambda.
                Application.Idle -= cerrar;
            }
            // Exactly one window opened, frmEnvios, showing the remission's consecutivo 8 padded
            // to five digits.
            Assert.Equal(new[] { "frmEnvios: 00008" }, abiertas);
        }

        [Fact]
        public void laRemisionAbiertaDesdeElEnvioSeImprimeYCuentaLaImpresion()
        {
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into persona (idPersona, nombre, tipoPersona) values (1,'JUAN','F'); insert into cliente (idCliente, idPersona) values (1,1); insert into producto (idProducto, codigoInterno, descripcion) values (5,'C1','CEMENTO')");
            // Shipment 1 will carry one line of 3 units with all 3 to send, priced 10 for a total
            // of 30.
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into productoenvio (idProductoenvio, idEnvio, idProducto, cantidad, cantidadEnviar, precio, total) values (1,1,5,3,3,10,30)");
            envio(1, 7, 1, 2, 1, DateTime.Now, DateTime.Today);
            // Gives the remissions creation and delivery dates and an active address with its
            // colony, municipality, state and country rows.
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "update remision set fechaEntrega=now(), fechaCreacion=now(), idDomicilio=1; insert into domicilio (idDomicilio, idColonia, idMunicipio, idEstado, idPais, activa) values (1,1,1,1,1,1); insert into colonia (idColonia, idMunicipio, descripcion) values (1,1,'CENTRO'); insert into municipio (idMunicipio, descripcion) values (1,'GDL'); insert into estado values (1,'JAL',1); insert into pais values (1,'MEX')");
            // The user sits at destination branch 2 with the remission print permission and one
            // PDF printer for impresoraRemision.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 2 };
            UsuarioLoginCache.permisos = new List<string> { "VEN_REM_IMPRIMIR" };
            UsuarioLoginCache.impresoras = new List<ConfiguracionImpresoras> { new ConfiguracionImpresoras { elementoImpresion = "impresoraRemision", nombreImpresora = "PDF", numeroCopias = NumeroCopias.UNA } };
            // As frmEnvios' Ver opens it.
            Envio recibido = modelo.obtenerInformacionEnvio(1);
            // The remission window shows the shipment's product lines as the remission's own.
            recibido.remision.productosRemision = recibido.productosEnvio;
            // Starts at -1 so the assertion can tell a handler that never ran from a real count.
            int impresiones = -1;
            using (frmRemision forma = new frmRemision())
            using (Timer mensajes = new Timer { Interval = 100 })
            {
                // Every 100 ms any open message box is closed, so prompts raised while printing do
                // not block the fact.
                mensajes.Tick += (s, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")?.Close();
                mensajes.Start();
                EventHandler imprimir = null;
                // Runs on the first idle after the form is shown. It unhooks itself, clicks
                // Imprimir, reads the remission's print count and closes the form so
                // inicializarEnvio can return.
                imprimir = (s, e) =>
                {
                    Application.Idle -= imprimir;
                    typeof(frmRemision).GetMethod("btnImprimir_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(forma, new object[] { forma, EventArgs.Empty });
                    impresiones = recibido.remision.numeroImpresion;
                    forma.Close();
                };
                Application.Idle += imprimir;
                forma.inicializarEnvio(recibido, null);
            }
            // One print was counted on the remission object.
            Assert.Equal(1, impresiones);
        }

        [Fact]
        public void seEnviaParteDeUnaLineaYNoMasDeLoVendido()
        {
            // One sold line of 10 units at 153.7.
            Envio parcial = new Envio { remision = new Remision { productosRemision = new List<ProductoRemision> { new ProductoRemision { idProducto = 5, cantidad = 10, precio = 153.7 } } } };
            int rechazos = 0;
            bool aceptado;
            using (frmProductosEnvio forma = new frmProductosEnvio())
            using (Timer mensajes = new Timer { Interval = 100 })
            {
                mensajes.Tick += (s, e) =>
                {
                    Form mensaje = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (mensaje == null) return;
                    // Each message box counts as one refused quantity.
                    rechazos++;
                    mensaje.Close();
                };
                mensajes.Start();
                EventHandler teclear = null;
                teclear = (s, e) =>
                {
                    Application.Idle -= teclear;
                    DataGridView productos = (DataGridView)forma.Controls.Find("dgvProductos", true)[0];
                    // Puts the only row's cantidadEnviar cell in focus for editing.
                    productos.CurrentCell = productos.Rows[0].Cells["cantidadEnviar"];
                    // The user types in the cell and accepts: 11 of 10 sold is refused, 5 is sent.
                    foreach (string cantidad in new[] { "11", "5" })
                    {
                        // When the cell enters edit mode its editor text is replaced, and Aceptar
                        // then validates the typed amount.
                        if (productos.BeginEdit(true)) productos.EditingControl.Text = cantidad;
                        ((Button)forma.Controls.Find("btnAceptar", true)[0]).PerformClick();
                    }
                };
                Application.Idle += teclear;
                aceptado = forma.inicializar(parcial, null);
            }
            Assert.True(aceptado);
            // Only 11 was refused. After 5 the form closed with inicializar returning true.
            Assert.Equal(1, rechazos);
            Assert.Equal(5, parcial.productosEnvio.Single().cantidadEnviar);
            // The accepted total is 5 × 153.7 = 768.5, compared to two decimals.
            Assert.Equal(768.5, parcial.total, 2);
        }

        /// <summary>
        /// Builds an unsaved shipment from branch 1 to branch 2 for the consecutivo 7 remission,
        /// with one product line of 3 units worth 30.
        /// </summary>
        private static Envio nuevo(TipoEnvio tipo, FlujoPedido estatus)
        {
            return new Envio
            {
                remision = new Remision { idRemision = 420240101000000001, consecutivo = 7 },
                sucursalOrigen = new Sucursal { idSucursal = 1 },
                sucursalDestino = new Sucursal { idSucursal = 2 },
                modoEnvio = new CatalogoModoEnvio { idModoEnvio = 1 },
                tipo = tipo,
                estatus = estatus,
                total = 100,
                restante = 100,
                fechaCreacion = DateTime.Now,
                productosEnvio = new List<ProductoRemision> { new ProductoRemision { idProducto = 5, cantidad = 3, total = 30 } }
            };
        }

        [Fact]
        public void guardarYEnviarParaCobroDevuelvenElIdDelEnvioNuevoConSusProductos()
        {
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into producto (idProducto, descripcion) values (5,'CEMENTO')");
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into persona (idPersona, nombre, apellidoPaterno, apellidoMaterno) values (1,'JUAN','PEREZ','LOPEZ')");
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into cliente (idCliente, idPersona) values (1,1)");
            // frmEnvios sends a remission of this branch that the central base does not have yet.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into remision (idRemision, consecutivo, tipo, idCliente, idSucursal) values (420240101000000003,9,1,1,1); insert into flujoremision (idRemision, numeroViaje) values (420240101000000003,1)");
            Envio frente = nuevo(TipoEnvio.Local, FlujoPedido.Capturado);
            // The shipment carries the remission as RemisionModelo loads it from the branch
            // database.
            frente.remision = new RemisionModelo().buscar(new RemisionDTO { idRemision = 420240101000000003 });
            // Saved through a Local model, but read back through the NUBE model.
            long idEnvio = new EnvioModelo(TipoConexion.Local).guardar(frente);
            Assert.True(idEnvio > 0);
            Envio guardado = modelo.obtenerInformacionEnvio(idEnvio);
            // The stored shipment keeps Capturado, trip 1 and destination 2, and its line takes
            // its description from the central producto row.
            Assert.Equal(new object[] { FlujoPedido.Capturado, 1, 2L, "CEMENTO" }, new object[] { guardado.estatus, guardado.numeroViaje, guardado.sucursalDestino.idSucursal, guardado.productosEnvio.Single().descripcion });

            // enviarParaCobro inserts a separate shipment with its own id. It is the only
            // collection row of branch 1 for today and reads Por Cobrar.
            long idCobro = modelo.enviarParaCobro(nuevo(TipoEnvio.ENVIO_COBRO, FlujoPedido.PENDIENTE_PAGO));
            Assert.NotEqual(idEnvio, idCobro);
            DataRow cobro = modelo.buscarEnviosCobro(1, DateTime.Today, DateTime.Today).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { idCobro, "Por Cobrar" }, new object[] { Convert.ToInt64(cobro["idEnvio"]), cobro["estatus"] });
            // The kind each screen compares: the Remisiones Sucursal tab opens deRemision, the Frentes board sends PEDIDO to the remission window.
            Assert.Equal(new[] { TipoEnvio.deRemision, TipoEnvio.PEDIDO }, modelo.pedidosEnviados(1, DateTime.Today, DateTime.Today).OrderBy(e => e.idEnvio).Select(e => e.tipo).ToArray());
            Assert.NotEqual(TipoEnvio.PEDIDO, guardado.tipo);
            // Saving also sets the branch's flujoremision row to the Frente estatus, with
            // idSucursalFrente set to the destination 2.
            Assert.Equal((int)FlujoPedido.Frente + " 2", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat(estatus, ' ', idSucursalFrente) from flujoremision"));

            // The branch keeps its own copy under the same id, so its payments board leaves the shipped remission out.
            Assert.Equal(idEnvio + " " + idCobro + " 2", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat(group_concat(distinct A.idEnvio order by A.idEnvio separator ' '), ' ', count(B.idEnvio)) from envio A left join productoenvio B on B.idEnvio=A.idEnvio"));
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into remision (idRemision, consecutivo, tipo, idCliente, idSucursal) values (420240101000000004,10,1,1,1)");
            // Remission consecutivo 10 has no shipment and is listed as R#10; the shipped
            // consecutivo 9 is not.
            List<string> tablero = new ReporteModelo().reportePedidosTableroPagos(new ReporteDTO()).reporte.Rows.Cast<DataRow>().Select(r => r["referencia"].ToString()).ToList();
            Assert.Contains("R#10", tablero);
            Assert.DoesNotContain("R#9", tablero);
        }

        [Fact]
        public void elTableroDeFrentesCopiaLaCancelacionDeUnEnvioEnviadoALaCopiaDeLaSucursal()
        {
            // The central shipment 3 is cancelled with a reason and a user, while the branch copy
            // under the same id still has estatus 0.
            envio(3, 7, 1, 2, 1, DateTime.Now, DateTime.Today, (int)FlujoPedido.CANCELADO);
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "update envio set motivoCancelacion='ERROR', usuarioCancelacion='ANA'");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into sucursal (idSucursal, descripcion) values (1,'MATRIZ'); insert into envio (idEnvio, idRemision, consecutivo, idSucursalOrigen, idSucursalDestino, tipo, estatus) values (3,420240101000000001,7,1,2,1,0)");
            // The board is opened holding only the VEN_ENV_FRENTES permission.
            UsuarioLoginCache.permisos = new List<string> { "VEN_ENV_FRENTES" };
            Func<object> copia = () => BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat(estatus, ' ', motivoCancelacion, ' ', usuarioCancelacion) from envio");
            using (frmEnviosEnviadosRecibidos tablero = new frmEnviosEnviadosRecibidos())
            {
                // The board's own search, on load, copies the cancellations it lists.
                tablero.Show();
                // Pumps messages for up to ten seconds so the load search can finish, until the
                // branch copy shows estatus 6 with the same reason and user.
                for (DateTime limite = DateTime.Now.AddSeconds(10); !"6 ERROR ANA".Equals(copia()) && DateTime.Now < limite; )
                    Application.DoEvents();
            }
            Assert.Equal("6 ERROR ANA", copia());
        }

        [Fact]
        public void elEnvioPasaAImpresoSoloImpresoYLasEtapasSiguientesSonDelViajeYCancelarDeTodos()
        {
            // Trip 1 starts at estatus 0 and replication adds trip 2.
            envio(1, 7, 1, 2, 1, DateTime.Now, DateTime.Today, 0);
            modelo.replicarEnvioViaje(1, 420240101000000001, 2);
            // Before any print count changes, marking shipment 1 as printed affects no rows.
            Assert.Equal(0, modelo.cambiarEstatusImpreso(1));
            // A remission other than shipment 1's updates nothing.
            Assert.Equal(0, modelo.actualizarNumeroImpresionEnvioRemision(1, 420240101000000002));
            // With shipment 1's own remission both trips' counts change, and afterwards both trips
            // move to printed.
            Assert.Equal(2, modelo.actualizarNumeroImpresionEnvioRemision(1, 420240101000000001));
            Assert.Equal(2, modelo.cambiarEstatusImpreso(1));

            // Puts only trip 2 on route, with driver 3, checker 4 and truck 5.
            modelo.cambiarEstatusEnRuta(new Envio { idEnvio = 1, numeroViaje = 2, estatus = FlujoPedido.EnRuta, fechaEnRuta = DateTime.Now, observacionesSalida = "SALE", chofer = new Empleado { idEmpleado = 3 }, checador = new Empleado { idEmpleado = 4 }, camion = new Camion { idCamion = 5, costoViaje = 50 } });
            // Trip 1 keeps estatus 1 and only trip 2 reaches 4, so the route stage applies per
            // trip.
            Assert.Equal("1 4", string.Join(" ", modelo.buscarEnvioExistente(new EnvioDTO { idRemision = 420240101000000001, consecutivo = 7, idSucursalOrigen = 1 }).OrderBy(v => v.numeroViaje).Select(v => (int)v.estatus)));
            Assert.Equal(3L, Convert.ToInt64(BaseDatos.Valor(BaseDatos.CENTRAL, "select chofer from envio where numeroViaje=2")));

            // Cancelling by shipment id changes both trips, and the shipment then reads as
            // CANCELADO.
            Assert.Equal(2, modelo.cancelarEnvio(new Envio { idEnvio = 1, estatus = FlujoPedido.Cancelado, motivoCancelacion = "ERROR", usuarioCancelacion = "ANA", fechaCancelacion = DateTime.Now }));
            Assert.Equal(FlujoPedido.CANCELADO, modelo.obtenerInformacionEnvio(1).estatus);
        }

        [Fact]
        public void elCobroSePagaYLaSucursalDestinoLoMarcaPorEliminarYLaDeOrigenLoElimina()
        {
            // A collection shipment (tipo 2) at estatus 10.
            envio(1, 7, 1, 2, 2, DateTime.Now, DateTime.Today, 10);
            // Paying returns true and stores usuarioPago.
            Assert.True(modelo.cambiarEstatusPago(new Envio { idEnvio = 1, estatus = FlujoPedido.Pagado, usuarioPago = "ANA", fechaPago = DateTime.Now }));
            Assert.Equal("ANA", modelo.obtenerInformacionEnvio(1).usuarioPago);
            // A frente paid at the destination keeps the stage of its trip, so it can still be delivered.
            envio(2, 7, 1, 2, 1, DateTime.Now, DateTime.Today, 4);
            Assert.True(modelo.cambiarEstatusPago(new Envio { idEnvio = 2, tipo = TipoEnvio.Frente, estatus = FlujoPedido.Pagado, usuarioPago = "ANA", fechaPago = DateTime.Now }));
            // Shipment 2 was inserted at estatus 4 and still reads EN_RUTA after payment, with the
            // payer recorded.
            Assert.Equal(new object[] { FlujoPedido.EN_RUTA, "ANA" }, new object[] { modelo.obtenerInformacionEnvio(2).estatus, modelo.obtenerInformacionEnvio(2).usuarioPago });

            Envio cobro = modelo.obtenerInformacionEnvio(1);
            cobro.estatus = FlujoPedido.ELIMINADO;
            // Acting as branch 2, the destination, only marks the row, with estatus 12.
            Assert.True(modelo.cambiarEstatusPorEliminarEnvioCobro(cobro, 2, 1));
            Assert.Equal(12, Convert.ToInt32(BaseDatos.Valor(BaseDatos.CENTRAL, "select estatus from envio where idEnvio=1")));
            // Acting as branch 1, the origin, removes the row, so it reads as null and a second
            // payment returns false.
            Assert.True(modelo.cambiarEstatusPorEliminarEnvioCobro(cobro, 1, 1));
            Assert.Null(modelo.obtenerInformacionEnvio(1));
            Assert.False(modelo.cambiarEstatusPago(new Envio { idEnvio = 1, estatus = FlujoPedido.Pagado }));
        }

        [Fact]
        public void elFrentePorConsecutivoSusViajesYRegresarSuFlujoLimpiaLasEtapasSiguientes()
        {
            // Before any shipment exists the lookup by consecutivo returns null, while
            // numeroViajesActual already reports 1.
            Assert.Null(modelo.obtenerEnvioPorConsecutivo(new EnvioDTO { consecutivo = 7, idSucursalOrigen = 1, idSucursalDestino = 2 }));
            Assert.Equal(1, modelo.numeroViajesActual(420240101000000001));
            envio(1, 7, 1, 2, 1, DateTime.Now, DateTime.Today, 5);
            // Fills the later stage dates and the driver so the rollback can be seen clearing
            // them.
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "update envio set fechaProceso=now(), fechaCargado=now(), fechaEnRuta=now(), chofer=3");
            modelo.replicarEnvioViaje(1, 420240101000000001, 2);

            // Found by consecutivo 7, origin 1 and destination 2; the first trip has id 1.
            Envio frente = modelo.obtenerEnvioPorConsecutivo(new EnvioDTO { consecutivo = 7, idSucursalOrigen = 1, idSucursalDestino = 2 });
            Assert.Equal(new object[] { 1L, 7 }, new object[] { frente.idEnvio, frente.remision.consecutivo });
            // With two trips for the remission, the count is 2.
            Assert.Equal(2, modelo.numeroViajesActual(420240101000000001));

            // Rolling back to EnProceso changes both trips and the shipment reads as PROCESO.
            Assert.Equal(2, modelo.regresarFlujoRemisiones(1, FlujoPedido.EnProceso));
            Envio regresado = modelo.obtenerInformacionEnvio(1);
            // The loading date returns to DateTime.MinValue and the driver to -1, while
            // fechaProceso, the date of the stage rolled back to, is kept.
            Assert.Equal(new object[] { FlujoPedido.PROCESO, DateTime.MinValue, -1L }, new object[] { regresado.estatus, regresado.fechaCargado, regresado.chofer.idEmpleado });
            Assert.NotEqual(DateTime.MinValue, regresado.fechaProceso);
        }
    }
}
