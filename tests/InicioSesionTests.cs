/*
 * Drives the main window's sign-in through reflection on private members and checks what the
 * signed-in state changes: the cached permissions and branch, which menu buttons are enabled and
 * labelled, and how a typed code reaches the ticket form. The constructor seeds one branch, this
 * machine's equipo row, one product and a CAJERO user with two permissions, then resets
 * UsuarioLoginCache so each test starts signed out. The iniciarSesion helper answers the login
 * dialog from timers while the modal call blocks, and botones gathers the tagged menu controls
 * that tests compare before and after.
 */
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Presentation.Formularios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Pruebas
{
    /// <summary>
    /// Sign-in through frmPrincipal as the program runs it: its private iniciarSesion opens frmLogin,
    /// which a WinForms timer fills and accepts (closing any message box it raises). The machine has
    /// a type and there are no announcements, so no other dialog opens. Needs a display (Xvfb).
    /// </summary>
    public class InicioSesionTests
    {
        private const BindingFlags Instancia = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public InicioSesionTests()
        {
            BaseDatos.Preparar("usuario", "permisousuario", "sucursal", "configuracionsucursal", "equipo", "notificacion", "producto", "promocion", "remision");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into sucursal (idSucursal, abreviatura, descripcion) values (1,'MTZ','MATRIZ')");
            // The equipo row is keyed on this machine's name, so the program finds its own machine
            // when it signs in.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into equipo (maquina, idSucursal, idTipo) values (@p0,1,2)", Environment.MachineName);
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, descripcion, precioVenta, estatus, aplicaIva) values (10,'CEM','CEMENTO',250,1,1)");
            RepositorioUsuarioTests.crearUsuario("CAJERO", "clave1", "MNU_VENT_PEDIDO", "MNU_CATA_CLIENTE");
            // UsuarioLoginCache is static and survives from one test to the next, so login state
            // and permissions are cleared here.
            UsuarioLoginCache.logged = false;
            UsuarioLoginCache.permisos = new List<string>();
        }

        /// <summary>
        /// Runs iniciarSesion, answering frmLogin with these values; true when frmLogin stayed open
        /// after Aceptar. A second timer closes message boxes (a timer does not tick again while its
        /// own handler waits in a modal loop).
        /// </summary>
        private static bool iniciarSesion(frmPrincipal principal, string usuario, string password, Action abrir = null)
        {
            // intentado makes the first tick that sees frmLogin fill and submit it; any later
            // tick, 100 ms on, that still finds the form sets rechazado and closes it, which ends
            // the modal call.
            bool intentado = false, rechazado = false;
            Timer timer = new Timer { Interval = 100 }, mensajes = new Timer { Interval = 100 };
            mensajes.Tick += (s, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")?.Close();
            timer.Tick += (s, e) =>
            {
                frmLogin login = Application.OpenForms.OfType<frmLogin>().FirstOrDefault();
                if (login != null && !intentado)
                {
                    intentado = true;
                    ((TextBox)typeof(frmLogin).GetField("txtUsuario", Instancia).GetValue(login)).Text = usuario;
                    ((TextBox)typeof(frmLogin).GetField("txtPassword", Instancia).GetValue(login)).Text = password;
                    ((Button)typeof(frmLogin).GetField("btnAceptar", Instancia).GetValue(login)).PerformClick();
                }
                else if (login != null)
                {
                    rechazado = true;
                    login.Close();
                }
            };
            // Both timers start before the blocking call below, which runs either the caller's
            // action or the private iniciarSesion; that call waits in a modal loop, and only
            // because it pumps messages can the timers tick on this thread until the login form
            // closes.
            timer.Start();
            mensajes.Start();
            (abrir ?? (() => typeof(frmPrincipal).GetMethod("iniciarSesion", Instancia).Invoke(principal, null)))();
            timer.Dispose();
            mensajes.Dispose();
            return rechazado;
        }

        // The menu buttons: the controls under panelBotones with a Tag.
        private static List<Control> botones(frmPrincipal principal)
        {
            List<Control> resultado = new List<Control>();
            // The stack walk visits every nested control under panelBotones, panelBotones
            // included; the order depends only on the control tree, so two calls on the same
            // window list buttons in the same order, which the rejection test relies on.
            Stack<Control> pendientes = new Stack<Control>();
            pendientes.Push((Control)typeof(frmPrincipal).GetField("panelBotones", Instancia).GetValue(principal));
            while (pendientes.Count > 0)
            {
                Control control = pendientes.Pop();
                foreach (Control hijo in control.Controls)
                    pendientes.Push(hijo);
                if (control.Tag is string codigo && codigo.Length > 0)
                    resultado.Add(control);
            }
            return resultado;
        }

        [Fact]
        public void elUsuarioEntraConSusPermisosYUnCodigoLlegaAlTicket()
        {
            using (frmPrincipal principal = new frmPrincipal())
            {
                // False means frmLogin closed after Aceptar, so the credentials were accepted.
                Assert.False(iniciarSesion(principal, "CAJERO", "clave1"));

                Assert.True(UsuarioLoginCache.logged);
                Assert.Equal(new[] { "MNU_CATA_CLIENTE", "MNU_VENT_PEDIDO" }, UsuarioLoginCache.permisos.OrderBy(p => p));
                Assert.Equal(1, UsuarioLoginCache.sucursalActual.idSucursal);
                Assert.Equal("MATRIZ", UsuarioLoginCache.sucursalActual.descripcion);
                // A button must be enabled exactly when its tag is among the user's permissions or
                // the always-active menus; a tag outside both lists must leave its button
                // disabled.
                List<string> activos = UsuarioLoginCache.permisos.Concat(Menus.getListaMenuSiempreActivos()).ToList();
                Assert.All(botones(principal), b => Assert.True(b.Enabled == activos.Contains((string)b.Tag), b.Name));
                // Each button's text must equal the getListaMenu entry for its tag.
                Assert.All(botones(principal), b => Assert.Equal(Menus.getListaMenu()[(string)b.Tag], b.Text));
                Assert.Contains(botones(principal), b => b.Name == "btnPedidos" && b.Enabled);

                TextBox txtCodigo = (TextBox)typeof(frmPrincipal).GetField("txtCodigo", Instancia).GetValue(principal);
                txtCodigo.Text = "2xCEM";
                // The key handler is called directly with Enter, so the code is processed without
                // a real keystroke; 2xCEM must yield product CEM with quantity 2.
                typeof(frmPrincipal).GetMethod("txtCodigo_KeyDown", Instancia).Invoke(principal, new object[] { txtCodigo, new KeyEventArgs(Keys.Enter) });
                // opener holds the ticket form the code was sent to; its private productos list
                // must contain exactly the one CEM line.
                frmTickets tickets = (frmTickets)typeof(frmPrincipal).GetProperty("opener", Instancia).GetValue(principal);
                ProductoVenta producto = Assert.Single((List<ProductoVenta>)typeof(frmTickets).GetField("productos", Instancia).GetValue(tickets));
                Assert.Equal("CEM", producto.codigoInterno);
                Assert.Equal(2, producto.cantidadVenta);
                Assert.Equal("", txtCodigo.Text);

                // Convertir hands over the line as the ticket shows it: 3 x 250 with the IVA of 750.
                tickets.buscarProducto("CEM", false, false);
                producto = Assert.Single((List<ProductoVenta>)typeof(frmTickets).GetField("productos", Instancia).GetValue(tickets));
                // Searching CEM again adds to the same line instead of making a second one: 2 + 1
                // gives cantidad 3, and importe is 3 × 250 = 750.
                Assert.Equal(new object[] { 3.0, 750m, 103.45 }, new object[] { producto.cantidad, producto.importe, producto.iva });
            }
        }

        [Fact]
        public void unaClaveEquivocadaSeRechazaYNadaCambia()
        {
            using (frmPrincipal principal = new frmPrincipal())
            {
                List<bool> antes = botones(principal).Select(b => b.Enabled).ToList();

                // True here means frmLogin was still open a tick after Aceptar and the helper had
                // to close it.
                Assert.True(iniciarSesion(principal, "CAJERO", "otra"));

                Assert.False(UsuarioLoginCache.logged);
                Assert.Empty(UsuarioLoginCache.permisos);
                // Enabled flags compared in walk order show that the failed sign-in left every
                // menu button as it was.
                Assert.Equal(antes, botones(principal).Select(b => b.Enabled));
            }
        }

        [Fact]
        public void unaRemisionSinImprimirMuestraElAvisoEnSuPropioHilo()
        {
            using (frmPrincipal principal = new frmPrincipal())
            {
                // Shown, the window opens the sign-in itself, as the program starts.
                iniciarSesion(principal, "CAJERO", "clave1", () =>
                {
                    // Show starts the window's own sign-in; the loop pumps messages so that dialog
                    // and the timers run, giving up after 10 seconds if logged never turns true.
                    principal.Show();
                    for (DateTime limite = DateTime.Now.AddSeconds(10); !UsuarioLoginCache.logged && DateTime.Now < limite;)
                        Application.DoEvents();
                });
                Assert.True(UsuarioLoginCache.logged);
                // An unprinted remission (impreso 0) created by this user is the row the
                // notification check is expected to react to.
                BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into remision (idRemision, consecutivo, estatus, impreso, usuarioCreacion) values (1,7,0,0,'CAJERO')");
                PictureBox aviso = (PictureBox)typeof(frmPrincipal).GetField("pbWarning", Instancia).GetValue(principal);
                typeof(frmPrincipal).GetMethod("procesarNotificaciones", Instancia).Invoke(principal, null);
                // The warning may become visible only after background work, so messages are
                // pumped for up to 10 seconds until pbWarning shows.
                for (DateTime limite = DateTime.Now.AddSeconds(10); !aviso.Visible && DateTime.Now < limite;)
                    Application.DoEvents();
                Assert.True(aviso.Visible);
                // InvokeRequired false confirms the PictureBox belongs to this test's thread, the
                // one that created the window.
                Assert.False(aviso.InvokeRequired);
            }
        }
    }
}
