/*
 * Runs the main window's notification polling, tab bookkeeping, close confirmation, administrator
 * relaunch and Squirrel install and update hooks, plus menu buttons that open child forms.
 * procesarNotificaciones starts buscarNotificaciones on a thread-pool thread through the
 * delegate's BeginInvoke, and buscandoProcesandoNotificaciones stays true until the completion
 * callback clears it. The search loads notifications, recolours the warning and pending icons
 * through dRemisiones, and asks the opener of the tab tracked in pestaniaAbierta to refresh. The
 * tab control's selection handler keeps that field current. UpdateApp checks for releases,
 * installs them if the user agrees, then rebuilds the title through appVersion and starts login.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Reflection;
using Squirrel;
using RestSharp;

namespace Presentation.Formularios
{
    public partial class frmPrincipal : Form, Common.Contracts.IOpenerPrincipal, Common.Contracts.IOpenerRegresoProducto, Common.Contracts.IOpenerConversion, Common.Contracts.IOpenerPrincipalRemision
    {
        /// <summary>
        /// Hides the warning icon before the search so it only reappears if the new search finds
        /// notifications. The delegate and its async result are stored on dRemisiones, and the
        /// completion lambda resets the busy flag whether or not the search found anything.
        /// </summary>
        private void procesarNotificaciones()
        {
            buscandoProcesandoNotificaciones = true;
            pbWarning.Visible = false;
            dRemisiones.llamadaBuscarRemisiones = buscarNotificaciones;
            dRemisiones.asyncrona = dRemisiones.llamadaBuscarRemisiones.BeginInvoke(res => {
                buscandoProcesandoNotificaciones = false;
            }, null);
        }

        /// <summary>
        /// Runs on a thread-pool thread, not the UI thread, because it is started through
        /// BeginInvoke. Controls are changed only through dRemisiones.modificarControles, never set
        /// directly here.
        /// </summary>
        private void buscarNotificaciones()
        {
            // The two permission checks are passed as flags so the report can include or leave out
            // the red-folio remission and transfer entries for this user.
            notificaciones = reporteModelo.reporteNotificaciones(Common.Cache.UsuarioLoginCache.permisos.Contains("VEN_REM_F_ROJO"), Common.Cache.UsuarioLoginCache.permisos.Contains("VEN_TRAS_F_ROJO"));
            // With no notifications, neither icon is touched, so pbWarning stays hidden from
            // procesarNotificaciones.
            if (notificaciones.Count() > 0)
            {
                dRemisiones.modificarControles(1, pbWarning, null, null);
                // Red means at least one type 0 or type 1 notification was created by the
                // logged-in user. btnMisPendientes_Click uses the same filter to decide whether to
                // open the list.
                if (notificaciones.Where(x => (x.tipo == 0 || x.tipo == 1) && x.usuarioCreacion == Common.Cache.UsuarioLoginCache.username).Count() > 0)
                {
                    dRemisiones.modificarControles(3, pbWarning, btnMisPendientes, Properties.Resources.red_anime24x24);
                }
                else
                {
                    dRemisiones.modificarControles(3, pbWarning, btnMisPendientes, Properties.Resources.green24x24);
                }
            }

            // Only the fronts, branch remissions and dashboard tabs have an opener to refresh. Any
            // other tracked tab, including NINGUNA, gets no refresh.
            switch (pestaniaAbierta)
            {
                case Common.ValueObjects.PestaniaAbierta.FRENTES:
                    openerActualizacionFrentes.ejecutarActualizacion();
                    break;
                case Common.ValueObjects.PestaniaAbierta.REMISIONES_SUCURSAL:
                    openerActualizacionRemisiones.ejecutarActualizacion();
                    break;
                case Common.ValueObjects.PestaniaAbierta.DASHBOARD:
                    openerActualizacionDashboard.ejecutarActualizacion();
                    break;
            }
        }

        /// <summary>
        /// Opens the full list from the current results first, then starts a new search. The
        /// snapshot passed to the child form is unaffected when the search later replaces
        /// notificaciones.
        /// </summary>
        private void pbWarning_Click(object sender, EventArgs e)
        {
            buscandoProcesandoNotificaciones = true;
            pbWarning.Visible = false;
            abrirNotificaciones(false);
            procesarNotificaciones();
        }

        /// <summary>
        /// ToList gives the child form its own list, so a later reassignment of notificaciones by
        /// the background search does not change what the open form shows. A new form is created on
        /// every call.
        /// </summary>
        private void abrirNotificaciones(bool misPendientes)
        {
            frmNotificaciones formularioHijo = new frmNotificaciones();
            formularioHijo.inicilizar(notificaciones.ToList(), misPendientes, this);
        }

        private void btnDespago_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmDespago>();
        }

        private void btnCambiarFlujo_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmRegresarFlujo>();
        }

        private void btnAgregarColonia_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmColoniaContpaqi>();
        }

        /// <summary>
        /// Does nothing if no tab has that key. After removing it, the next selection is chosen
        /// among the remaining order tabs named tabPagePedidos_N.
        /// </summary>
        public void cerrarPestania(string nombrePestania)
        {
            if (tabPrincipal.TabPages.ContainsKey(nombrePestania))
            {
                tabPrincipal.TabPages.RemoveByKey(nombrePestania);

                //Encontramos el siguiente tabpage de pedidos y lo seleccionamos
                List<int> indexes = new List<int>();
                foreach (TabPage tabPage in tabPrincipal.TabPages)
                {
                    // The parameter is reused as the loop variable, so the removed tab's name is
                    // no longer available after this point.
                    nombrePestania = tabPage.Name;
                    if (nombrePestania.Contains("tabPagePedidos_"))
                    {
                        // Takes the text between the first and second underscore as the order
                        // number, for example tabPagePedidos_7 gives 7. A non-numeric segment
                        // there makes int.Parse throw.
                        indexes.Add(int.Parse(nombrePestania.Split('_')[1]));
                    }
                }

                if (indexes.Count() > 0)
                {
                    // Last picks the order tab that comes last in tab order, not the highest
                    // number. Remaining tabs _5 then _2 give indexes [5, 2], so tabPagePedidos_2
                    // is selected. With no order tabs left, the TabControl chooses the selection
                    // itself.
                    tabPrincipal.SelectedTab = tabPrincipal.TabPages[string.Format("tabPagePedidos_{0}", indexes.Last())];
                }
            }
        }

        /// <summary>
        /// Missing keys are ignored. With NINGUNA the text is used as given. Both edit actions
        /// prefix "REM " and every other action prefixes "COT ", so texto "1520" with EDICION
        /// becomes "REM 1520".
        /// </summary>
        public void setTabName(string nombrePestania, Common.ValueObjects.AccionesRemision accionesRemision, string texto)
        {
            if (tabPrincipal.TabPages.ContainsKey(nombrePestania))
            {
                if (accionesRemision == Common.ValueObjects.AccionesRemision.NINGUNA)
                {
                    tabPrincipal.TabPages[nombrePestania].Text = texto;
                }
                else
                {
                    TabPage tabPage = tabPrincipal.TabPages[nombrePestania];
                    switch (accionesRemision)
                    {
                        case Common.ValueObjects.AccionesRemision.EDICION:
                        case Common.ValueObjects.AccionesRemision.EDICION_COTIZACION_ORIGINAL:
                            tabPage.Text = "REM " + texto;
                            break;
                        default:
                            tabPage.Text = "COT " + texto;
                            break;
                    }
                }
            }
        }
        
        private void btnReporteFolioRojo_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmReporteFolioRojo>();
        }

        /// <summary>
        /// Exits through Application.Exit, and any close while actualizandoAplicacion is set, skip
        /// the prompt. These are the paths the relaunch and update code use.
        /// </summary>
        private void frmPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.ApplicationExitCall && !Common.Cache.UsuarioLoginCache.actualizandoAplicacion)
            {
                if (!validarCierre("Aplicación"))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Returns true without asking when nobody is logged in. Otherwise the user must confirm,
        /// and any open order tab adds an extra warning sentence to the message.
        /// </summary>
        private bool validarCierre(string objetoCerrar)
        {
            if (!Common.Cache.UsuarioLoginCache.logged)
            {
                return true;
            }

            string strExtra = "";
            foreach (TabPage tabPage in tabPrincipal.TabPages)
            {
                if (tabPage.Name.Contains("tabPagePedidos_"))
                {
                    strExtra = "Existen pestañas de pedido abiertas. ";
                    break;
                }
            }

            // Button2 (No) is the default, so pressing Enter keeps the window open.
            if (MessageBox.Show($"{strExtra}¿Confirma que desea cerrar la {objetoCerrar}?"
                , $"Validación de cierre de {objetoCerrar}", MessageBoxButtons.YesNo, MessageBoxIcon.Warning
                , MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return false;
            }

            return true;
        }

        private void btnValidarConfiguracionContpaqi_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();

            // Without elevation, the app starts a new copy of its own executable with the runas
            // verb, which asks Windows for administrator rights, and then exits this copy.
            if (!Common.Utils.Utils.IsRunAsAdministrator())
            {
                MessageBox.Show(string.Format("Ésta acción requiere permisos de Administrador."), this.Text);

                var processInfo = new System.Diagnostics.ProcessStartInfo();
                processInfo.UseShellExecute = true;
                processInfo.WorkingDirectory = Environment.CurrentDirectory;
                processInfo.FileName = Application.ExecutablePath;
                processInfo.Verb = "runas";
                try
                {
                    // If the user cancels the elevation prompt, Process.Start throws, and the
                    // catch below shows the message again while this copy keeps running.
                    var proceso = System.Diagnostics.Process.Start(processInfo);
                    // Set before Application.Exit so frmPrincipal_FormClosing does not ask for
                    // confirmation while the elevated copy takes over.
                    Common.Cache.UsuarioLoginCache.actualizandoAplicacion = true;
                    Application.Exit();
                }
                catch (Exception)
                {
                    MessageBox.Show(string.Format("Ésta acción requiere permisos de Administrador."), this.Text);
                }
            }
            else
            {
                abrirFormulario<frmValidarContpaq>();
            }
        }

        private void btnDatosFiscales_Click(object sender, EventArgs e)
        {
            // Uses the same elevate-and-exit sequence as btnValidarConfiguracionContpaqi_Click,
            // but the submenu is hidden only when already running as administrator.
            if (!Common.Utils.Utils.IsRunAsAdministrator())
            {
                MessageBox.Show(string.Format("Ésta acción requiere permisos de Administrador."), this.Text);

                var processInfo = new System.Diagnostics.ProcessStartInfo();
                processInfo.UseShellExecute = true;
                processInfo.WorkingDirectory = Environment.CurrentDirectory;
                processInfo.FileName = Application.ExecutablePath;
                processInfo.Verb = "runas";
                try
                {
                    var proceso = System.Diagnostics.Process.Start(processInfo);
                    Common.Cache.UsuarioLoginCache.actualizandoAplicacion = true;
                    Application.Exit();
                }
                catch (Exception)
                {
                    MessageBox.Show(string.Format("Ésta acción requiere permisos de Administrador."), this.Text);
                }
            }
            else
            {
                ocultarSubmenu();

                abrirFormulario<frmCatalogoDatosFiscales>();
            }
        }

        /// <summary>
        /// Double-clicking the logo starts a manual notification search.
        /// </summary>
        private void imgLogoPrincipal_DoubleClick(object sender, EventArgs e)
        {
            procesarNotificaciones();
        }


        #region squirrel
        public static void OnAppUpdate(Version version)
        {
        }

        /// <summary>
        /// Squirrel hook run on first install. It shows the executable path and name, then creates
        /// Start Menu and Desktop shortcuts for that executable. Passing false for updateOnly
        /// creates the shortcuts instead of only refreshing existing ones. Any failure is shown in
        /// an alert and not rethrown.
        /// </summary>
        public static void OnInitialInstall(Version version)
        {
            
            try
            {
                var exePath = Assembly.GetEntryAssembly().Location;
                var appName = Path.GetFileName(exePath);
                Common.Cache.Mensajes.alert("exePath-->" + exePath + "\nappName-->" + appName, "Alertas");

                using (var mgr = new UpdateManager(updatePath, packageId))
                {
                    mgr.CreateShortcutsForExecutable(appName, ShortcutLocation.StartMenu | ShortcutLocation.Desktop, false);
                }
            }
            catch (Exception x)
            {
                Common.Cache.Mensajes.alert("Error al intentar inicializar OnInitialInstall.\n" + updatePath + "\n" + x.Message, "Alertas");
            }
                
        }
        /// <summary>
        /// Disabling also swaps the logo for the progress image, centred. Enabling turns the
        /// buttons back on but does not restore the logo image.
        /// </summary>
        private void habilitaDeshabilita(bool habilitar)
        {
            btnArchivo.Enabled = habilitar;
            btnAyuda.Enabled = habilitar;
            btnIniciarSesion.Enabled = habilitar;
            if (!habilitar)
            {
                logoPrincipal.Image = Properties.Resources.progreso1;
                logoPrincipal.SizeMode = PictureBoxSizeMode.CenterImage;
            }
        }
        /// <summary>
        /// CurrentlyInstalledVersion is null when no installed Squirrel release is found. In that
        /// case VERSION_APP is left unchanged and nothing is offered. Exceptions from the check,
        /// download or apply steps are shown as an alert, and the method continues.
        /// </summary>
        public async Task UpdateApp()
        {
            bool aplicarActualizacion = false;
            try
            {
                using (var mgr = new UpdateManager(updatePath, packageId))
                {
                    var updates = await mgr.CheckForUpdate();
                    if (updates.CurrentlyInstalledVersion != null)
                    {
                        
                        Common.Cache.UsuarioLoginCache.VERSION_APP = updates.CurrentlyInstalledVersion.Version.ToString();
                        if (updates.ReleasesToApply.Any())
                        {
                            // Only the highest pending release is offered, but all pending
                            // releases are downloaded. ApplyReleases still receives the full update info.
                            var lastVersion = updates.ReleasesToApply.OrderBy(x => x.Version).Last();
                            if (MessageBox.Show( "Existe una nueva versión de la Aplicación.\n" +
                                                "Versión Actual:[" + updates.CurrentlyInstalledVersion.Version.ToString()+"]\n" +
                                                "Versión disponible:[" + lastVersion.Version.ToString() + "]\n\n" +
                                                "¿Desea actualizar la aplicacion en este momento?.", "Actualización disponible", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                aplicarActualizacion = true;
                            }
                            if (aplicarActualizacion)
                            {
                                // Disables the menu and shows the progress image while
                                // downloading. If the user declines or an error occurs, the
                                // habilitaDeshabilita(true) call after the try turns the menu back on.
                                habilitaDeshabilita(false);
                                Cursor.Current = Cursors.WaitCursor;
                                // The steps run in this order: download the pending packages,
                                // apply them, then run the manager's own UpdateApp. The user is
                                // then told to restart and the application exits.
                                await mgr.DownloadReleases(updates.ReleasesToApply);
                                await mgr.ApplyReleases(updates);
                                await mgr.UpdateApp();
                                MessageBox.Show("La Aplicación se ha actualizado. Es requerido el reincio de la aplicación.\n\n"+
                                                "La Aplicación se cerrará, favor de iniciar nuevamente", "Actualizaciones");
                                Application.Exit();
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                Common.Cache.Mensajes.alert("Error al intentar inicializar OnInitialInstall.\n" + updatePath + "\n" + x.Message, "Alertas");
            }
            habilitaDeshabilita(true);
            Cursor.Current = Cursors.Default;
            // Runs on every path, including after an update or an error. The title is rebuilt with
            // the not-logged-in marker and the version suffix, and then login starts.
            this.Text = String.Format("{0} - [{1}]", Common.Cache.Mensajes.BARRA_TITULO, Common.Cache.Mensajes.SESION_NO_INICIADA)+appVersion(Common.Cache.UsuarioLoginCache.VERSION_APP);
            iniciarSesion();
        }

        /// <summary>
        /// Builds the title suffix. For version "1.4.0", a logged-in user at branch "Centro"
        /// running as administrator gets " - [Version: 1.4.0] - [Centro] - [Administrador]"
        /// followed by Utils.CONEXION. Logged out and not elevated gives " - [Version: 1.4.0] "
        /// plus CONEXION.
        /// </summary>
        private string appVersion(String version)
        {
            string sucursal = (Common.Cache.UsuarioLoginCache.logged) ? "- ["+Common.Cache.UsuarioLoginCache.sucursalActual.descripcion+"]" : "";
            string esAdministrador = "";
            if (Common.Utils.Utils.IsRunAsAdministrator())
            {
                esAdministrador = " - [Administrador]";
            }
            return String.Format(" - [Version: {0}] {1}{2}{3}", version, sucursal, esAdministrador,Common.Utils.Utils.CONEXION);
        }

        /// <summary>
        /// Squirrel uninstall hook that removes the same Start Menu and Desktop shortcuts created
        /// on install. Unlike OnInitialInstall, it has no try/catch, so errors reach the caller.
        /// </summary>
        public static void OnAppUninstall(Version version)
        {
            var exePath = Assembly.GetEntryAssembly().Location;
            var appName = Path.GetFileName(exePath);

            using (var mgr = new UpdateManager(updatePath, packageId))
            {
                mgr.RemoveShortcutsForExecutable(appName, ShortcutLocation.StartMenu | ShortcutLocation.Desktop);
            }
        }

        #endregion
        private void btnPaquetes_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmPaquetes>(true);
            ocultarSubmenu();
        }

        private void btnCambiarPassword_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmCambiarPassword>(true);
            ocultarSubmenu();
        }

        /// <summary>
        /// Opens the list in pending-only mode only when the current user owns at least one type 0
        /// or type 1 notification. A null or non-matching list does nothing.
        /// </summary>
        private void btnMisPendientes_Click(object sender, EventArgs e)
        {
            if (notificaciones == null || notificaciones.Where(x => (x.tipo == 0 || x.tipo == 1) && x.usuarioCreacion == Common.Cache.UsuarioLoginCache.username).Count() == 0)
            {
            }
            else
                abrirNotificaciones(true);
        }

        /// <summary>
        /// Tracking is off while pestaniaAbierta is NINGUNA. Tab names not listed here, such as
        /// order tabs, leave the previous value in place, so buscarNotificaciones keeps refreshing
        /// the last recognised tab.
        /// </summary>
        private void tabPrincipal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pestaniaAbierta == Common.ValueObjects.PestaniaAbierta.NINGUNA) return;
            if (tabPrincipal.SelectedTab == null) return;
            switch (tabPrincipal.SelectedTab.Name)
            {
                case "tabPageTickets":
                    pestaniaAbierta = Common.ValueObjects.PestaniaAbierta.TICKETS;
                    break;
                case "tabPageTablero":
                    pestaniaAbierta = Common.ValueObjects.PestaniaAbierta.TABLERO;
                    break;
                case "tabPageFrentes":
                    pestaniaAbierta = Common.ValueObjects.PestaniaAbierta.FRENTES;
                    break;
                case "tabPagePagos":
                    pestaniaAbierta = Common.ValueObjects.PestaniaAbierta.PAGOS;
                    break;
                case "tabPageRemisionesSucursal":
                    pestaniaAbierta = Common.ValueObjects.PestaniaAbierta.REMISIONES_SUCURSAL;
                    break;
                case "tabPageGrafica":
                    pestaniaAbierta = Common.ValueObjects.PestaniaAbierta.DASHBOARD;
                    break;
            }
        }

        /// <summary>
        /// Only opens the payroll submenu. Each item handler below opens its form and then hides
        /// the submenu.
        /// </summary>
        private void btnNominas_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuNominas);
        }

        private void btnPrestamo_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmMovimientoNomina>();
            ocultarSubmenu();
        }

        private void btnRegistroNomina_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmRegistrarNomina>();
            ocultarSubmenu();
        }

        private void btnNominaPrestamo_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmPrestamoEmpleado>();
            ocultarSubmenu();
        }

        private void btnMovimientosEmpleado_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmConsumosEmpleado>();
            ocultarSubmenu();
        }

        private void btnReporteMovimientosNomina_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteMovimientosNomina>();
            ocultarSubmenu();
        }

        private void btnCatalogoUniformes_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmUniformes>();
            ocultarSubmenu();
        }

        private void btnVacaciones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmVacacionesIncapacidades>();
            ocultarSubmenu();
        }

        private void btnExtras_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmExtras>();
            ocultarSubmenu();
        }

        private void btnTallerRefacciones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmRefacciones>();
            ocultarSubmenu();
        }

        /// <summary>
        /// Only opens the scaffolding submenu. btnRentaAndamios_Click opens the rental form from
        /// it.
        /// </summary>
        private void btnMenuAndamios_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuAndamio);
        }

        private void btnRentaAndamios_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmAndamios>();
            ocultarSubmenu();
        }

        /// <summary>
        /// Standard form disposal: the designer's components container is released only when
        /// disposing is true and the container exists, and then the base Form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
