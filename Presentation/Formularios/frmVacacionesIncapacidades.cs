/*
 * Captures vacation and incapacity records for employees and moves them through their statuses. On
 * load the combos are filled and the grid lists records for the current branch with employee id 0.
 * Picking an employee (button or F1) or double-clicking a grid row fills the shared fields
 * empleado and vacacionesIncapacidad and the input controls. The Guardar, Aprobar, Cancelar and
 * Reincorporar buttons all call guardar with a target status, which validates, asks for
 * confirmation, copies the controls into the record, saves it and reloads the grid. vieneDeCero
 * decides whether that reload filters by the employee or goes back to id 0.
 */
namespace Presentation.Formularios
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Common.Utils;
    using Common.Entities;
    using Domain.Models;
    using System.Collections.Generic;
    using Common.Cache;
    using Common.ValueObjects;
    using Common.Objetos;
    using System.Data;
    using System.Drawing;

    public partial class frmVacacionesIncapacidades : Form
    {
        private EmpleadoModelo empleadoModelo = new EmpleadoModelo();
        private NominaModelo nominaModelo = new NominaModelo();
        private List<ConceptoNomina> conceptoNominas = new List<ConceptoNomina>();
        /// <summary>
        /// Employee the form is working on. It is set by buscarEmpleado or by a grid double-click.
        /// When it is null, a CAPTURADO save is rejected in validaciones.
        /// </summary>
        private Empleado empleado = null;
        private Nomina nomina = null;
        private ProcesoDiasPeriodoNomina procesoDiasPeriodoNomina = null;
        /// <summary>
        /// Record being edited. When it is null, guardar creates a new record and stamps its
        /// creation user and date.
        /// </summary>
        private VacacionesIncapacidad vacacionesIncapacidad = null;
        private List<MovimientoNomina> movimientosNominaEmpleado = null;
        private VacacionesIncapacidadModelo vacacionesIncapacidadModelo = new VacacionesIncapacidadModelo();
        /// <summary>
        /// Only used as the out target of the TryParse in txtMonto_Leave.
        /// </summary>
        private double validacionNumerica;
        /// <summary>
        /// Set to true when a record is opened from the grid and to false when an employee is
        /// picked through the selector. After a save or refresh, true sends the grid back to the id
        /// 0 listing instead of this employee's records.
        /// </summary>
        private bool vieneDeCero = false;

        public frmVacacionesIncapacidades()
        {
            InitializeComponent();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// The combos are bound before the first search so that cboConcepto and the enum combos
        /// already have items. Employee id 0 is the same value that Nuevo and refresh pass when no
        /// employee is in play.
        /// </summary>
        private void frmCalcularNomina_Load(object sender, EventArgs e)
        {
            cargarCombos();
            buscarVacaciones(0, UsuarioLoginCache.sucursalActual.idSucursal);
            agregarTips();
        }

        private void agregarTips()
        {
            var toolTip = new ToolTip();
            toolTip.SetToolTip(btnRefrescar, "Refrescar información");
        }

        private void cargarCombos()
        {
            // Binding the enum arrays makes SelectedItem and SelectedValue hold enum values. The
            // casts in guardar and cboEstatus_SelectedValueChanged rely on that.
            cboModo.DataSource = Enum.GetValues(typeof(ModoVacacionesIncapacidad));
            cboEstatus.DataSource = Enum.GetValues(typeof(EstatusVacacionesIncapacidades));
            var lista = nominaModelo.listaConceptosVacaciones();
            // DisplayMember and ValueMember are set before DataSource, so SelectedValue is the
            // concept code from the first bound item. Binding also raises SelectedValueChanged,
            // which runs cboConcepto_SelectedValueChanged.
            cboConcepto.DisplayMember = "descripcion";
            cboConcepto.ValueMember = "codigoConcepto";
            cboConcepto.DataSource = lista;
        }

        private void btnSeleccionarEmpleado_Click(object sender, EventArgs e)
        {
            seleccionarEmpleado();
        }

        private void seleccionarEmpleado()
        {
            var frm = new frmEmpleados();
            // An empty or blank string means nothing was chosen. Any other value goes through
            // long.Parse, so it must be numeric.
            var id = frm.seleccionarEmpleado(true, this);
            if (id.Trim().Length > 0)
            {
                // Clearing the flag keeps the grid filtered to this employee after the next save.
                vieneDeCero = false;
                buscarEmpleado(long.Parse(id), true);
            }
        }

        private void buscarEmpleado(long idEmpleado, bool buscarPrestamos = true)
        {
            // If the lookup fails, a message is shown and empleado stays null, so later saves fail
            // validation.
            empleado = empleadoModelo.empleadoPorId(idEmpleado);
            if (empleado == null)
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se ha seleccionado ningun empleado", Color.DarkRed);
                return;
            }
            txtCodigoInterno.Text = empleado.codigo;
            txtEmpleado.Text = empleado.persona.nombre + " " + empleado.persona.apellidoPaterno + " " + empleado.persona.apellidoMaterno;
            txtCodigoInterno.Focus();

            // The grid double-click passes false so the grid it came from is not rebound. This
            // call filters by the employee's own branch, while the other searches use the branch
            // of the logged-in session.
            if (buscarPrestamos) { buscarVacaciones(empleado.idEmpleado, empleado.sucursal.idSucursal); }
        }

        private void buscarVacaciones(long idEmpleado, long idSucursal)
        {
            // With AutoGenerateColumns off, only the designer columns appear, and each one binds
            // through its DataPropertyName.
            dgvRegistros.AutoGenerateColumns = false;
            var movimentos = vacacionesIncapacidadModelo.listadoVacacionesIncapacidad(idEmpleado, idSucursal, DateTime.Now, false, null);
            dgvRegistros.DataSource = movimentos;
        }

        private void frmCalcularNomina_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview on the form routes every key here first, so any keystroke hides the
            // status banner.
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            switch (e.KeyData)
            {
                case Keys.F1:
                    seleccionarEmpleado();
                    break;
            }
        }

        

        #region "Procedimientos para el pernoel de Grabaciones"

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {

        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
        }

        private void btnGuardar_Click_1(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            guardar(EstatusVacacionesIncapacidades.CAPTURADO);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Every status change goes through here. The confirmation text depends on the target
        /// status and on whether a record is already loaded.
        /// </summary>
        private void guardar(EstatusVacacionesIncapacidades estatusPrestamo)
        {
            if (!validaciones(estatusPrestamo)) { return; }

            var mensaje = "";

            if (estatusPrestamo == EstatusVacacionesIncapacidades.CAPTURADO)
            {
                mensaje = "¿Confirma que desea actualizar la información del empleado?.";
                // A brand-new capture clears the message, so no confirmation is asked. Re-saving
                // an existing CAPTURADO record does ask.
                if (vacacionesIncapacidad == null)
                {
                    vacacionesIncapacidad = new VacacionesIncapacidad();
                    vacacionesIncapacidad.usuarioCreacion = UsuarioLoginCache.username;
                    vacacionesIncapacidad.fechaCreacion = DateTime.Now;
                    mensaje = "";
                }
            }
            else
            {
                if (vacacionesIncapacidad != null)
                {
                    mensaje = string.Format("¿Confirma que desea cambiar el estatus del empleado de {0} a {1}?.", vacacionesIncapacidad.estatus.ToString(), estatusPrestamo.ToString());
                }

                if(estatusPrestamo == EstatusVacacionesIncapacidades.REINCORPORADO)
                {
                    mensaje += "\n\nFecha de reincorporación " + dtFechaReincorporacion.Text;
                }
            }

            if (mensaje.Trim().Length > 0)
            {
                if (MessageBox.Show(mensaje, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
            }

            // All control values are copied on every save, including approve, cancel and
            // reincorporate. Edits made in the controls before pressing those buttons are saved as
            // well, and fechaReincorporacion takes the picker value even while the picker is
            // hidden.
            vacacionesIncapacidad.usuarioModificacion = UsuarioLoginCache.username;
            vacacionesIncapacidad.fechaModificacion = DateTime.Now;

            vacacionesIncapacidad.empleado = empleado;
            vacacionesIncapacidad.codigoConcepto = cboConcepto.SelectedValue.ToString();
            vacacionesIncapacidad.fechaSolicitud = dtFechaSolicitud.Value;
            vacacionesIncapacidad.fechaPago = dtFechaPago.Value;
            vacacionesIncapacidad.fechaInicio = dtFechaInicio.Value;
            vacacionesIncapacidad.fechaFin = dtFechaFin.Value;
            // txtMonto_Leave keeps this text parseable: invalid input becomes "0.00" and valid
            // input is re-rendered in "N" format, which double.Parse's default style reads back
            // under the same culture.
            vacacionesIncapacidad.monto = double.Parse(txtMonto.Text.Trim());
            vacacionesIncapacidad.modo = (ModoVacacionesIncapacidad)cboModo.SelectedItem;
            vacacionesIncapacidad.sucursal = empleado.sucursal;
            vacacionesIncapacidad.autoriza = txtAutoriza.Text.Trim().ToUpper();
            vacacionesIncapacidad.comentarios = txtComentarios.Text.Trim().ToUpper();
            vacacionesIncapacidad.estatus = estatusPrestamo;
            vacacionesIncapacidad.fechaReincorporacion = dtFechaReincorporacion.Value;

            var id = vacacionesIncapacidadModelo.guardar(vacacionesIncapacidad);
            // An id above zero is treated as a successful save.
            if (id > 0)
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Movimiento guardado correctamente.", Color.MediumSeaGreen);

                if (vacacionesIncapacidad.estatus == EstatusVacacionesIncapacidades.REINCORPORADO)
                {
                    btnReincorporar.Enabled = false;
                }

                // The employee is kept here so the grid can be reloaded for it below.
                limpiar(false);

                var id2 = empleado.idEmpleado;

                // A record opened from the grid drops the employee, and the grid returns to the id
                // 0 listing it was opened from.
                if (vieneDeCero)
                {
                    id2 = 0;
                    empleado = null;
                }

                vieneDeCero = false;
                buscarVacaciones(id2, UsuarioLoginCache.sucursalActual.idSucursal);
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Ocurrió un error al guardar el movimiento.", Color.DarkRed);
            }
        }

        /// <summary>
        /// Collects every problem into one list and shows it once, so the user sees all missing
        /// items together instead of one at a time.
        /// </summary>
        private bool validaciones(EstatusVacacionesIncapacidades estatusPrestamo)
        {
            bool result = true;
            var mensaje = new System.Text.StringBuilder();
            // This is the day difference from start to end, rounded, and the pickers keep the time
            // of day. For example, start day 1 at 10:00 and end day 2 at 08:00 gives 0.92, which
            // rounds to 1 and passes. Start and end on the same day give 0 and are rejected.
            var dateFin = Math.Round((dtFechaFin.Value - dtFechaInicio.Value).TotalDays, 0);

            if (estatusPrestamo == EstatusVacacionesIncapacidades.CAPTURADO)
            {
                if (empleado == null)
                {
                    mensaje.Append("==>Un empleado.\n");
                }
                else
                {
                    // "000" is the code that limpiar selects to reset the combo, so keeping it
                    // counts as no concept chosen.
                    if (cboConcepto.SelectedValue.ToString().Equals("000"))
                        mensaje.Append("==>Un concepto válido.\n");

                    // Looks up the payroll period that contains the start date. When no period is
                    // found, this check passes.
                    var periodoNomina = nominaModelo.nominaPorFecha(dtFechaInicio.Value, UsuarioLoginCache.sucursalActual.idSucursal);
                    if (periodoNomina != null)
                    {
                        if (periodoNomina.estatus == EstatusNomina.AUTORIZADA || periodoNomina.estatus == EstatusNomina.CERRADA)
                        {
                            mensaje.Append(string.Format("==>La nómina inicial tiene estatus {0}.\n", periodoNomina.estatus));
                        }
                    }                    
                }
            }
            
            // The employee status check and the overlap check run only for new or re-saved
            // captures, not for status transitions.
            if (empleado != null && estatusPrestamo == EstatusVacacionesIncapacidades.CAPTURADO)
            {
                if (empleado.estatus == EstatusEmpleado.BAJA || empleado.estatus == EstatusEmpleado.INACTIVO)
                {
                    mensaje.Append(string.Format("==>El empleado tiene estatus {0}.\n", empleado.estatus));
                }

                var movimientos = vacacionesIncapacidadModelo.listadoVacacionesIncapacidad(empleado.idEmpleado, UsuarioLoginCache.sucursalActual.idSucursal, dtFechaInicio.Value, true, null);
                if (movimientos != null && movimientos.Count() > 0)
                {
                    var idMovimiento = vacacionesIncapacidad == null ? 0 : vacacionesIncapacidad.idVacacionesIncapacidad;
                    // Counts records still in process (AUTORIZADO, CAPTURADO, CONFIRMADO) that the
                    // query returns for the start date.
                    var count = movimientos.Where(x => x.estatus == EstatusVacacionesIncapacidades.AUTORIZADO || x.estatus == EstatusVacacionesIncapacidades.CAPTURADO || x.estatus == EstatusVacacionesIncapacidades.CONFIRMADO).Count();
                    // When an existing record is being edited, it is excluded so that it does not
                    // conflict with itself. For example, if record 42 is the only CAPTURADO
                    // result, the count becomes 0.
                    if (idMovimiento > 0)
                    {
                        count = movimientos.Where(x => (x.estatus == EstatusVacacionesIncapacidades.AUTORIZADO || x.estatus == EstatusVacacionesIncapacidades.CAPTURADO || x.estatus == EstatusVacacionesIncapacidades.CONFIRMADO) && x.idVacacionesIncapacidad != idMovimiento).Count();
                    }

                    if (count > 0)
                    {
                        mensaje.Append(string.Format("==>Existen {0} solicitudes en proceso que interfieren con la fecha de inicio {1}.\n", count, dtFechaInicio.Value.ToShortDateString()));
                    }
                }
            }
            
            // This check and the two after it apply to every target status, including approve,
            // cancel and reincorporate.
            if (dateFin < 1)
            {
                mensaje.Append("==>La fecha final debe ser mayor a la fecha inicial.\n");
            }

            if (txtAutoriza.Text.Trim().Length == 0)
                mensaje.Append("==>Quien autoriza.\n");

            if (txtComentarios.Text.Trim().Length == 0)
                mensaje.Append("==>Unos comentarios.\n");

            if (mensaje.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de validar/especificar lo siguiente:\n\n" + mensaje.ToString(), this.Text);
                result = false;
            }
            return result;
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            // Unlike refresh, Nuevo also clears the employee, so the grid goes back to the id 0
            // listing.
            limpiar(true);
            buscarVacaciones(0, UsuarioLoginCache.sucursalActual.idSucursal);
        }

        /// <summary>
        /// limpiarEmpleado false keeps empleado, its text boxes and the grid binding. Everything
        /// tied to the current record is reset either way.
        /// </summary>
        private void limpiar(bool limpiarEmpleado)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);

            if (limpiarEmpleado)
            {
                empleado = null;
                dgvRegistros.DataSource = null;
                txtCodigoInterno.Text = "";
                txtEmpleado.Text = "";
            }
            // Selecting "000" also raises the concept handler, which resets the amount and the
            // mode. Both are set again explicitly below.
            cboConcepto.SelectedValue = "000";
            vacacionesIncapacidad = null;
            btnGuardar.Enabled = true;
            btnAprovarPrestamo.Enabled = false;
            btnCancelarPrestamo.Enabled = false;
            txtMonto.Text = "0.00";
            dtFechaSolicitud.Value = DateTime.Now;
            dtFechaInicio.Value = DateTime.Now;
            dtFechaFin.Value = DateTime.Now;
            cboModo.SelectedItem = ModoVacacionesIncapacidad.ESPECIFICO;
            txtAutoriza.Text = "";
            txtComentarios.Text = "";
            // This raises cboEstatus_SelectedValueChanged, which hides the reincorporation
            // controls for CAPTURADO. Those controls are then forced hidden and disabled
            // explicitly as well.
            cboEstatus.SelectedItem = EstatusVacacionesIncapacidades.CAPTURADO;
            lblFechaReincorporacion.Visible = false;
            dtFechaReincorporacion.Visible = false;
            cboEstatus.Enabled = false;
            btnReincorporar.Enabled = false;
        }

        private void txtMonto_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        private void txtMonto_Leave(object sender, EventArgs e)
        {
            // Invalid text is replaced rather than rejected, so leaving the field never blocks the
            // user. For example, "abc" becomes "0.00", and "1234.5" becomes "1,234.50" under en-US
            // formatting.
            if (!double.TryParse(txtMonto.Text.Trim(), out validacionNumerica))
            {
                txtMonto.Text = "0.00";
                return;
            }
            txtMonto.Text = double.Parse(txtMonto.Text).ToString("N");
        }


        #endregion

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            long idEmp = 0;
            // The id is read before limpiar runs. limpiar(false) keeps the employee anyway, and
            // vieneDeCero is left as it is here.
            if(empleado != null) { idEmp = empleado.idEmpleado; }
            limpiar(false);
            if (vieneDeCero) { idEmp = 0; }
            buscarVacaciones(idEmp, UsuarioLoginCache.sucursalActual.idSucursal);
        }

        private void chkUsuarioCreacion_CheckedChanged(object sender, EventArgs e)
        {
            // All eight column checkboxes share this handler. Each one's Tag holds the Name of the
            // grid column it controls.
            CheckBox c = (CheckBox)sender;
            if (c != null)
            {
                mostrarOcultarColumna(c);
            }
        }

        private void mostrarOcultarColumna(CheckBox control)
        {
            // A Tag that matches no column name is ignored.
            if (dgvRegistros.Columns.Contains(control.Tag.ToString()))
            {
                dgvRegistros.Columns[control.Tag.ToString()].Visible = control.Checked;
            }
        }

        private void dgvRegistros_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvRegistros.CurrentRow != null)
            {
                cboEstatus.Enabled = false;
                empleado = null;
                // Cells[0] is the hidden colIdVacacionesIncapacidad column, so that column must
                // stay first in the grid.
                vacacionesIncapacidad = vacacionesIncapacidadModelo.vacacionesIncapacidadPorId(long.Parse(dgvRegistros.CurrentRow.Cells[0].Value.ToString()));

                if (vacacionesIncapacidad != null)
                {
                    if (empleado == null)
                    {
                        empleado = vacacionesIncapacidad.empleado;
                        // Records opened from the grid set the flag so that the save or refresh
                        // that follows returns to the unfiltered listing.
                        vieneDeCero = true;
                        // Passing false reloads the employee's details without rebinding the grid
                        // being browsed.
                        buscarEmpleado(vacacionesIncapacidad.empleado.idEmpleado, false);
                    }

                    dtFechaSolicitud.Value = (DateTime)vacacionesIncapacidad.fechaSolicitud;
                    dtFechaPago.Value = (DateTime)vacacionesIncapacidad.fechaPago;
                    // The concept's change handler resets the amount, so the amount follows it.
                    cboConcepto.SelectedValue = vacacionesIncapacidad.codigoConcepto;
                    txtMonto.Text = vacacionesIncapacidad.monto.ToString("N");

                    cboModo.SelectedItem = vacacionesIncapacidad.modo;
                    txtAutoriza.Text = vacacionesIncapacidad.autoriza;
                    txtComentarios.Text = vacacionesIncapacidad.comentarios;
                    // This raises the status handler, which shows the reincorporation picker only
                    // for REINCORPORADO. cambiarEstatus then sets the buttons for the loaded
                    // status.
                    cboEstatus.SelectedItem = vacacionesIncapacidad.estatus;
                    cambiarEstatus(vacacionesIncapacidad.estatus);
                    // The start and end dates are set after cambiarEstatus, whose date check reads
                    // the record's own dates rather than these pickers.
                    dtFechaInicio.Value = (DateTime)vacacionesIncapacidad.fechaInicio;
                    dtFechaFin.Value = (DateTime)vacacionesIncapacidad.fechaFin;
                    
                }
                else
                {
                    Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se pudo cargar el registro.", Color.DarkRed);
                }
            }
        }

        /// <summary>
        /// Disables every action, then re-enables by status. CAPTURADO gets save, approve and
        /// cancel. AUTORIZADO and CONFIRMADO get cancel only. Any other status leaves every action
        /// off.
        /// </summary>
        private void cambiarEstatus(EstatusVacacionesIncapacidades estatus)
        {
            btnGuardar.Enabled = false;
            btnAprovarPrestamo.Enabled = false;
            btnCancelarPrestamo.Enabled = false;
            lblFechaReincorporacion.Visible = false;
            dtFechaReincorporacion.Visible = false;
            btnReincorporar.Enabled = false;

            switch (estatus)
            {
                case EstatusVacacionesIncapacidades.CAPTURADO:
                    btnGuardar.Enabled = true;
                    btnAprovarPrestamo.Enabled = true;
                    btnCancelarPrestamo.Enabled = true;
                    break;
                case EstatusVacacionesIncapacidades.AUTORIZADO:
                case EstatusVacacionesIncapacidades.CONFIRMADO:
                    btnCancelarPrestamo.Enabled = true;
                    // The status combo is unlocked only for a CONFIRMADO record in ESPECIFICO mode
                    // whose date range contains now, as judged by Utils.isBetweenDate. Choosing
                    // REINCORPORADO there then enables btnReincorporar through the status handler.
                    if (vacacionesIncapacidad.estatus == EstatusVacacionesIncapacidades.CONFIRMADO && vacacionesIncapacidad.modo == ModoVacacionesIncapacidad.ESPECIFICO)
                    {
                        if(Utils.isBetweenDate(DateTime.Now, vacacionesIncapacidad.fechaInicio, vacacionesIncapacidad.fechaFin))
                        {
                            cboEstatus.Enabled = true;
                        }
                    }
                    break;
            }
        }

        private void btnAprovarPrestamo_Click(object sender, EventArgs e)
        {
            guardar(EstatusVacacionesIncapacidades.AUTORIZADO);
        }

        private void btnCancelarPrestamo_Click(object sender, EventArgs e)
        {
            guardar(EstatusVacacionesIncapacidades.CANCELADO);
        }

        private void txtMontoDescuento_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        private ProcesoDiasPeriodoNomina cargarPeriodoNomina()
        {
            // Sets the start and end pickers to the period around today, using the back and
            // forward day offsets returned by Utils.periodoNominaCalcular.
            var datosPeriodo = Utils.periodoNominaCalcular(DateTime.Now);
            dtFechaInicio.Value = datosPeriodo.fecha.AddDays(datosPeriodo.atras);
            dtFechaFin.Value = datosPeriodo.fecha.AddDays(datosPeriodo.adelante);
            return datosPeriodo;
        }

        private void cboConcepto_SelectedValueChanged(object sender, EventArgs e)
        {
            // Any concept change resets the amount, locks the mode and forces ESPECIFICO. That is
            // why the grid double-click sets the amount after the concept.
            txtMonto.Text = "0.00";
            cboModo.Enabled = false;
            cboModo.SelectedItem = ModoVacacionesIncapacidad.ESPECIFICO;

            if (cboConcepto.SelectedValue != null)
            {
                var codigoConepto = cboConcepto.SelectedValue.ToString();
                // Only concept "015" lets the user pick a mode.
                if (codigoConepto.Equals("015"))
                {
                    cboModo.Enabled = true;
                }
            }
        }

        private void cboEstatus_SelectedValueChanged(object sender, EventArgs e)
        {
            lblFechaReincorporacion.Visible = false;
            dtFechaReincorporacion.Visible = false;
            btnReincorporar.Enabled = false;
            // SelectedValue is null while the combo has no items. Otherwise it is an enum value
            // because the combo is bound to the enum array.
            if (cboEstatus.SelectedValue != null)
            {
                if ((EstatusVacacionesIncapacidades)cboEstatus.SelectedValue == EstatusVacacionesIncapacidades.REINCORPORADO)
                {
                    lblFechaReincorporacion.Visible = true;
                    dtFechaReincorporacion.Visible = true;
                    btnReincorporar.Enabled = true;
                }
            }
        }

        private void btnReincorporar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Validation for this transition skips the employee and overlap checks but still
            // requires valid dates, an authorizer and comments.
            guardar(EstatusVacacionesIncapacidades.REINCORPORADO);
            Cursor.Current = Cursors.Default;
        }
    }
}
