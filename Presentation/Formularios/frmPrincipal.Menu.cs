/*
 * Handles the main window's shell behaviour: collapsing and expanding the sidebar menu and its
 * submenus, signing a user in and out, checking for ClickOnce updates, and hosting child forms
 * either inside tabs and panels or as windows owned by this form. iniciarSesion and cerrarSesion
 * mirror each other by filling or emptying UsuarioLoginCache, the tab pages and the sidebar
 * permissions. Both rely on the abrirFormulario overloads to create or reuse forms. Sidebar state
 * is kept in the panel widths together with the collapsed and panelEnviadosAbierto fields, while
 * lx, ly, sw and sh carry the saved bounds from maximizar to restaurar. WndProc, OnSizeChanged and
 * OnPaint share sizeGripRectangle to give the window a bottom-right resize grip.
 */
using System;
using System.Collections.Generic;
using System.Deployment.Application;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.Cache;
using Domain.Models;
using Common.Catalogs;
using Common.Contracts;
using Common.Entities;
using Common.Utils;
using Squirrel;
using Presentation.Properties;
using RestSharp;
using Common.ValueObjects;

namespace Presentation.Formularios
{
    public partial class frmPrincipal : Form, IOpenerPrincipal, IOpenerRegresoProducto, IOpenerConversion, IOpenerPrincipalRemision
    {
        /// <summary>
        /// Toggles the sidebar using its current width as the state. A width of exactly 200 counts
        /// as expanded and collapses it to 40, and any other width expands it to 200. The bool
        /// overload blanks or restores the button captions to match.
        /// </summary>
        private void ocultarMostrarMenu()
        {
            //Icon button
            switch (panelBotones.Width)
            {
                //barra expandida
                case 200:
                    //ocultar
                    ocultarMostrarMenu(true);
                    //Colapsar
                    panelBotones.Width = 40;
                    iconSidebar.IconChar = FontAwesome.Sharp.IconChar.AngleDoubleRight;
                    //Mover elementos
                    iconSidebar.ImageAlign = ContentAlignment.MiddleCenter;
                    // mostrarSubmenu reads this flag rather than the width to decide whether the
                    // bar must be expanded before a submenu is shown.
                    collapsed = true;
                    break;
                default:
                    //mostrar
                    ocultarMostrarMenu(false);
                    //Expandir
                    panelBotones.Width = 200;
                    iconSidebar.IconChar = FontAwesome.Sharp.IconChar.AngleDoubleLeft;
                    //Mover elementos
                    iconSidebar.ImageAlign = ContentAlignment.MiddleRight;
                    collapsed = false;
                    break;
            }
        }

        /// <summary>
        /// Checks for a ClickOnce update and installs it. Nothing happens unless the app was
        /// launched through a ClickOnce deployment. Every failure during the check or the download
        /// shows a message and returns. An optional update is installed only when the user answers
        /// Yes, while a mandatory one is announced and installed without asking.
        /// </summary>
        public void validarActualizacionExistente()
        {
            // Cleared on every call, so the flag is true only after Update succeeded in this call.
            // Every early return leaves it false.
            UsuarioLoginCache.actualizandoAplicacion = false;
            // determinar si nuestra app soporta Update
            UpdateCheckInfo info = null;
            // When the app is not network deployed, info stays null and the method ends without
            // showing any message.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                // creando un "cliente"
                ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;

                try
                {
                    // una vez encontrada la actualización esta estructura nos dirá 
                    // si hay o no actualizaciones, si las hay o no los mandatarios,
                    // o si la maxima versión disponible
                    info = ad.CheckForDetailedUpdate();
                }
                //Esta excepción es arrojada cuando existen problemas a descargar la actualización
                catch (DeploymentDownloadException dde)
                {
                    MessageBox.Show("La nueva versión no se pudo descargar en este momento. \n\nFavor de validar la conexión a Internet, o volver a validar.\nError: " + dde.Message);
                    return;
                }
                //Excepcion es arrojada cuando no se puede validar el certificado con el que se firmo el ClickOnce. Indica q el deploy esta mal
                catch (InvalidDeploymentException ide)
                {
                    MessageBox.Show("No se pudo validar la nueva versión de la Aplicación. Error: " + ide.Message);
                    return;
                }
                catch (InvalidOperationException ioe)
                {
                    MessageBox.Show("Esta aplicación no se puede actualizar. No es una aplicacion ClickOnce . Error: " + ioe.Message);
                    return;
                }

                // hay actualización
                if (info.UpdateAvailable)
                {
                    // si la actualización no es mandataria entonces se pregunta al usuario
                    if (!info.IsUpdateRequired)
                    {
                        DialogResult dr = MessageBox.Show("Existe una nueva versión de la Aplicación.\nVersión Actual:" + "[" + ad.CurrentVersion.ToString() + "]" +
                            "\nVersión disponible:" + "[" + info.AvailableVersion.ToString() + "]" +
                            "\n\n¿Desea actualizar la aplicacion en este momento?.",
                          "Actualización disponible", MessageBoxButtons.YesNo);
                        // no se desea actualizar
                        if (DialogResult.No == dr)
                            return;
                    }
                    else
                    {
                        MessageBox.Show("Se ha detectado una versión Mandatoria. Version " + info.MinimumRequiredVersion.ToString() + ". Se instalará la actualización y la aplicación se reiniciará.", "Actualización disponible", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // usaremos un cursor de "esperar" durante el proceso
                    Cursor.Current = Cursors.WaitCursor;

                    try
                    {
                        // descargar e instalar la actualización
                        ad.Update();

                        MessageBox.Show("La Aplicación se ha actualizado, ahora se reiniciará.");

                        // Set only on this success path, immediately before Application.Restart
                        // closes the application and launches it again.
                        UsuarioLoginCache.actualizandoAplicacion = true;

                        // reiniciar la aplicación
                        Application.Restart();
                    }
                    catch (DeploymentDownloadException dde)
                    {
                        MessageBox.Show("No se pudo instalar la ultima version de la Aplicación. \n\nFavor de validar la conexión a Internet, O intente nuevamente. Error: " + dde);
                        return;
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Opens or closes the shipments side panel. Open makes it 330 wide and shows
        /// contenedorFrmEnvios. Closed shrinks it to 40 so only the arrow icon remains.
        /// panelEnviadosAbierto records the state that was applied, so other code can read it
        /// without measuring the width.
        /// </summary>
        private void ocultarMostrarPedidos(bool abrir)
        {
            switch (abrir)
            {
                case true:
                    panelEnvios.Width = 330;
                    iconSidebarPedidos.IconChar = FontAwesome.Sharp.IconChar.AngleDoubleRight;
                    iconSidebarPedidos.ImageAlign = ContentAlignment.MiddleLeft;
                    contenedorFrmEnvios.Visible = true;
                    panelEnviadosAbierto = true;
                    break;
                case false:
                    panelEnvios.Width = 40;
                    iconSidebarPedidos.IconChar = FontAwesome.Sharp.IconChar.AngleDoubleLeft;
                    iconSidebarPedidos.ImageAlign = ContentAlignment.MiddleCenter;
                    contenedorFrmEnvios.Visible = false;
                    panelEnviadosAbierto = false;
                    break;
            }

        }

        /// <summary>
        /// Sets the caption of every tagged Button in the sidebar, covering direct children of
        /// panelBotones and buttons nested one level inside a Panel or FlowLayoutPanel. Hiding
        /// blanks each caption, and showing looks the button's Tag up in
        /// UsuarioLoginCache.dictionaryMenu. Lookups happen only when showing, so the dictionary
        /// must be loaded before the first expand.
        /// </summary>
        private void ocultarMostrarMenu(bool ocultar)
        {
            // Holds the Tag of the last top-level control that had one, and the error message
            // reports it. When the missing key belongs to a nested button, this names the
            // enclosing panel's Tag or an earlier control's Tag, not the button's.
            string idMenu = "";
            try
            {
                // hide menu
                foreach (Control button in panelBotones.Controls)
                {
                    if (button.Tag != null)
                    {
                        idMenu = button.Tag.ToString();
                    }

                    // Compares exact runtime types, so subclasses of Button, and Panel subclasses
                    // other than FlowLayoutPanel, are not touched. The cast to Panel works for
                    // FlowLayoutPanel because it derives from Panel.
                    if (typeof(Panel) == button.GetType() || typeof(FlowLayoutPanel) == button.GetType())
                    {
                        Panel panelMenu = (Panel)button;
                        foreach (Control button2 in panelMenu.Controls)
                        {
                            if (button2.Tag != null)
                            {
                                if (typeof(Button) == button2.GetType())
                                {
                                    // The dictionary indexer throws KeyNotFoundException for a Tag
                                    // without an entry. The catch below then ends the whole loop,
                                    // so buttons not yet reached keep their previous captions.
                                    button2.Text = ocultar ? "" : UsuarioLoginCache.dictionaryMenu[button2.Tag.ToString()];
                                }
                            }
                        }
                    }
                    if (typeof(Button) == button.GetType())
                    {
                        if (button.Tag != null)
                        {
                            button.Text = ocultar ? "" : UsuarioLoginCache.dictionaryMenu[button.Tag.ToString()];
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + "\nerror: " + e + " Elemento no encontrado: " + idMenu, this.Text);
            }
        }

        /// <summary>
        /// Hides every submenu panel. mostrarSubmenu calls it before showing one, so at most one
        /// submenu is open at a time.
        /// </summary>
        private void ocultarSubmenu()
        {
            //Comprobar al inicio si estan abiertos
            if (flpSubMenuArchivo.Visible == true)
                flpSubMenuArchivo.Visible = false;
            if (flpSubMenuVentas.Visible == true)
                flpSubMenuVentas.Visible = false;
            if (flpSubMenuCatalogos.Visible == true)
                flpSubMenuCatalogos.Visible = false;
            if (flpSubMenuFinanciero.Visible == true)
                flpSubMenuFinanciero.Visible = false;
            if (flpSubMenuInventario.Visible == true)
                flpSubMenuInventario.Visible = false;
            if (flpSubMenuReportes.Visible == true)
                flpSubMenuReportes.Visible = false;
            if (flpSubMenuFacturas.Visible == true)
                flpSubMenuFacturas.Visible = false;
            if (flpSubMenuAdministracion.Visible == true)
                flpSubMenuAdministracion.Visible = false;
            if (flpSubMenuTaller.Visible == true)
                flpSubMenuTaller.Visible = false;
            if (flpSubMenuAyuda.Visible == true)
                flpSubMenuAyuda.Visible = false;
            if (flpSubMenuNominas.Visible == true)
                flpSubMenuNominas.Visible = false;
            if (flpSubMenuAndamio.Visible == true)
                flpSubMenuAndamio.Visible = false;
        }

        /// <summary>
        /// Gives the sidebar sections accordion behaviour. If the bar is collapsed it is expanded
        /// first so the captions appear. A hidden submenu is shown after all others are closed,
        /// while a visible one is simply closed, so clicking the same section twice opens it and
        /// then closes it.
        /// </summary>
        private void mostrarSubmenu(Panel flpSubMenu)
        {
            if (collapsed)
                ocultarMostrarMenu();

            if (flpSubMenu.Visible == false)
            {
                ocultarSubmenu();
                flpSubMenu.Visible = true;
            }
            else
                flpSubMenu.Visible = false;
        }

        /// <summary>
        /// Hides the same twelve submenu panels as ocultarSubmenu, without checking their current
        /// state. procesosIniciales uses it so the window starts with every submenu closed.
        /// </summary>
        private void ocultarTodosSubmenus()
        {
            flpSubMenuArchivo.Visible = false;
            flpSubMenuVentas.Visible = false;
            flpSubMenuCatalogos.Visible = false;
            flpSubMenuFinanciero.Visible = false;
            flpSubMenuInventario.Visible = false;
            flpSubMenuReportes.Visible = false;
            flpSubMenuAyuda.Visible = false;
            flpSubMenuFacturas.Visible = false;
            flpSubMenuAdministracion.Visible = false;
            flpSubMenuTaller.Visible = false;
            flpSubMenuNominas.Visible = false;
            flpSubMenuAndamio.Visible = false;
        }

        /// <summary>
        /// Fills the primary screen's working area, which excludes the taskbar, after saving the
        /// current bounds so restaurar can put the window back.
        /// </summary>
        private void maximizar()
        {
            obtenerValoresRestaurar();
            Size = Screen.PrimaryScreen.WorkingArea.Size;
            Location = Screen.PrimaryScreen.WorkingArea.Location;
        }

        /// <summary>
        /// Stores position and size in lx, ly, sw and sh. restaurar reuses whatever was saved here
        /// last, so without a prior call it applies whatever those fields already hold.
        /// </summary>
        private void obtenerValoresRestaurar()
        {
            lx = Location.X;
            ly = Location.Y;
            sw = Size.Width;
            sh = Size.Height;
        }

        private void restaurar()
        {
            Size = new Size(sw, sh);
            Location = new Point(lx, ly);
        }

        /// <summary>
        /// Shows the login form and, only when login returns true, rebuilds the window for the new
        /// session. The tabs are recreated, and printers, branch printing data, parameters and the
        /// machine type are cached in UsuarioLoginCache. Tabs the user has permission for are
        /// added, and startup dialogs and a welcome notice are shown. When login returns false,
        /// nothing here runs.
        /// </summary>
        private void iniciarSesion()
        {
            frmLogin frmLogin = new frmLogin();
            bool login = frmLogin.login(this);
            if (login)
            {
                iconSidebarPedidos.Enabled = false;
                timerNotificaciones.Enabled = true;
                imgLogoPrincipal.Visible = true;
                // Clearing first lets this method run again after a branch change without
                // duplicating tabs. Each tab page must exist before its abrirFormulario call,
                // because that method looks the page up by name to host the form.
                tabPrincipal.TabPages.Clear();
                txtCodigo.Visible = true;
                tabPrincipal.Visible = true;
                tabPrincipal.TabPages.Add(new TabPage
                {
                    Name = "tabPageTickets",
                    Text = "Tickets"
                });
                // Opening frmTickets assigns the opener field, which is why the opener check below
                // comes after this call.
                abrirFormulario<frmTickets>();
                pestaniaAbierta = PestaniaAbierta.TICKETS;
                procesarAccesoDirecto();
                // Enables sidebar buttons from the permission list loaded by the login.
                // cerrarSesion calls the same method with an empty list.
                seguridadModelo.activarControles(panelBotones, UsuarioLoginCache.permisos);
                Text = string.Format("{0} - [{1}] - [{2}]", Mensajes.BARRA_TITULO, UsuarioLoginCache.nombreUsuario, UsuarioLoginCache.username) + appVersion(UsuarioLoginCache.VERSION_APP);
                btnIniciarSesion.Visible = false;
                btnCerrarSesion.Visible = true;
                btnMisPendientes.Visible = true;

                if (opener != null)
                {
                    opener.activarControlesInicioSesion(txtCodigo, lblMensaje);
                    txtCodigo.Enabled = true;
                    txtCodigo.Select();
                }

                // These entries depend on the machine name and on the branch chosen at login, so
                // they are reloaded on every login, including the one that follows a branch
                // change.
                UsuarioLoginCache.impresoras = new ConfiguracionImpresorasModelo().impresorasEquipo(Environment.MachineName);
                UsuarioLoginCache.impresionSucursal = new ImpresionSucursalModelo().datosImpresionSucursal(UsuarioLoginCache.sucursalActual.idSucursal);

                UsuarioLoginCache.parametrosActivos = new ParametroGeneralModelo().parametrosActivos();

                UsuarioLoginCache.tipoEquipo = new ConfiguracionModelo().obtenerTipoEquipo();

                this.imgLogoPrincipal.Image = Resources.logoGarsalix2;
                this.logoPrincipal.Image = Resources.logoGarsalix2;

                // The default logo is assigned first and replaced only for the branch whose id is
                // 100030, so every other branch keeps the default.
                if (UsuarioLoginCache.sucursalActual.idSucursal == 100030)
                {
                    this.imgLogoPrincipal.Image = Resources.logoTriunfoOficial;
                    this.logoPrincipal.Image = Resources.logoTriunfoOficial;
                }

                // Each optional tab is added only when the session's permissions contain its key.
                // Right after the Clear above the ContainsKey guard always passes, so the
                // permission is what decides.
                if (!tabPrincipal.TabPages.ContainsKey("tabPageTablero") && UsuarioLoginCache.permisos.Contains("MNU_VENT_TABLERO"))
                {
                    tabPrincipal.TabPages.Add(new TabPage
                    {
                        Name = "tabPageTablero",
                        Text = "Tablero"
                    });
                    abrirFormulario<frmTablero>();
                }
                if (!tabPrincipal.TabPages.ContainsKey("tabPageFrentes") && UsuarioLoginCache.permisos.Contains("VEN_PRI_ENVIOS"))
                {
                    tabPrincipal.TabPages.Add(new TabPage
                    {
                        Name = "tabPageFrentes",
                        Text = "Frentes"
                    });
                    abrirFormulario<frmEnviosEnviadosRecibidos>();
                }
                if (!tabPrincipal.TabPages.ContainsKey("tabPagePagos") && UsuarioLoginCache.permisos.Contains("MNU_VENT_TABLE_PAGO"))
                {
                    tabPrincipal.TabPages.Add(new TabPage
                    {
                        Name = "tabPagePagos",
                        Text = "Pagos"
                    });
                    abrirFormulario<frmTableroPagos>();
                }
                if (!tabPrincipal.TabPages.ContainsKey("tabPageRemisionesSucursal") && UsuarioLoginCache.permisos.Contains("MNU_VENT_PED_SUC"))
                {
                    tabPrincipal.TabPages.Add(new TabPage
                    {
                        Name = "tabPageRemisionesSucursal",
                        Text = "Remisiones Sucursal"
                    });
                    abrirFormulario<frmRemisionesSucursal>();

                }

                if (!tabPrincipal.TabPages.ContainsKey("tabPageAndamios") && UsuarioLoginCache.permisos.Contains("MNU_VENT_TABLE_ANDAM"))
                {
                    tabPrincipal.TabPages.Add(new TabPage
                    {
                        Name = "tabPageAndamios",
                        Text = "Andamios"
                    });
                    abrirFormulario<frmTableroAndamios>();
                }

                validarPermisosAccesoDirecto(true);

                // A machine without a stored type opens frmConfiguracionEquipo, which
                // abrirFormulario shows modally, so the code below waits until it closes.
                // tipoEquipo is not reloaded here, so it stays null for the rest of this method.
                if (UsuarioLoginCache.tipoEquipo == null)
                {
                    Mensajes.alert("Favor de especificar el tipo de uso para éste equipo.", "Configuración de Equipos");
                    abrirFormulario<frmConfiguracionEquipo>(false, null, null, TipoOrden.SERVICIO, false, "");
                }
                // Type id 1 opens frmBatch. For any other type, including a null one, the updates
                // button is disabled and re-enabled only for a logged-in session whose version
                // string is "0.0.0" and whose username equals one fixed value.
                if (UsuarioLoginCache.tipoEquipo != null && UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo == 1)
                {
                    abrirFormulario<frmBatch>(false, null, null, TipoOrden.SERVICIO, false, "");
                }
                else
                {
                    btnActualizaciones.Enabled = false;
                    if (UsuarioLoginCache.logged && UsuarioLoginCache.VERSION_APP == "0.0.0" && UsuarioLoginCache.username == "DEVADMIN")
                    {
                        btnActualizaciones.Enabled = true;
                    }
                }

                /*MENSAJE DE BIENVENIDA*/

                NotificacionModelo notificacionModelo = new NotificacionModelo();
                // Loads the Advertencia and Informacion notifications for the current time, then
                // picks one at random to show in frmAnuncios.
                var notificaciones = notificacionModelo.notificaciones(DateTime.Now, new List<TipoNotificacion> { TipoNotificacion.Advertencia, TipoNotificacion.Informacion });
                if (notificaciones.Count() > 0)
                {
                    Random random = new Random();
                    // Next excludes its upper bound, so with 3 notifications numeroMensaje is 1, 2
                    // or 3. The notice is matched on consecutivo, and if none has that value,
                    // FirstOrDefault passes null to inicializar.
                    int numeroMensaje = random.Next(1, notificaciones.Count() + 1);
                    frmAnuncios frmAnuncios = new frmAnuncios();
                    frmAnuncios.inicializar(UsuarioLoginCache.username, notificaciones.Where(x => x.consecutivo == numeroMensaje).FirstOrDefault(), this);
                }

                /*MENSAJE DE BIENVENIDA*/

                /*OBTENER GRAFICA*/
                if (!tabPrincipal.TabPages.ContainsKey("tabPageGrafica") && UsuarioLoginCache.permisos.Contains("MNU_VENT_GRAFICA"))
                {
                    // The dashboard tab is added last, after the welcome notice, under the same
                    // permission rule as the other tabs.
                    tabPrincipal.TabPages.Add(new TabPage
                    {
                        Name = "tabPageGrafica",
                        Text = "Dashboard"
                    });
                    abrirFormulario<frmGraficaTablero>();
                }
                /*OBTENER GRAFICA*/
            }
        }

        /// <summary>
        /// Returns the window to its signed-out state. Permissions are emptied so the sidebar is
        /// disabled, the tickets opener clears its controls, forms hosted in tabs are closed before
        /// the pages are removed, and every owned window is closed and disposed.
        /// </summary>
        private void cerrarSesion()
        {
            tabPrincipal.Visible = false;
            imgLogoPrincipal.Visible = false;
            UsuarioLoginCache.logged = false;
            seguridadModelo.activarControles(panelBotones, new List<string>());
            Text = string.Format("{0} - [{1}]", Mensajes.BARRA_TITULO, Mensajes.SESION_NO_INICIADA) + appVersion(UsuarioLoginCache.VERSION_APP);
            btnIniciarSesion.Visible = true;
            btnCerrarSesion.Visible = false;
            btnMisPendientes.Visible = false;
            btnMisPendientes.Image = Resources.green24x24;
            txtCodigo.Enabled = false;
            notificaciones = null;
            if (opener != null)
            {
                opener.limpiarControlesCerrarSesion();
            }
            pestaniaAbierta = PestaniaAbierta.NULO;
            foreach (TabPage tab in tabPrincipal.TabPages)
            {
                // Only the first control of each page is checked, and only when its type derives
                // directly from Form, because BaseType.Name is compared with "Form". A form whose
                // class derives from another form class is not closed here.
                if (tab.Controls.Count > 0 && tab.Controls[0].GetType().BaseType.Name.Equals("Form"))
                {
                    //Close the form in the tab
                    ((Form)tab.Controls[0]).Close();
                }
            }
            // Clearing happens after the loop, so the foreach walks a collection that does not
            // change.
            tabPrincipal.TabPages.Clear();
            txtCodigo.Visible = false;
            panelLabelAcceso.Visible = false;
            validarPermisosAccesoDirecto(false);
            iconSidebarPedidos.Enabled = false;
            timerNotificaciones.Enabled = false;
            pbWarning.Visible = false;
            // OwnedForms returns an array, so closing forms inside the loop does not alter the
            // sequence being walked. Each form is disposed right after it closes.
            foreach (Form frm in OwnedForms)
            {
                frm.Close();
                frm.Dispose();
            }
        }

        private static string updatePath = Utils.URL_ACTUALIZACIONES + Utils.CARPETA_ACTUALIZACION;
        private static string packageId = "PresentationGarsalix";

        /// <summary>
        /// Builds the title-bar suffix. The version comes from the ClickOnce deployment when
        /// network deployed and from the executing assembly otherwise. The branch description
        /// follows when logged in, and an administrator marker when running elevated. Logged out
        /// and not elevated, the result ends with a trailing space left by the empty branch part.
        /// </summary>
        private string appVersion()
        {
            string text = UsuarioLoginCache.logged ? "- [" + UsuarioLoginCache.sucursalActual.descripcion + "]" : "";
            string appversion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                appversion = ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
            }
            string adminMode = "";
            if (Utils.IsRunAsAdministrator())
            {
                adminMode = " - [Administrador]";
            }
            return string.Format(" - [Version: {0}] {1}{2}", appversion, text, adminMode);
        }

        /// <summary>
        /// Startup steps before any login. The caption dictionary is loaded first because expanding
        /// the sidebar reads labels from it. Then the title shows the signed-out state, the date
        /// and time form is embedded, all submenus are closed, and the sidebar buttons receive the
        /// state for an empty permission list.
        /// </summary>
        private void procesosIniciales()
        {
            UsuarioLoginCache.dictionaryMenu = Menus.getListaMenu();
            ocultarMostrarMenu();
            Text = string.Format("{0} - [{1}]", Mensajes.BARRA_TITULO, Mensajes.SESION_NO_INICIADA) + appVersion(UsuarioLoginCache.VERSION_APP);
            abrirFormularioPropiedades<frmHoraFecha>(panelFechaHora, false);
            ocultarTodosSubmenus();
            UsuarioLoginCache.listaMenuSiempreActivos = Menus.getListaMenuSiempreActivos();
            seguridadModelo.activarControles(panelBotones, new List<string>());
        }

        /// <summary>
        /// Lets the borderless window be resized from its grip. After the default hit test runs, a
        /// point inside sizeGripRectangle is reported as the bottom-right sizing border, so Windows
        /// starts a resize drag there.
        /// </summary>
        protected override void WndProc(ref Message m) { 
            switch (m.Msg)
            {
                case WM_NCHITTEST://buscando el mensaje de tipo WM_NCHITTEST
                    base.WndProc(ref m);

                    // LParam packs the screen x in its low 16 bits and y in the bits above. For
                    // example, 0x00C80064 gives x = 100 and y = 200, which PointToClient converts
                    // to form coordinates.
                    Point pos = this.PointToClient(new Point(m.LParam.ToInt32() & 0xFFFF, m.LParam.ToInt32() >> 16));
                    if (sizeGripRectangle.Contains(pos)) m.Result = new IntPtr(HTBOTTOMRIGHT);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Recomputes the grip square after every size change so it stays in the bottom-right
        /// corner, then invalidates so OnPaint redraws it there. For example, with an 800 by 600
        /// client area and a tolerance of 16, the grip spans x 784 to 800 and y 584 to 600.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            //Define the border within which we want to show a sizing grip
            Region r = new Region(
                new System.Drawing.Rectangle(0,
                                  0, this.ClientRectangle.Width, this.ClientRectangle.Height));

            //We start with a rectangle as big as the client rectangle. Then we
            //exclude the grip area in the lower right corner.
            sizeGripRectangle =
                new Rectangle(this.ClientRectangle.Width - tolerance,
                              this.ClientRectangle.Height - tolerance, tolerance, tolerance);
            r.Exclude(sizeGripRectangle);
            this.Invalidate();
        }

        /// <summary>
        /// Fills the grip corner with panelInferior's background colour before normal painting,
        /// then draws the grip glyph over it, so the glyph sits on the bottom bar's colour.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            //Draw a grip to the lower right corner of the window
            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(panelInferior.BackColor), sizeGripRectangle);

            base.OnPaint(e);

            ControlPaint.DrawSizeGrip(e.Graphics, Color.Transparent, sizeGripRectangle);
        }

        /*Métodos para abrir formularios*/

        private void abrirFormularioPropiedades<MyForm>(Panel panel, bool cerrar) where MyForm : Form, new()
        {
            // Toggles a single MyForm inside the given panel. When none is present and cerrar is
            // false, a new one is embedded. When one is present, it is removed and closed whatever
            // cerrar says, so a second call with false closes the form.
            Form frm = panel.Controls.OfType<MyForm>().FirstOrDefault();//busca  en la collecion de controles de ese form

            //si el contenedor de procesos no tiene ese formulario
            if (frm == null)
            {
                if (!cerrar)
                {
                    frm = new MyForm();
                    //estas 3 lineas hacen que el formulario se acomode dentro del contenedor
                    frm.TopLevel = false;
                    frm.Dock = DockStyle.Fill;
                    panel.Controls.Add(frm);//añade el form al contenedor
                    frm.Show();//muestra en el contenedor
                }
            }
            else
            {
                panel.Controls.Remove(frm);
                frm.Close();
            }
        }

        private void cerrarFormulario(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Opens one of the tab-hosted forms. An instance found in panelFormularios is brought to
        /// the front. Otherwise a new one is created, added to panelFormularios and, depending on
        /// its Name, added to its tab page, which moves it there because a control has only one
        /// parent.
        /// </summary>
        private void abrirFormulario<MyForm>() where MyForm : Form, new()
        {
            //aqui se agregan los nombres de los formularios como tal : frmProveedores
            Form frm = panelFormularios.Controls.OfType<MyForm>().FirstOrDefault();//busca el formulario en el contenedor de formularios

            //si el formulario no existe en la coleccion se crea
            if (frm == null)
            {
                frm = new MyForm();

                //estas 3 lineas hacen que el formulario se acomode dentro del contenedor
                frm.TopLevel = false;
                frm.Dock = DockStyle.Fill;
                panelFormularios.Controls.Add(frm);
                // These checks rely on each form's Name equalling these strings. The matching tab
                // page must already exist, otherwise the TabPages indexer returns null and adding
                // the form throws. For frmTickets, opener and both back-references to this window
                // are set before the form is shown.
                if (frm.Name.Equals("frmTickets"))
                {
                    opener = frm as IOpener;
                    ((frmTickets)frm).iOpenerPrincipal = this;
                    ((frmTickets)frm).iOpenerCoversion = this;
                    tabPrincipal.TabPages["tabPageTickets"].Controls.Add(frm);
                }
                if (frm.Name.Equals("frmTablero"))
                {
                    tabPrincipal.TabPages["tabPageTablero"].Controls.Add(frm);
                }
                if (frm.Name.Equals("frmEnviosEnviadosRecibidos"))
                {
                    // The openerActualizacion fields hold these forms as IOpenerActualizaciones,
                    // or null when a form does not implement that interface.
                    openerActualizacionFrentes = frm as IOpenerActualizaciones;
                    tabPrincipal.TabPages["tabPageFrentes"].Controls.Add(frm);
                }
                if (frm.Name.Equals("frmTableroPagos"))
                {
                    tabPrincipal.TabPages["tabPagePagos"].Controls.Add(frm);
                }
                if (frm.Name.Equals("frmRemisionesSucursal"))
                {
                    openerActualizacionRemisiones = frm as IOpenerActualizaciones;
                    tabPrincipal.TabPages["tabPageRemisionesSucursal"].Controls.Add(frm);
                }
                if (frm.Name.Equals("frmTableroAndamios"))
                {
                    tabPrincipal.TabPages["tabPageAndamios"].Controls.Add(frm);
                }
                if (frm.Name.Equals("frmGraficaTablero"))
                {
                    openerActualizacionDashboard = frm as IOpenerActualizaciones;
                    tabPrincipal.TabPages["tabPageGrafica"].Controls.Add(frm);
                }
                if (frm.Name.Equals("frmGraficaWeb"))
                {
                    tabPrincipal.TabPages["tabPageGraficaWeb"].Controls.Add(frm);
                }
                frm.Show();//muestra el formulario en el contenedor
                frm.BringToFront();
                // The FormClosed handler is attached only to newly created instances.
                frm.FormClosed += new FormClosedEventHandler(cerrarFormulario);
            }
            else
            {
                frm.BringToFront();//poner el formulario al frente de todos los demas
            }
        }

        /// <summary>
        /// Opens a form owned by this window, reusing an instance of the same type from OwnedForms.
        /// A frmRemision for a pedidos tab is the exception: it is always a new instance so several
        /// tabs can each hold one. frmConfiguracionEquipo, frmCambiarSucursal and
        /// frmCambiarPassword are shown modally. The optional arguments preload products, remission
        /// type and order type into the forms that accept them.
        /// </summary>
        private void abrirFormulario<MyForm>(bool permiteRegreso, List<ProductoVenta> listaProductos = null, CatalogoTipoRemision catalogoTipoRemision = null, TipoOrden tipoOrden = TipoOrden.SERVICIO, bool pestaniaPedidos = false, string nombreTabRemisiones = "") where MyForm : Form, new()
        {
            //aqui se agregan los nombres de los formularios como tal : frmProveedores
            Form frm = OwnedForms.OfType<MyForm>().FirstOrDefault();//busca el formulario en la colecccion de formularios abiertos

            //si el formulario no existe en la coleccion se crea
            if (frm == null || (frm.Name.Equals("frmRemision") && pestaniaPedidos))
            {
                frm = new MyForm();
                frm.WindowState = FormWindowState.Normal;
                //si el formulario es el de productos habilitar la oopcion de regresar
                if (frm.Name.Equals("frmProductos"))
                {
                    ((frmProductos)frm).btnRegresar.Visible = permiteRegreso;
                    ((frmProductos)frm).lblCantidad.Visible = permiteRegreso;
                    ((frmProductos)frm).txtCantidad.Visible = permiteRegreso;
                    ((frmProductos)frm).iOpenerRegresoProducto = this;
                }
                if (frm.Name.Equals("frmRemision") && listaProductos != null && catalogoTipoRemision != null)
                {
                    ((frmRemision)frm).listaProductos = listaProductos;
                    ((frmRemision)frm).catalogoTipoRemision = catalogoTipoRemision;
                    ((frmRemision)frm).vieneTransformado = true;
                }
                if (frm.Name.Equals("frmCatalogoDatosFiscales"))
                {
                    ((frmCatalogoDatosFiscales)frm).permiteRegreso = permiteRegreso;
                }
                // When products are passed to frmOrden, remission type 5 forces SERVICIO and type
                // 6 forces TRASLADO. Any other type keeps the tipoOrden argument, which is
                // assigned whether or not products were passed.
                if (frm.Name.Equals("frmOrden"))
                {
                    if (listaProductos != null && catalogoTipoRemision != null)
                    {
                        if (catalogoTipoRemision.idTipo == 5)
                        {
                            tipoOrden = TipoOrden.SERVICIO;
                        }
                        if (catalogoTipoRemision.idTipo == 6)
                        {
                            tipoOrden = TipoOrden.TRASLADO;
                        }
                        ((frmOrden)frm).listaProductos = listaProductos;
                    }
                    ((frmOrden)frm).tipoOrden = tipoOrden;
                }
                if (frm.Name.Equals("frmTraspaso"))
                {
                    if (listaProductos != null && catalogoTipoRemision != null)
                    {
                        ((frmTraspaso)frm).listaProductos = listaProductos;
                    }
                }
                // ShowDialog blocks until the dialog closes. After a successful branch change, the
                // logo is reset and iniciarSesion runs again, which shows the login and rebuilds
                // the tabs for the new branch.
                if (frm.Name.Equals("frmConfiguracionEquipo") || frm.Name.Equals("frmCambiarSucursal"))
                {
                    DialogResult drSubmenu = frm.ShowDialog(this);
                    if (drSubmenu == DialogResult.OK && frm.Name.Equals("frmCambiarSucursal"))
                    {
                        cambiarLogoInicial();
                        iniciarSesion();
                    }
                }
                else
                {
                    // The tab named by nombreTabRemisiones must already exist. The form is
                    // embedded into it without borders, stores the tab name in Tag and the tab's
                    // text in textTabPage, and the tab is selected so the new remission is in
                    // view.
                    if (frm.Name.Equals("frmRemision") && pestaniaPedidos)
                    {
                        //estas 3 lineas hacen que el formulario se acomode dentro del contenedor
                        frm.TopLevel = false;
                        frm.FormBorderStyle = FormBorderStyle.None;
                        frm.Dock = DockStyle.Fill;
                        ((frmRemision)frm).iOpenerPrincipalRemision = this;
                        ((frmRemision)frm).verBotonCerrar = true;
                        ((frmRemision)frm).textTabPage = tabPrincipal.TabPages[nombreTabRemisiones].Text;
                        frm.Tag = nombreTabRemisiones;
                        tabPrincipal.TabPages[nombreTabRemisiones].Controls.Add(frm);
                        frm.Show();//muestra el formulario en el contenedor
                        frm.BringToFront();//poner el formulario al frente de todos los demas
                        tabPrincipal.SelectedTab = tabPrincipal.TabPages[nombreTabRemisiones];
                    }
                    else if (frm.Name.Equals("frmCambiarPassword"))
                    {
                        DialogResult drCambiarPassword = frm.ShowDialog(this);
                        if (drCambiarPassword == DialogResult.OK && frm.Name.Equals("frmCambiarPassword"))
                        {
                            if (MessageBox.Show("El password se ha cambiado correctamente\n¿Desea cerrar sesión en este momento?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                cerrrarSesionActiva();
                            }
                        }
                    }
                    else
                    {
                        // Showing with this window as owner adds the form to OwnedForms. That is
                        // how the lookup at the top finds it again and how cerrarSesion closes it.
                        frm.Show(this);
                    }
                }
            }
            else
            {
                // A reused instance is restored and centered on the primary screen's working area.
                // For example, an 800 by 600 form on a 1920 by 1040 area is placed at (560, 220).
                frm.WindowState = FormWindowState.Normal;
                frm.Show();//muestra el formulario en el contenedor
                frm.BringToFront();//poner el formulario al frente de todos los demas
                frm.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - frm.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - frm.Height) / 2);
            }
        }
    }
}
