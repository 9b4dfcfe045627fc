/*
 * Event handlers for the main window. They cover login and logout, entry of product or package
 * codes, function-key and Alt shortcuts, the sidebar and submenu buttons that open child forms,
 * conversion of product lists into new documents, an update check when the window first shows, and
 * the notifications timer. Most handlers share two steps. They call abrirFormulario with a form
 * type and optional arguments, and they call ocultarSubmenu to close the open submenu. Shortcuts
 * and some menu items read UsuarioLoginCache.logged and UsuarioLoginCache.permisos, which are
 * filled when a session starts. Product codes typed here or received through buscarProducto go
 * through txtCodigo and are passed on to the opener field.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using FontAwesome.Sharp;
using Newtonsoft.Json;
using RazorEngine;
using RestSharp;
using Squirrel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmPrincipal : Form, IOpenerPrincipal, IOpenerRegresoProducto, IOpenerConversion, IOpenerPrincipalRemision
    {
        #region Métodos de la clase

        private void btnIniciarSesion_Click(object sender, EventArgs e)
        {
            // The submenu is hidden before the login prompt starts, so no menu panel stays open
            // behind it.
            ocultarSubmenu();
            iniciarSesion();
        }

        private void btnCerrarSesion_Click(object sender, EventArgs e)
        {
            cerrrarSesionActiva();
        }

        /// <summary>
        /// When validarCierre("Sesión") returns false, nothing is changed and the current session
        /// stays active. Otherwise the order is: hide the submenu, end the session, reset the
        /// shipment and order panels, and then show the login again so a new user can sign in.
        /// </summary>
        private void cerrrarSesionActiva()
        {
            if (!validarCierre("Sesión"))
                return;

            ocultarSubmenu();
            cerrarSesion();
            cerrarVentanasAbiertas();
            iniciarSesion();
        }

        private void cerrarVentanasAbiertas()
        {
            // Reopens the shipments form inside contenedorFrmEnvios, hides the orders panel and
            // disables the sidebar icon that toggles that panel.
            this.abrirFormularioPropiedades<frmEnviosEnviadosRecibidos>(contenedorFrmEnvios, true);
            ocultarMostrarPedidos(false);
            iconSidebarPedidos.Enabled = false;
        }

        private void panelBusqueda_Paint(object sender, PaintEventArgs e)
        {
            // The left, top and right sides use ButtonBorderStyle.None, so only a 2-pixel gray
            // inset line is drawn along the bottom of the search panel, which gives it an
            // underline look.
            ControlPaint.DrawBorder(e.Graphics, panelBusqueda.ClientRectangle,
            Color.White, 2, ButtonBorderStyle.None, // LEFT
            Color.White, 2, ButtonBorderStyle.None, // TOP
            Color.White, 2, ButtonBorderStyle.None, // RIGHT
            Color.Gray, 2, ButtonBorderStyle.Inset);  // BOTTOM
        }

        private void iconSidebarPedidos_Click(object sender, EventArgs e)
        {
            // Passes the opposite of panelEnviadosAbierto, so each click flips the orders panel
            // between open and closed.
            ocultarMostrarPedidos(!panelEnviadosAbierto);
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs on every key press, so an earlier error message disappears as soon as the user
            // types again.
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);

            if (e.KeyCode == Keys.Enter)
            {
                // A code made only of spaces counts as empty and shows the message instead of
                // starting a search.
                if (txtCodigo.Text.Trim().Length == 0)
                {
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Favor de especificar un código.", Color.DarkRed);
                }
                else
                {
                    // The check trims, upper-cases and uses Contains, so "paq-12" or " PAQ-12 " is
                    // treated as a package. Any other text is passed on untrimmed, with both flags
                    // false.
                    if (txtCodigo.Text.Trim().ToUpper().Contains("PAQ-"))
                    {
                        procesarPaquetes();
                    }
                    else
                    {
                        opener.buscarProducto(txtCodigo.Text, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Public helpers that move focus to a control or switch its Enabled property on or off.
        /// </summary>
        public void seleccionarControl(Control control)
        {
            control.Select();
        }

        public void activarControl(Control control)
        {
            control.Enabled = true;
        }

        public void desactivarControl(Control control)
        {
            control.Enabled = false;
        }

        #endregion

        #region Eventos de ventanas

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            // Every mouse move over the title label calls moverVentana, so dragging the window
            // depends entirely on that method.
            moverVentana();
        }

        #endregion

        #region Atajos de teclado

        private void frmPrincipal_KeyDown(object sender, KeyEventArgs e)
        {
            // Each function key is honored only when a session is active and permisos contains
            // that key's permission code. Because && short-circuits, permisos is not read when no
            // one is logged in. F9 passes txtCodigo.Enabled to the products form, and F10 opens
            // frmOrden in TipoOrden.Traspaso mode.
            if (e.KeyCode == Keys.F1 && UsuarioLoginCache.logged && UsuarioLoginCache.permisos.Contains("MNU_CATA_EMPLEADO"))
                abrirFormulario<frmEmpleados>();

            if (e.KeyCode == Keys.F2 && UsuarioLoginCache.logged && UsuarioLoginCache.permisos.Contains("MNU_VENT_PEDIDO"))
                abrirFormulario<frmRemision>();

            if (e.KeyCode == Keys.F3 && UsuarioLoginCache.logged && UsuarioLoginCache.permisos.Contains("MNU_VENT_PRESUPUESTO"))
                abrirFormulario<frmPresupuestos>();

            if (e.KeyCode == Keys.F4 && UsuarioLoginCache.logged && UsuarioLoginCache.permisos.Contains("MNU_CATA_COLONIA"))
                abrirFormulario<frmColonias>();

            if (e.KeyCode == Keys.F5 && UsuarioLoginCache.logged && UsuarioLoginCache.permisos.Contains("MNU_CATA_CAMION"))
                abrirFormulario<frmCamion>();

            if (e.KeyCode == Keys.F6 && UsuarioLoginCache.logged && UsuarioLoginCache.permisos.Contains("MNU_VENT_TRASPASO"))
                abrirFormulario<frmTraspaso>();

            if (e.KeyCode == Keys.F7 && UsuarioLoginCache.logged && UsuarioLoginCache.permisos.Contains("MNU_CATA_CLIENTE"))
                abrirFormulario<frmClientes>();

            if (e.KeyCode == Keys.F8 && UsuarioLoginCache.logged && UsuarioLoginCache.permisos.Contains("MNU_INVE_ORDENCOMPRA"))
                abrirFormulario<frmOrden>();

            if (e.KeyCode == Keys.F9 && UsuarioLoginCache.logged && UsuarioLoginCache.permisos.Contains("MNU_CATA_PRODUCTO"))
                abrirFormulario<frmProductos>(txtCodigo.Enabled);

            if (e.KeyCode == Keys.F10 && UsuarioLoginCache.logged && UsuarioLoginCache.permisos.Contains("MNU_INVE_ORDENTRASPA"))
                abrirFormulario<frmOrden>(true, null, null, TipoOrden.Traspaso);

            if (e.KeyCode == Keys.F11 && UsuarioLoginCache.logged && UsuarioLoginCache.permisos.Contains("MNU_VENT_DEVOLUCION"))
                abrirFormulario<frmDevolucion>(false);

            if (e.KeyCode == Keys.F12 && UsuarioLoginCache.logged && UsuarioLoginCache.permisos.Contains("MNU_CATA_PROVEEDOR"))
                abrirFormulario<frmProveedores>();

            // Modifiers is compared with Keys.Alt exactly, so Ctrl+Alt+C or Shift+Alt+C does not
            // match. The branch can only be changed while logged out. A logged-in user gets an
            // alert instead.
            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.C)
            {
                if (UsuarioLoginCache.logged)
                    Mensajes.alert("Para cambiar la sucursal, favor de cerrar sesión.", "Cambio de Sucursal");
                else
                    abrirFormulario<frmCambiarSucursal>(false);
            }

            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.Q)
            {
                // Alt+Q opens the data-change form only when a session is active and the user
                // holds VEN_REM_MODIF_DATOS.
                if (UsuarioLoginCache.logged && UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_DATOS"))
                    abrirFormulario<frmCambioDatos>(false);
            }

            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.B)
            {
                // Alt+B has no login or permission condition. It opens frmBase in every state.
                abrirFormulario<frmBase>(false);
            }
        }


        #endregion

        #region Metodos del menú

        private void btnSublineas_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmSublineas>();
            ocultarSubmenu();
        }

        private void panelPedidos_Resize(object sender, EventArgs e)
        {
            // Forces panelEnvios to repaint when the orders panel changes size.
            panelEnvios.Refresh();
        }


        #endregion

        #region Implementación de la interfaz IOpenerLiberacionProducto

        public void buscarProducto(string codigoInterno, bool vieneDeRegreso)
        {
            // The code is written into txtCodigo first, because procesarPaquetes reads its input
            // from that text box and not from a parameter. Unlike the Enter-key path, an empty
            // code is not caught here.
            txtCodigo.Text = codigoInterno;

            if (txtCodigo.Text.Trim().ToUpper().Contains("PAQ-"))
            {
                procesarPaquetes();
            }
            else
            {
                // vieneDeRegreso is forwarded only for plain product codes. Package items are
                // always sent with it set to false.
                opener.buscarProducto(txtCodigo.Text, vieneDeRegreso, false);
            }
        }

        private void procesarPaquetes()
        {
            // After trimming and upper-casing, every "PAQ-" in the text is removed. For example, "
            // paq-15 " becomes "15". The package is then looked up by that code with id 0, and the
            // result is kept in the paquete field.
            paquete = paqueteModelo.buscarPaquetePorIdCodigo(0, txtCodigo.Text.Trim().ToUpper().Replace("PAQ-", ""), true);

            if (paquete != null)
            {
                foreach (ProductoPaquete productoPaquete in paquete.productosPaquete)
                {
                    // Each item is sent as quantity, "x", then code. A line with cantidad 3 and
                    // codigo "ABC" becomes "3xABC", and the third flag is true to mark it as
                    // coming from a package.
                    opener.buscarProducto($"{productoPaquete.cantidad}x{productoPaquete.codigo}", false, true);
                    Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);
                }
            }
            else
            {
                // A null result means no package matched the code, so nothing is added and the
                // message stays visible.
                Mensajes.mostrarOcultarMensaje(true, lblMensaje, "EL paquete especificado no existe.", Color.DarkRed);
            }
        }

        #endregion

        #region Implementación de la interfaz IOpenerConversion

        public void convertirElemento(List<ProductoVenta> listaProductos)
        {
            frmConvertir frmConvertir = new frmConvertir();
            // frmConvertir.inicializar returns the document type the user chose. A null return
            // stops the conversion with no form opened.
            CatalogoTipoRemision tipoRemision = frmConvertir.inicializar(this);

            if (tipoRemision != null)
            {
                switch (tipoRemision.idTipo)
                {
                    case (int)TipoPedido.Remision:
                    case (int)TipoPedido.RemisionFoliada:
                    case (int)TipoPedido.Pedido:
                    case (int)TipoPedido.Facturado:
                        // A Facturado choice is changed to Traspaso on the same tipoRemision
                        // object before it reaches frmRemision, so that form receives the Traspaso
                        // id, not Facturado.
                        if (tipoRemision.idTipo == (int)TipoPedido.Facturado)
                            tipoRemision.idTipo = (int)TipoPedido.Traspaso;

                        abrirFormulario<frmRemision>(true, listaProductos, tipoRemision);
                        break;

                    // Traspaso, OrdenCompra and OrdenTraspaso each open a different form. Any
                    // idTipo not listed in the switch opens nothing.
                    case (int)TipoPedido.Traspaso:
                        abrirFormulario<frmTraspaso>(true, listaProductos, tipoRemision);
                        break;

                    case (int)TipoPedido.OrdenCompra:
                    case (int)TipoPedido.OrdenTraspaso:
                        abrirFormulario<frmOrden>(true, listaProductos, tipoRemision);
                        break;
                }
            }
        }

        #endregion

        #region Implementación de la interfaz IOpenerPrincipalRemision

        private void lblEmpleados_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmEmpleados>();
        }

        private void lblPedidos_Click(object sender, EventArgs e)
        {
            // With MNU_VENT_PED_TAB, each new order opens in its own tab named tabPagePedidos_N.
            // Without it, frmRemision opens in Pedido mode with no tab, using false and an empty
            // tab name.
            if (UsuarioLoginCache.permisos.Contains("MNU_VENT_PED_TAB"))
            {
                int indice = 1;
                List<int> listaIndices = new List<int>();
                string nombreTab = "";

                foreach (TabPage item in tabPrincipal.TabPages)
                {

                    nombreTab = item.Name;
                    if (nombreTab.Contains("tabPagePedidos_"))
                    {
                        // The number after the first underscore is parsed with int.Parse, which
                        // throws if the name contains "tabPagePedidos_" followed by something that
                        // is not an integer.
                        listaIndices.Add(int.Parse(nombreTab.Split('_')[1]));
                        indice++;
                    }
                }

                // The next number is one more than the highest existing one, not the count. With
                // tabs _1 and _3 open, the new tab is _4, so a number still in use is never reused
                // after a tab in the middle closes. With no order tabs, indice stays 1.
                if (listaIndices.Count() > 0)
                {
                    listaIndices.Sort();
                    indice = listaIndices.Last() + 1;
                }

                // The tab is added before the form opens, and the same name is passed to
                // abrirFormulario so the form can be linked to this page.
                tabPrincipal.TabPages.Add(new TabPage() { Name = $"tabPagePedidos_{indice}", Text = $"Pedido {indice}" });
                abrirFormulario<frmRemision>(true, null, null, TipoOrden.Pedido, true, $"tabPagePedidos_{indice}");
            }
            else
            {
                abrirFormulario<frmRemision>(true, null, null, TipoOrden.Pedido, false, "");
            }
        }

        private void lblColonias_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmColonias>();
        }

        private void lblCamiones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmCamion>();
        }

        private void lblClientes_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmClientes>();
        }

        private void lblProductos_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmProductos>(txtCodigo.Enabled);
        }

        private void lblProveedores_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmProveedores>();
        }

        private void lblPresupuestos_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmPresupuestos>();
        }

        private void lblTraspaso_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmTraspaso>();
        }

        private void lblOrdenCompra_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmOrden>();
        }

        private void lblOrdenTraspaso_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmOrden>(true, null, null, TipoOrden.Traspaso);
        }

        private void lblDevoluciones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmDevolucion>(false);
        }

        private void btnRetiros_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmRetiro>(false);
            ocultarSubmenu();
        }

        private void btnUbicaciones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmUbicacion>(false);
            ocultarSubmenu();
        }

        private void btnVentaAtipica_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmVentaAtipica>(false);
            ocultarSubmenu();
        }

        private void btnUsoInterno_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmMercanciaUsoInterno>(false);
            ocultarSubmenu();
        }

        private void btnAreas_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmAreas>(false);
            ocultarSubmenu();
        }

        private void btnRequisicion_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmRequisicion>(false);
            ocultarSubmenu();
        }

        private void btnMaterialDaniado_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmMaterialDañado>(false);
            ocultarSubmenu();
        }

        private void btnReporteMaterialDaniado_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteMaterialDaniado>(false);
            ocultarSubmenu();
        }

        private void btnSaldoFavor_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteSaldoFavor>(false);
            ocultarSubmenu();
        }


        #endregion

        #region Métodos para el submenú de Archivo

        private void btnTablero_Click(object sender, EventArgs e)
        {
            // The dashboard tab is created only once. If "tabPageTablero" already exists, the
            // click only hides the submenu and does not switch to that tab.
            if (!tabPrincipal.TabPages.ContainsKey("tabPageTablero"))
            {
                // The tab is added before the form opens and is selected afterward, so the new
                // dashboard is shown in front.
                tabPrincipal.TabPages.Add("tabPageTablero", "Tablero");
                abrirFormulario<frmTablero>();
                tabPrincipal.SelectedTab = tabPrincipal.TabPages["tabPageTablero"];
            }
            ocultarSubmenu();
        }

        private void btnArchivo_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuArchivo);
        }

         private void btnReporteVales_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteVales>(false);
            ocultarSubmenu();
        }

        private void btnPromociones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReportePromociones>(false);
            ocultarSubmenu();
        }

        private void btnReporteInicidencias_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteIncidencias>(false);
            ocultarSubmenu();
        }

        private void btnReporteCreditos_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteCreditos>(false);
            ocultarSubmenu();
        }


        private void btnVales_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmVales>(false);
            ocultarSubmenu();
        }
        private void btnReporteVentaAtipica_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteVentaAtipica>(false);
            ocultarSubmenu();
        }
        private void btnReporteTraspasos_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteTraspasos>(false);
            ocultarSubmenu();
        }
        private void btnCatPromociones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmPromociones>(false);
            ocultarSubmenu();
        }
        private void btnConfigurarEquipo_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmConfiguracionEquipo>(false);
        }

        private void btnReporteRetiros_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteRetiros>(false);
            ocultarSubmenu();
        }
        private void btnReporteCobros_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteCobros>(false);
            ocultarSubmenu();
        }
        #endregion

        #region Métodos para el submenú de Facturas
        private void btnMenuFacturas_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuFacturas);
        }
        private void btnFacturas_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmListadoFacturasContpaqi>(false);
        }
        private async void frmPrincipal_Shown(object sender, EventArgs e)
        {
            // Shown fires once, after the window is first displayed, so the update check in
            // UpdateApp starts only when the main window is already visible.
            await UpdateApp();
        }

        private void btnFacturasConfiguracion_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            // The invoicing configuration form opens only when the process already runs as
            // administrator. Otherwise the same executable is started again with elevation.
            if (!Common.Utils.Utils.IsRunAsAdministrator())
            {
                MessageBox.Show("Ésta acción requiere permisos de Administrador.", this.Text);

                ProcessStartInfo startInfo = new ProcessStartInfo();
                // The "runas" verb only works with UseShellExecute set to true. Windows then shows
                // the elevation prompt for the relaunched program.
                startInfo.UseShellExecute = true;
                startInfo.WorkingDirectory = Environment.CurrentDirectory;
                startInfo.FileName = Application.ExecutablePath;
                startInfo.Verb = "runas";
                
                try
                {
                    Process p = Process.Start(startInfo);
                    // actualizandoAplicacion is set before Application.Exit, so code that reads
                    // this flag during shutdown treats the exit as intended.
                    UsuarioLoginCache.actualizandoAplicacion = true;
                    Application.Exit();
                }
                catch
                {
                    // Process.Start throws when the elevated start fails, for example when the
                    // user declines the Windows elevation prompt. The message is shown again and
                    // this instance keeps running.
                    MessageBox.Show("Ésta acción requiere permisos de Administrador.", this.Text);
                }
            }
            else
                abrirFormulario<frmConfiguracionFacturasContpaq>(false);
        }
        private void btnEnviarParaCobro_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmEnviarCobro>(false);
            ocultarSubmenu();
        }

        private void btnPedidosSucursal_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmRemisionesSucursal>(false);
            ocultarSubmenu();
        }

        private void btnConfigurarRetiros_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmConfigurarRetiros>(false);
        }
        #endregion

        #region Métodos para el submenú de Administración
        private void btnMenuAdministracion_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuAdministracion);
        }

        private void btnAdministracionPersonal_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmAdquisicionEmpleado>(false);
        }

        private void btnAdministracionCamiones_Click(object sender, EventArgs e)
        {
            // This handler only closes the submenu. It opens no form.
            ocultarSubmenu();
        }
        #endregion
        #region Métodos para el submenú de Administración
        private void btnProgramarFactura_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmProgramarFactura>(false);
        }
        #endregion

        #region Métodos para el submenú de Taller
        private void btnMenuTaller_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuTaller);
        }

        private void btnTallerCamiones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmCamion>();
            ocultarSubmenu();
        }
        #endregion
        #region Métodos para el submenú de Reportes de adquisición y uso interno
        private void btnReporteAdquisicion_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmReporteAdquisicion>(false);
        }
        private void btnReporteUsoInterno_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmReporteUsoInterno>(false);
        }
        #endregion

        #region Métodos para el submenú de Reportes de adquisición y uso interno
        private void btnReporteClienteProducto_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmReportePedidosClienteProducto>(false);
        }

        #endregion

        /// <summary>
        /// Método para mostrar el formulario de Auditoria
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmAuditoria>(false);
        }

        #region Procesamiento de las notificaciones

        private void timerNotificaciones_Tick(object sender, EventArgs e)
        {
            // The buscandoProcesandoNotificaciones flag makes the timer skip a tick while
            // notification processing is underway, so a slow pass is not overlapped by the next
            // tick. This works only if procesarNotificaciones sets the flag while it runs.
            if (buscandoProcesandoNotificaciones)
                return;

            procesarNotificaciones();
        }
        #endregion
    }
}
