/*
 * Lists the payroll periods of a branch, creates a new period from a base date, and moves a loaded
 * period through its statuses by way of NominaModelo. On load, the branch list is filled first,
 * then the week is computed from the start date, then the grid is loaded, and only then are the
 * start and end dates derived from the base date. Double-clicking a row loads that period into the
 * nomina field and enables the buttons its status allows. Every status button goes through
 * procesar, which asks for confirmation and then calls guardar. The nomina field is shared state:
 * null means a new period will be built from the controls, and non-null means actions apply to the
 * loaded period.
 */
using Common.Entities;
using Common.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmRegistrarNomina : Form
    {
        #region VARIABLES
        /// <summary>
        /// Shared model instance. guardar switches its connection type to LOCAL, and that setting
        /// stays in place for every later call made through this instance.
        /// </summary>
        Domain.Models.NominaModelo nominaModelo = new Domain.Models.NominaModelo();
        /// <summary>
        /// Period currently loaded by a double-click, or null while the form is preparing a new
        /// one.
        /// </summary>
        private Nomina nomina = null;
        /// <summary>
        /// Full list for the selected branch. The grid shows a filtered copy, while the week combo
        /// and filtrarSemanas read from this list.
        /// </summary>
        private List<Nomina> listadoNominas = null;
        /// <summary>
        /// True while cargarNominas rebinds the controls, so cboSemana_SelectedValueChanged does
        /// not filter against a half-built list.
        /// </summary>
        private bool buscando = false;

        #endregion
        public frmRegistrarNomina()
        {
            InitializeComponent();
        }

        private void frmCalcularNomina_Load(object sender, EventArgs e)
        {
            cargarSucursales();
            calcularSemana();
            // This needs calcularSemana to have run first, because cargarNominas parses
            // txtSemana.Tag to preselect the current week.
            cargarNominas(false);
            // Setting the start date here fires dtFechaInicio_ValueChanged, which recomputes the
            // week from the new start date.
            cargarPeriodoNomina();
            agregarTips();
            btnMigrarMovimientos.Visible = Common.Cache.UsuarioLoginCache.parametrosActivos.Contains(Common.Objetos.Parametros.MIGRAR_NOMINAS);
            btnDescargarMovimientos.Visible = Common.Cache.UsuarioLoginCache.parametrosActivos.Contains(Common.Objetos.Parametros.DESCARGAR_NOMINAS);
            // Terminar is gated by the same DESCARGAR_NOMINAS parameter as Descargar, not by a
            // separate one.
            btnTerminar.Visible = Common.Cache.UsuarioLoginCache.parametrosActivos.Contains(Common.Objetos.Parametros.DESCARGAR_NOMINAS);
        }

        private void agregarTips()
        {
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(this.btnRefrescar, "Refrescar información");
        }

        /// <summary>
        /// Loads every period of the selected branch and binds it to the grid. The week combo is
        /// rebuilt only when it is empty or cargarBombo is true. Any exception raised while loading
        /// is swallowed and leaves the previous data in place.
        /// </summary>
        private void cargarNominas(bool esDescargar, bool cargarBombo = false)
        {
            Cursor.Current = Cursors.WaitCursor;
            buscando = true;
            try
            {
                dgvNominas.AutoGenerateColumns = false;
                listadoNominas = nominaModelo.listaNomina(long.Parse(cboSucursal.SelectedValue.ToString()), false, -1);
                dgvNominas.DataSource = listadoNominas;
                // The non-short-circuit | evaluates both operands. Here both are plain booleans,
                // so the result is the same as with ||.
                if (cboSemana.Items.Count == 0 | cargarBombo)
                {
                    cargarComboSemanas();
                }
                filtrarSemanas();
            }
            catch
            {
            }
            finally
            {
                buscando = false;
            }
            // This runs after buscando is reset, so the SelectedValue change triggers
            // filtrarSemanas for the current week. Downloads pass true so the week the user chose
            // stays selected.
            if (!esDescargar)
            {
                cboSemana.SelectedValue = int.Parse(txtSemana.Tag.ToString());
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds one combo entry per distinct (identificador, semana) pair. Anonymous types
        /// compare by value, so periods of the same week with the same text collapse into one
        /// entry. Entries are sorted descending by the week text.
        /// </summary>
        private void cargarComboSemanas()
        {

            cboSemana.ValueMember = "identificador";
            cboSemana.DisplayMember = "semana";
            cboSemana.DataSource = listadoNominas.OrderByDescending(x => x.semana).Select(x => new { identificador = x.identificador, semana = x.semana }).Distinct().ToArray();            
        }


        private void cargarSucursales()
        {
            cboSucursal.ValueMember = "idCatalogoGenerico";
            cboSucursal.DisplayMember = "descripcion";
            List<Common.Catalogs.CatalogoGenerico> sucusales = Common.Utils.Listas.catalogoSucursales();
            // Without this permission, only the user's current branch remains in the list, so the
            // user cannot pick another one.
            if (!Common.Cache.UsuarioLoginCache.permisos.Contains("VEN_NOMI_VER_SUCURSA"))
            {
                sucusales = sucusales.Where(x => x.idCatalogoGenerico == Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal).ToList();
            }
            cboSucursal.DataSource = sucusales;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            Common.Cache.Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            guardar(Common.ValueObjects.EstatusNomina.SIN_PROCESAR, "", cboSucursal.Text);
        }

        /// <summary>
        /// Saves the loaded or new period with the given status. For SIN_PROCESAR it first
        /// validates, and if no period is loaded it confirms and builds one from the controls.
        /// PROCESADO calls procesarNomina before saving. PROCESO_MIGRADO migrates first and returns
        /// without saving if the migration fails, so the status is not stored. All other statuses
        /// are only saved.
        /// </summary>
        private void guardar(Common.ValueObjects.EstatusNomina estatusNomina, string accion, string sucursal)
        {

            nominaModelo.tipoConexion = Common.ValueObjects.TipoConexion.LOCAL;

            #region VALIDACIONES
            if (estatusNomina == Common.ValueObjects.EstatusNomina.SIN_PROCESAR)
            {
                if (!validaciones())
                {
                    return;
                }
                if (nomina == null)
                {                                            
                    if (MessageBox.Show(string.Format("¿Confirma que desea generar la Nómina con periodo {0} - {1} ?.", dtFechaInicio.Value.ToShortDateString(), dtFechaFin.Value.ToShortDateString()), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    { return; }
                    nomina = new Nomina();
                    nomina.fechaCreacion = DateTime.Now;
                    nomina.usuarioCreacion = Common.Cache.UsuarioLoginCache.username;
                    nomina.fechaBase = dtFechaBase.Value;
                    nomina.sucursal = new Common.Entities.Sucursal { idSucursal = long.Parse(cboSucursal.SelectedValue.ToString()) };
                    nomina.fechaInicio = dtFechaInicio.Value;
                    nomina.fechaFin = dtFechaFin.Value;
                    nomina.semana = txtSemana.Text.Trim();
                    // The identificador is the year followed by the two-digit week that
                    // calcularSemana placed in the Tag, for example 202402.
                    nomina.identificador = int.Parse(txtSemana.Tag.ToString());
                }                                
            }
            #endregion
            

            Cursor.Current = Cursors.WaitCursor;
            nomina.estatus = estatusNomina;
            nomina.fechaModificacion = DateTime.Now;
            nomina.usuarioModificacion = Common.Cache.UsuarioLoginCache.username;

            // The status and audit fields above are set before these side calls, so the migration
            // and processing calls receive the entity with its new status.
            if (estatusNomina != Common.ValueObjects.EstatusNomina.SIN_PROCESAR)
            {                
                if (estatusNomina == Common.ValueObjects.EstatusNomina.PROCESADO)
                {
                    nomina.estatus = estatusNomina;
                    nominaModelo.procesarNomina(nomina);
                }
                else if (estatusNomina == Common.ValueObjects.EstatusNomina.PROCESO_MIGRADO)
                {
                    if (!nominaModelo.migrarDescargarMovimientosNomina(nomina, Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal, Common.ValueObjects.ModoMovimiento.MIGRAR,-1))
                    {
                        Cursor.Current = Cursors.Default;
                        Common.Cache.Mensajes.alert("Ocurrió un error al migrar la información.", this.Text);
                        return;
                    }
                }                
            }
            // A positive result counts as success. The week combo is rebuilt only after a new
            // period, since only then can a new week appear in the list.
            long resultado = nominaModelo.guardar(nomina);
            Cursor.Current = Cursors.Default;
            if (resultado > 0)
            {
                cargarNominas(false, estatusNomina == Common.ValueObjects.EstatusNomina.SIN_PROCESAR);
                limpiar();
                // The message shows the enum name of the status that was saved.
                Common.Cache.Mensajes.mostrarOcultarMensaje(true, lblEstatus, String.Format("Periodo de Nómina {0} correctamente.", estatusNomina), Color.MediumSeaGreen);
            }
            else
            {
                Common.Cache.Mensajes.alert("Ocurrió un error al registrar o procesar la información.", this.Text);
            }
        }

        /// <summary>
        /// Runs a migration of the given period for the user's current branch. The -1 argument is
        /// the week value used in MIGRAR mode, matching the call in guardar.
        /// </summary>
        private bool migrarDescargarMovimientosNomina(Common.Entities.Nomina nomina)
        {
            bool resultado = nominaModelo.migrarDescargarMovimientosNomina(nomina, Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal, Common.ValueObjects.ModoMovimiento.MIGRAR,-1);
            return resultado;
        }

        /// <summary>
        /// Gathers every problem into one message instead of stopping at the first. The duplicate
        /// check runs only for a new period and looks for an existing period on the same base date
        /// and branch.
        /// </summary>
        private bool validaciones()
        {
            bool resultado = true;
            StringBuilder sb = new StringBuilder();

            // -1 is the value limpiar selects for users who can see all branches, so leaving it
            // selected counts as no branch chosen.
            if (cboSucursal.SelectedValue.ToString().Equals("-1"))
            {
                sb.Append("==>Una sucursal.\n");
            }

            if (nomina == null)
            {
                Nomina buscarSemana = nominaModelo.nominaPorFecha(dtFechaBase.Value, long.Parse(cboSucursal.SelectedValue.ToString()));
                if (buscarSemana != null)
                {
                    sb.Append("==>Ya existe registrada una Nómina para el periodo y sucursal indicada.\n");
                }
            }

            if (sb.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar/validar lo siguiente:\n\n" + sb.ToString(), this.Text);
                resultado = false;
            }
            return resultado;
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            Common.Cache.Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            limpiar();
        }

        /// <summary>
        /// Returns the form to new-period mode: only Guardar is enabled, the loaded period is
        /// dropped, and the week is recomputed from the current start date.
        /// </summary>
        private void limpiar()
        {
            if (Common.Cache.UsuarioLoginCache.permisos.Contains("VEN_NOMI_VER_SUCURSA"))
            {
                cboSucursal.SelectedValue = -1L;
            }
            btnGuardar.Enabled = true;
            btnProcesar.Enabled = false;
            btnCerrar.Enabled = false;
            btnCancelar.Enabled = false;
            btnMigrarMovimientos.Enabled = false;
            btnTerminar.Enabled = false;
            nomina = null;
            calcularSemana();
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            limpiar();
            // The week combo is kept as it is. Only the grid data and the current-week selection
            // are reloaded.
            cargarNominas(false, false);
        }

        private void dtFechaPeriodo_ValueChanged(object sender, EventArgs e)
        {
            cargarPeriodoNomina();
        }

        /// <summary>
        /// The start and end dates are the date returned by periodoNominaCalcular, shifted by its
        /// atras and adelante day counts.
        /// </summary>
        private void cargarPeriodoNomina()
        {
            Common.Objetos.ProcesoDiasPeriodoNomina fechas = Common.Utils.Utils.periodoNominaCalcular(dtFechaBase.Value);
            dtFechaInicio.Value = fechas.fecha.AddDays(fechas.atras);
            dtFechaFin.Value = fechas.fecha.AddDays(fechas.adelante);
        }

        /// <summary>
        /// The base date is set first: its ValueChanged handler recomputes the start and end dates,
        /// which the next two lines then overwrite with the stored values.
        /// </summary>
        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (dgvNominas.CurrentRow != null)
            {
                nomina = nominaModelo.nominaPorId(long.Parse(dgvNominas.CurrentRow.Cells[0].Value.ToString()));
                if (nomina != null)
                {
                    cboSucursal.SelectedValue = nomina.sucursal.idSucursal;
                    dtFechaBase.Value = nomina.fechaBase;
                    dtFechaInicio.Value = nomina.fechaInicio;
                    dtFechaFin.Value = nomina.fechaFin;
                }
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Common.Cache.Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            procesar(Common.ValueObjects.EstatusNomina.CANCELADO, "Cancelar");
        }

        private void procesar(Common.ValueObjects.EstatusNomina estatusNomina, string accion)
        {
            // The action runs only when the highlighted row is the same period that was loaded by
            // double-click. If the user has since selected another row, nothing happens.
            if (dgvNominas.CurrentRow != null && nomina != null && dgvNominas.CurrentRow.Cells[0].Value.ToString().Equals(nomina.idNomina.ToString()))
            {
                // Cells 4 and 5 are the branch text and the status by column order. The dates
                // shown are those of the loaded period, which is the one the action applies to.
                if (MessageBox.Show(string.Format("¿Confirma que desea {2} la Nómina con periodo {0} - {1} de la sucursal {3} con estatus {4} ?.", nomina.fechaInicio.ToShortDateString(), nomina.fechaFin.ToShortDateString(), accion, dgvNominas.CurrentRow.Cells[4].Value.ToString(), dgvNominas.CurrentRow.Cells[5].Value.ToString()), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                { return; }
                guardar(estatusNomina, accion, dgvNominas.CurrentRow.Cells[3].Value.ToString());
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Common.Cache.Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            procesar(Common.ValueObjects.EstatusNomina.CERRADO, "Cerrar");
        }

        private void btnProcesar_Click(object sender, EventArgs e)
        {
            Common.Cache.Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            procesar(Common.ValueObjects.EstatusNomina.PROCESADO, "Procesar");
        }

        /// <summary>
        /// Status buttons are enabled from the row's status text in cell 5, which is parsed as
        /// EstatusNomina. Guardar is disabled for any loaded period, so only procesar can change
        /// it.
        /// </summary>
        private void dgvNominas_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Common.Cache.Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            nomina = null;
            if (dgvNominas.CurrentRow != null)
            {
                Common.ValueObjects.EstatusNomina estatus = Common.Utils.Utils.ParseEnum<Common.ValueObjects.EstatusNomina>(dgvNominas.CurrentRow.Cells[5].Value.ToString());
                nomina = nominaModelo.nominaPorId(long.Parse(dgvNominas.CurrentRow.Cells[0].Value.ToString()));
                txtSemana.Text = dgvNominas.CurrentRow.Cells[1].Value.ToString();
                // Pointing txtSemana at this period's week makes later reloads preselect that week
                // in the combo.
                txtSemana.Tag = nomina.identificador.ToString();
                switch (estatus)
                {
                    case Common.ValueObjects.EstatusNomina.SIN_PROCESAR:
                    case Common.ValueObjects.EstatusNomina.PROCESADO:
                        btnProcesar.Enabled = true;
                        btnCerrar.Enabled = true;
                        btnCancelar.Enabled = true;
                        btnGuardar.Enabled = false;
                        btnMigrarMovimientos.Enabled = false;
                        btnTerminar.Enabled = false;
                        break;
                    // Closed and Migrado periods unlock only their next step. Every other status
                    // leaves all action buttons disabled.
                    default:
                        btnProcesar.Enabled = false;
                        btnCerrar.Enabled = false;
                        btnCancelar.Enabled = false;
                        btnGuardar.Enabled = false;
                        btnMigrarMovimientos.Enabled = estatus == Common.ValueObjects.EstatusNomina.CERRADO;
                        btnTerminar.Enabled = estatus == Common.ValueObjects.EstatusNomina.MIGRADO;
                        break;
                }
            }
        }

        private void dtFechaInicio_ValueChanged(object sender, EventArgs e)
        {
            calcularSemana();
        }

        /// <summary>
        /// Computes the week number of the start date with the current culture's calendar, where
        /// week 1 holds January 1 and weeks start on Sunday. For example, with 10 Jan 2024 (1 Jan
        /// was a Monday), week 1 runs from 1 to 6 Jan and week 2 from 7 to 13 Jan. That gives
        /// "Semana 2" and the Tag "202402".
        /// </summary>
        private void calcularSemana()
        {
            DateTime dtFecha = dtFechaInicio.Value;
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
            int iSemana = ci.Calendar.GetWeekOfYear(dtFecha, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
            txtSemana.Text = String.Format("Semana {0}", iSemana);
            txtSemana.Tag = dtFecha.ToString("yyyy") + iSemana.ToString("00");
        }

        /// <summary>
        /// Changing the branch only hides the status message. The grid is reloaded later by Refresh
        /// or after a save.
        /// </summary>
        private void cboSucursal_SelectedValueChanged(object sender, EventArgs e)
        {
            Common.Cache.Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
        }        

        /// <summary>
        /// KeyPreview is on, so any keystroke in the form reaches this handler and hides the
        /// message.
        /// </summary>
        private void frmRegistrarNomina_KeyDown(object sender, KeyEventArgs e)
        {
            Common.Cache.Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
        }

        private void btnMigrarMovimientos_Click(object sender, EventArgs e)
        {
            Common.Cache.Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            procesar(Common.ValueObjects.EstatusNomina.PROCESO_MIGRADO, "Migrar");
        }

        private void btnDescargarMovimientos_Click(object sender, EventArgs e)
        {
            if (cboSemana.SelectedValue == null)
            {
                Common.Cache.Mensajes.alert("Favor de seleccionar la Semana a descargar.", this.Text);
                return;
            }                
            Cursor.Current = Cursors.WaitCursor;
            descargarMovimientos();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Downloads the movements of the selected week for the user's branch. No entity is passed;
        /// the week identifier from the combo selects what is fetched.
        /// </summary>
        private void descargarMovimientos()
        {
            bool resultado = nominaModelo.migrarDescargarMovimientosNomina(null, Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal, Common.ValueObjects.ModoMovimiento.DESCARGA_CENTRAL, int.Parse(cboSemana.SelectedValue.ToString()));
            if (resultado)
            {
                limpiar();
                // true keeps the week the user downloaded selected instead of jumping back to the
                // current week.
                cargarNominas(true);
            }
            else
            {
                Common.Cache.Mensajes.alert("Ocurrió un error al descargar la información.", this.Text);
            }
        }

        private void btnTerminar_Click(object sender, EventArgs e)
        {
            Common.Cache.Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            procesar(Common.ValueObjects.EstatusNomina.TERMINADO, "Terminar");
        }

        private void cboSemana_SelectedValueChanged(object sender, EventArgs e)
        {
            // This skips the programmatic changes made while cargarNominas rebinds the combo.
            if (buscando) { return; }

            filtrarSemanas();
        }

        /// <summary>
        /// Shows only the rows whose identificador equals the selected week. When nothing is
        /// selected, the grid keeps whatever it was bound to.
        /// </summary>
        private void filtrarSemanas()
        {
            if (cboSemana.SelectedValue != null)
            {
                dgvNominas.DataSource = listadoNominas.Where(x => x.identificador.Equals(int.Parse(cboSemana.SelectedValue.ToString()))).ToList();
            }
        }
    }
}
