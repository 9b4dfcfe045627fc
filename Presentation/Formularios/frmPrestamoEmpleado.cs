/*
 * Manages employee loans: the user picks an employee or opens a loan from the grid, fills in
 * amount, term in weeks, dates, deduction and approver, and saves it together with a freshly
 * generated weekly payment schedule. Control moves through the form's event handlers. Changing the
 * loan date, term, deduction type or the current-payroll checkbox recalculates the collection
 * dates and the per-week deduction. Saving goes through guardar, which validates, confirms, copies
 * the form into the shared prestamo field and calls PrestamoModelo. The fields empleado, prestamo
 * and vieneDeCero hold what is being edited, and cambiarEstatus enables the buttons that fit the
 * loaded loan's status.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmPrestamoEmpleado : Form
    {
        /// <summary>
        /// Only used as the out target of TryParse in the Leave handlers; its value is never read.
        /// </summary>
        private double validacionNumerica;
        private EmpleadoModelo empleadoModelo = new EmpleadoModelo();
        private NominaModelo nominaModelo = new NominaModelo();
        private List<ConceptoNomina> conceptoNominas = new List<ConceptoNomina>();
        private Empleado empleado = null;
        private Nomina nomina = null;
        /// <summary>
        /// Last payroll period computed by calcularInicioFin, from the loan date or, with the
        /// current-payroll box checked, from today.
        /// </summary>
        private Common.Objetos.ProcesoDiasPeriodoNomina procesoDiasPeriodoNomina = null;
        /// <summary>
        /// Loan being edited; null means a new loan, which changes validation, confirmation and
        /// whether date recalculation runs.
        /// </summary>
        private Prestamo prestamo = null;
        private List<MovimientoNomina> movimientosNominaEmpleado = null;
        private PrestamoModelo prestamoModelo = new PrestamoModelo();
        /// <summary>
        /// Set when a loan was opened by double-clicking the grid rather than by choosing an
        /// employee; after saving or refreshing, the grid is reloaded with employee id 0 instead of
        /// the loaded loan's employee.
        /// </summary>
        private bool vieneDeCero = false;

        public frmPrestamoEmpleado()
        {
            InitializeComponent();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
        }

        private void frmCalcularNomina_Load(object sender, EventArgs e)
        {
            // Combos must be filled first: calcularInicioFin casts cboPeriodo.SelectedItem, which
            // needs a data source, and setting the data sources already raises the
            // SelectedIndexChanged handlers.
            cargarCombos();
            calcularInicioFin();

            // Initial listing uses employee id 0 and the logged-in user's current branch, the same
            // call Nuevo makes.
            buscarPrestamos(0, UsuarioLoginCache.sucursalActual.idSucursal);
            agregarTips();
        }

        private void agregarTips()
        {
            ToolTip t = new ToolTip();
            t.SetToolTip(btnRefrescar, "Refrescar información");
        }

        private void cargarCombos()
        {
            // Each combo lists enum values; for the term, the enum's underlying integer is used
            // elsewhere as the number of weeks.
            cboPeriodo.DataSource = Enum.GetValues(typeof(PeriodoSemanas)).OfType<PeriodoSemanas>().Distinct().ToList();
            // The deduction type list is filtered to PORCENTAJE only, so calcularMontoDescuento
            // always keeps the deduction field read-only and computed.
            cboTipoDescuento.DataSource = Enum.GetValues(typeof(TipoDescuentoPrestamo)).OfType<TipoDescuentoPrestamo>().Where(x => x == TipoDescuentoPrestamo.PORCENTAJE).ToList();
            cboEstatus.DataSource = Enum.GetValues(typeof(EstatusPrestamo)).OfType<EstatusPrestamo>().Distinct().ToList();
        }

        private void btnSeleccionarEmpleado_Click(object sender, EventArgs e)
        {
            seleccionarEmpleado();
        }

        private void seleccionarEmpleado()
        {
            frmEmpleados frm = new frmEmpleados();
            // The selection dialog returns the chosen employee id as text; an empty or blank
            // string means nothing was chosen and the form is left unchanged.
            var idEmpleado = frm.seleccionarEmpleado(true, this);

            if (idEmpleado.Trim().Length > 0)
            {
                // Choosing an employee explicitly means later reloads stay on that employee's
                // loans.
                vieneDeCero = false;
                buscarEmpleado(long.Parse(idEmpleado));
            }
        }

        /// <summary>
        /// Loads the employee into the header boxes; the default reloads the grid with that
        /// employee's loans in the employee's own branch, while the grid double-click passes false
        /// so the list it came from stays in place.
        /// </summary>
        private void buscarEmpleado(long idEmpleado, bool buscarPrestamos = true)
        {
            empleado = empleadoModelo.empleadoPorId(idEmpleado);

            if (empleado == null)
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se ha seleccionado ningun empleado", Color.DarkRed);
            }
            else
            {
                txtCodigoInterno.Text = empleado.codigo;
                txtEmpleado.Text = empleado.persona.nombre + " " + empleado.persona.apellidoPaterno + " " + empleado.persona.apellidoMaterno;
                txtCodigoInterno.Focus();

                if (buscarPrestamos)
                {
                    this.buscarPrestamos(empleado.idEmpleado, empleado.sucursal.idSucursal);
                }
            }
        }

        private void buscarPrestamos(long idEmpleado, long idSucursal)
        {
            // Columns are defined in the designer with DataPropertyName bindings, so
            // auto-generation is turned off to avoid duplicates.
            dgvRegistros.AutoGenerateColumns = false;
            var data = prestamoModelo.listadoPrestamos(idEmpleado, idSucursal, null, true);
            dgvRegistros.DataSource = data;
        }

        private void frmCalcularNomina_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so any key pressed anywhere in the form hides the status bar
            // message before F1 is checked.
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);

            if (e.KeyData == Keys.F1)
            {
                seleccionarEmpleado();
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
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
            // Guardar always saves with ACTIVO status; the approve and cancel buttons go through
            // the same method with other statuses.
            guardar(EstatusPrestamo.ACTIVO);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Validates, asks for confirmation when needed, copies every form field into prestamo,
        /// regenerates the payment schedule and persists it, then clears the loan fields and
        /// reloads the grid on success.
        /// </summary>
        private void guardar(EstatusPrestamo estatusPrestamo)
        {
            if (!validaciones(estatusPrestamo))
            {
                return;
            }

            var confirmar = "";

            // ACTIVO on an existing loan asks before overwriting; a brand-new loan gets creation
            // audit fields and no confirmation because confirmar is reset to empty.
            if (estatusPrestamo == EstatusPrestamo.ACTIVO)
            {
                confirmar = "¿Confirma que desea actualizar la información del préstamo?.";

                if (prestamo == null)
                {
                    prestamo = new Prestamo();
                    prestamo.usuarioCreacion = UsuarioLoginCache.username;
                    prestamo.fechaCreacion = DateTime.Now;
                    confirmar = "";
                }
            }
            else
            {
                // Status changes are only confirmed for a loaded loan; approve and cancel are
                // enabled only by cambiarEstatus, which runs after a loan is loaded from the grid.
                if (prestamo != null)
                {
                    confirmar = string.Format("¿Confirma que desea cambiar el estatus del préstamo de {0} a {1}?.", cboEstatus.Text, estatusPrestamo);
                }
            }

            if (confirmar.Trim().Length > 0)
            {
                var result = MessageBox.Show(confirmar, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                if (result == DialogResult.No)
                {
                    return;
                }
            }

            prestamo.usuarioModificacion = Common.Cache.UsuarioLoginCache.username;
            prestamo.fechaModificacion = DateTime.Now;
            prestamo.empleado = empleado;
            prestamo.fechaPrestamo = dtFechaPrestamo.Value;
            prestamo.fechaInicio = dtFechaInicio.Value;
            prestamo.fechaFin = dtFechaFin.Value;
            // The amount boxes hold "N"-formatted text such as "1,000.00"; double.Parse accepts
            // the group separators of the current culture.
            prestamo.monto = double.Parse(txtMontoPrestamo.Text.Trim());
            prestamo.montoDescuento = double.Parse(txtMontoDescuento.Text.Trim());
            prestamo.tipoDescuento = (TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem;
            prestamo.periodoSemanas = (PeriodoSemanas)cboPeriodo.SelectedItem;
            prestamo.sucursal = empleado.sucursal;
            prestamo.autoriza = txtAutoriza.Text.Trim().ToUpper();
            prestamo.comentarios = txtComentarios.Text.Trim().ToUpper();
            prestamo.estatus = estatusPrestamo;
            // The schedule is rebuilt from the current form values on every save, including
            // approve and cancel, so edits to amount, term or start date replace earlier
            // movements.
            prestamo.movimientos = calcularAmortizacion(false);

            var id = prestamoModelo.guardar(prestamo);

            // A positive id from the model is treated as success; zero or a negative value shows
            // the error message and leaves the form as it was.
            if (id > 0)
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Movimiento guardado correctamente.", Color.MediumSeaGreen);
                // Keeps the selected employee but clears the loan, so the next Guardar creates a
                // new loan.
                limpiar(false);

                var idEmpleado = empleado.idEmpleado;

                // When the loan came from the grid, the employee is dropped and the grid goes back
                // to the id 0 listing of the current branch.
                if (vieneDeCero)
                {
                    idEmpleado = 0;
                    empleado = null;
                }

                vieneDeCero = false;
                buscarPrestamos(idEmpleado, UsuarioLoginCache.sucursalActual.idSucursal);
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Ocurrió un error al guardar el movimiento.", Color.DarkRed);
            }
        }

        /// <summary>
        /// Collects every problem into one message and shows it in a single dialog; returns false
        /// if any line was added.
        /// </summary>
        private bool validaciones(EstatusPrestamo estatusPrestamo)
        {
            var result = true;
            var mensaje = new StringBuilder();

            // Employee, open-loan and payroll checks apply only to ACTIVO saves; approve and
            // cancel skip them but still run the field checks below.
            if (estatusPrestamo == EstatusPrestamo.ACTIVO)
            {
                if (empleado == null)
                {
                    mensaje.Append("==>Un empleado.\n");
                }
                else
                {
                    // Only a new loan is blocked when the employee already has loans in PROCESO,
                    // ACTIVO or PENDIENTE; editing a loaded loan skips this count.
                    if (prestamo == null)
                    {
                        var prestamos = prestamoModelo.listadoPrestamos(empleado.idEmpleado, UsuarioLoginCache.sucursalActual.idSucursal, null, false);

                        if (prestamos != null && prestamos.Count() > 0)
                        {
                            var total = prestamos.Where(x => x.estatus == EstatusPrestamo.PROCESO || x.estatus == EstatusPrestamo.ACTIVO || x.estatus == EstatusPrestamo.PENDIENTE).Count();
                            if (total > 0)
                            {
                                mensaje.Append(string.Format("==>Existen {0} solicitudes en proceso.\n", total));
                            }
                        }
                    }

                    // Looks up the payroll that contains the collection start date; if that
                    // payroll is TIMBRADA or CERRADA, the first deduction would fall into a
                    // payroll that can no longer change.
                    var nomina = nominaModelo.nominaPorFecha(dtFechaInicio.Value, UsuarioLoginCache.sucursalActual.idSucursal);

                    if (nomina != null)
                    {
                        if (nomina.estatus == EstatusNomina.TIMBRADA || nomina.estatus == EstatusNomina.CERRADA)
                        {
                            mensaje.Append(string.Format("==>La nómina inicial tiene estatus {0}.\n", nomina.estatus));
                        }
                    }
                }
            }

            // Exact comparison with zero; the Leave handlers normalise unparsable text to "0.00"
            // so this parse sees a number.
            if (double.Parse(txtMontoPrestamo.Text.Trim()) == 0)
            {
                mensaje.Append("==>Un monto de préstamo mayor a cero.\n");
            }

            if ((PeriodoSemanas)cboPeriodo.SelectedItem == PeriodoSemanas.CERO)
            {
                mensaje.Append("==>Un periodo mayor a cero.\n");
            }

            if (double.Parse(txtMontoDescuento.Text.Trim()) == 0)
            {
                mensaje.Append("==>Un monto de descuento mayor a cero.\n");
            }

            if (txtAutoriza.Text.Trim().Length == 0)
            {
                mensaje.Append("==>Quien autoriza.\n");
            }

            if (txtComentarios.Text.Trim().Length == 0)
            {
                mensaje.Append("==>Unos comentarios.\n");
            }

            if (mensaje.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de validar/especificar lo siguiente:\n\n" + mensaje.ToString(), this.Text);
                result = false;
            }

            return result;
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            limpiar(true);
            buscarPrestamos(0, UsuarioLoginCache.sucursalActual.idSucursal);
        }

        /// <summary>
        /// Resets the loan fields to defaults; with limpiarEmpleado false the chosen employee and
        /// grid are kept so another loan can be entered for them.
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

            // prestamo is cleared before the controls are reset, because the date, term and
            // checkbox handlers raised by the assignments below only recalculate dates when
            // prestamo is null.
            prestamo = null;
            btnGuardar.Enabled = true;
            btnAprovarPrestamo.Enabled = false;
            btnCancelarPrestamo.Enabled = false;
            btnAmortizacion.Enabled = false;
            txtMontoPrestamo.Text = "0.00";
            dtFechaPrestamo.Value = DateTime.Now;
            dtFechaInicio.Value = DateTime.Now;
            dtFechaFin.Value = DateTime.Now;
            cboTipoDescuento.SelectedItem = TipoDescuentoPrestamo.PORCENTAJE;
            // Selecting CERO makes cboPeriodo's handler disable the three date pickers until a
            // real term is chosen.
            cboPeriodo.SelectedItem = PeriodoSemanas.CERO;
            txtMontoDescuento.Text = "0.00";
            txtAutoriza.Text = "";
            txtComentarios.Text = "";
            cboEstatus.SelectedItem = EstatusPrestamo.ACTIVO;
            chkNominaActual.Enabled = true;
            chkNominaActual.Checked = false;
        }

        private void txtMonto_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumerosDecimal(sender, e);
        }

        private void txtMonto_Leave(object sender, EventArgs e)
        {
            // Unparsable text falls back to "0.00"; valid text is rewritten in "N" format, so 1500
            // becomes "1,500.00" in a culture that uses a comma for grouping.
            if (!double.TryParse(txtMontoPrestamo.Text.Trim(), out validacionNumerica))
            {
                txtMontoPrestamo.Text = "0.00";
            }
            else
            {
                txtMontoPrestamo.Text = double.Parse(txtMontoPrestamo.Text).ToString("N");
            }

            // The per-week deduction depends on the amount, so it is recalculated whenever the
            // amount field loses focus.
            calcularMontoDescuento();
        }

        private void dgvRegistros_Leave(object sender, EventArgs e)
        {
            dgvRegistros.ClearSelection();
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            long idEmpleado = 0;

            if (empleado != null)
            {
                idEmpleado = empleado.idEmpleado;
            }

            // Clears the loan being edited but keeps the employee, so the listing is reloaded for
            // that employee unless the loan came from the grid.
            limpiar(false);

            if (vieneDeCero)
            {
                idEmpleado = 0;
            }

            buscarPrestamos(idEmpleado, UsuarioLoginCache.sucursalActual.idSucursal);
        }

        /// <summary>
        /// Shared by all six column checkboxes in panelColumnas; each one's Tag holds the Name of
        /// the grid column it toggles.
        /// </summary>
        private void chkUsuarioCreacion_CheckedChanged(object sender, EventArgs e)
        {
            var control = (CheckBox)sender;

            if (control != null)
            {
                mostrarOcultarColumna(control);
            }
        }

        private void mostrarOcultarColumna(CheckBox control)
        {
            // A Tag that names no existing column is ignored instead of throwing.
            if (dgvRegistros.Columns.Contains(control.Tag.ToString()))
            {
                dgvRegistros.Columns[control.Tag.ToString()].Visible = control.Checked;
            }
        }

        private void dgvRegistros_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvRegistros.CurrentRow != null)
            {
                // Clearing empleado first makes the inner check always take the loan's employee,
                // so the header shows the loan's owner and vieneDeCero is set.
                empleado = null;
                // The hidden colIdPrestamo cell carries the loan id; the full loan is reloaded
                // from the model rather than read from the row.
                prestamo = prestamoModelo.prestamoPorId(long.Parse(dgvRegistros.CurrentRow.Cells["colIdPrestamo"].Value.ToString()));

                if (prestamo != null)
                {
                    if (empleado == null)
                    {
                        empleado = prestamo.empleado;
                        vieneDeCero = true;
                        buscarEmpleado(prestamo.empleado.idEmpleado, false);
                    }

                    txtMontoPrestamo.Text = prestamo.monto.ToString("N");
                    dtFechaPrestamo.Value = prestamo.fechaPrestamo;
                    // Order matters: setting the term raises its handler, which recalculates dates
                    // and the deduction, so the stored deduction is written after it and the
                    // stored start and end dates are written last to overwrite the recalculated
                    // ones.
                    cboTipoDescuento.SelectedItem = prestamo.tipoDescuento;
                    cboPeriodo.SelectedItem = prestamo.periodoSemanas;
                    txtMontoDescuento.Text = prestamo.montoDescuento.ToString("N");
                    txtAutoriza.Text = prestamo.autoriza;
                    txtComentarios.Text = prestamo.comentarios;
                    cboEstatus.SelectedItem = prestamo.estatus;
                    cambiarEstatus(prestamo.estatus);
                    chkNominaActual.Enabled = true;
                    chkNominaActual.Checked = false;
                    dtFechaInicio.Value = prestamo.fechaInicio;
                    dtFechaFin.Value = prestamo.fechaFin;
                }
                else
                {
                    Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se pudo cargar el registro.", Color.DarkRed);
                }
            }
        }

        /// <summary>
        /// Schedule viewing is always available for a loaded loan. ACTIVO allows edit, approve and
        /// cancel; PENDIENTE and PROCESO allow only cancel; any other status leaves only the
        /// schedule button.
        /// </summary>
        private void cambiarEstatus(EstatusPrestamo estatus)
        {
            btnGuardar.Enabled = false;
            btnAprovarPrestamo.Enabled = false;
            btnCancelarPrestamo.Enabled = false;
            btnAmortizacion.Enabled = true;

            switch (estatus)
            {
                case EstatusPrestamo.ACTIVO:
                    btnGuardar.Enabled = true;
                    btnAprovarPrestamo.Enabled = true;
                    btnCancelarPrestamo.Enabled = true;
                    break;

                case EstatusPrestamo.PENDIENTE:
                case EstatusPrestamo.PROCESO:
                    btnCancelarPrestamo.Enabled = true;
                    break;
            }
        }

        private void btnAprovarPrestamo_Click(object sender, EventArgs e)
        {
            guardar(EstatusPrestamo.PENDIENTE);
        }

        private void btnCancelarPrestamo_Click(object sender, EventArgs e)
        {
            guardar(EstatusPrestamo.CANCELADO);
        }

        private void txtMontoDescuento_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumerosDecimal(sender, e);
        }

        private void txtMontoDescuento_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtMontoDescuento.Text.Trim(), out validacionNumerica))
            {
                txtMontoDescuento.Text = "0.00";
            }
            else
            {
                txtMontoDescuento.Text = double.Parse(txtMontoDescuento.Text).ToString("N");
            }
        }

        private void cboTipoDescuento_SelectedIndexChanged(object sender, EventArgs e)
        {
            calcularMontoDescuento();
        }

        /// <summary>
        /// With PORCENTAJE the deduction is read-only and equals amount divided by the term's
        /// integer, for example 1,000.00 over a term of 4 gives 250.00; a zero amount or a CERO
        /// term gives 0.00.
        /// </summary>
        private void calcularMontoDescuento()
        {
            txtMontoDescuento.ReadOnly = false;

            if (cboTipoDescuento.SelectedItem != null)
            {
                if ((TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem == TipoDescuentoPrestamo.PORCENTAJE)
                {
                    txtMontoDescuento.ReadOnly = true;
                    var sueldoBase = 0.00;

                    if (double.Parse(txtMontoPrestamo.Text.Trim()) > 0 && (PeriodoSemanas)cboPeriodo.SelectedItem != PeriodoSemanas.CERO)
                    {
                        sueldoBase = double.Parse(txtMontoPrestamo.Text.Trim()) / (int)cboPeriodo.SelectedItem;
                    }
                    
                    txtMontoDescuento.Text = sueldoBase.ToString("N");
                }
            }
        }

        private void cboPeriodo_SelectedIndexChanged(object sender, EventArgs e)
        {
            dtFechaPrestamo.Enabled = false;
            dtFechaInicio.Enabled = false;
            dtFechaFin.Enabled = false;

            // A CERO term keeps the date pickers disabled and skips recalculation, since the weeks
            // multiplier would be zero.
            if ((PeriodoSemanas)cboPeriodo.SelectedItem != PeriodoSemanas.CERO)
            {
                calcularInicioFin();
                calcularMontoDescuento();
                dtFechaPrestamo.Enabled = true;
                dtFechaInicio.Enabled = true;
                dtFechaFin.Enabled = true;
            }
        }

        private void dtFechaPrestamo_ValueChanged(object sender, EventArgs e)
        {
            calcularInicioFin();
        }

        private void btnAmortizacion_Click(object sender, EventArgs e)
        {
            // A saved loan shows its stored movements; otherwise a preview is computed from the
            // form without saving anything.
            if (prestamo != null && prestamo.movimientos != null && prestamo.movimientos.Count() > 0)
            {
                frmAmortizacion amortizar = new frmAmortizacion();
                amortizar.inicializar(prestamo.movimientos, this);
            }
            else
            {
                calcularAmortizacion(true);
            }
        }

        /// <summary>
        /// Builds one movement per week from the start date. Each covers seven days (start plus 6)
        /// and carries the balance before and after the deduction. For amount 1,000, deduction 250
        /// and term 4: 1000→750, 750→500, 500→250, 250→0, with the first week running from the
        /// start date through six days later. The balance after each row is the absolute
        /// difference, so it never goes negative.
        /// </summary>
        private List<MovimientoPrestamo> calcularAmortizacion(bool abrirVentana)
        {
            var diasFechaInicioFin = 6;
            var movimientos = new List<MovimientoPrestamo>();
            var idorden = 1;
            // The enum's underlying integer is the number of rows generated; the same integer is
            // used in each description, as in "Pago 2 de 4".
            int periodo = (int)cboPeriodo.SelectedItem;
            var montoCobrar = double.Parse(txtMontoDescuento.Text.Trim());
            var montoFinal = double.Parse(txtMontoPrestamo.Text.Trim());
            var fechaInicio = dtFechaInicio.Value;
            var fechaFin = fechaInicio.AddDays(diasFechaInicioFin);

            while (idorden <= periodo)
            {
                movimientos.Add(new MovimientoPrestamo()
                {
                    montoInicial = montoFinal,
                    montoCobrar = montoCobrar,
                    montoFinal = Math.Abs(montoFinal - montoCobrar),
                    periodoInicial = (PeriodoSemanas)idorden,
                    periodoFinal = (PeriodoSemanas)cboPeriodo.SelectedItem,
                    fechaInicial = fechaInicio,
                    fechaFinal = fechaFin,
                    descripcion = string.Format("Pago {0} de {1}", idorden, (int)cboPeriodo.SelectedItem),
                    estatus = EstatusMovimientoPrestamo.PENDIENTE,
                    usuarioCreacion = UsuarioLoginCache.username,
                    fechaCreacion = DateTime.Now,
                    usuarioModificacion = UsuarioLoginCache.username,
                    fechaModificacion = DateTime.Now
                });

                // The next week starts the day after the previous end, keeping the weeks
                // contiguous with no gap or overlap.
                fechaInicio = fechaFin.AddDays(1);
                fechaFin = fechaInicio.AddDays(diasFechaInicioFin);
                montoFinal = Math.Abs(montoFinal - montoCobrar);
                idorden++;
            }

            if (abrirVentana)
            {
                frmAmortizacion amortizar = new frmAmortizacion();
                amortizar.inicializar(movimientos, this);
            }

            return movimientos;
        }

        private void chkNominaActual_CheckedChanged(object sender, EventArgs e)
        {
            // Only new loans react; for a loaded loan the stored dates are left untouched whether
            // the box is checked or cleared.
            if (chkNominaActual.Checked)
            {
                if (prestamo == null)
                {
                    cargarPeriodoNomina();
                }
            }

            if (prestamo == null)
            {
                calcularInicioFin();
            }
        }

        /// <summary>
        /// Sets the start and end pickers to the payroll period around today, going atras and
        /// adelante days from the returned reference date, and returns that period.
        /// </summary>
        private Common.Objetos.ProcesoDiasPeriodoNomina cargarPeriodoNomina()
        {
            var periodos = Common.Utils.Utils.periodoNominaCalcular(DateTime.Now);
            
            dtFechaInicio.Value = periodos.fecha.AddDays(periodos.atras);
            dtFechaFin.Value = periodos.fecha.AddDays(periodos.adelante);
            return periodos;
        }

        /// <summary>
        /// Sets the collection window. It starts either at the current payroll's start (box
        /// checked) or the day after the loan date's payroll period ends (adelante plus 1). The end
        /// is start plus weeks×7−1 days, so a term whose integer is 4 gives an end 27 days after
        /// the start.
        /// </summary>
        private void calcularInicioFin()
        {
            int dias = ((int)cboPeriodo.SelectedItem * 7) - 1;
            procesoDiasPeriodoNomina = Common.Utils.Utils.periodoNominaCalcular(dtFechaPrestamo.Value);

            if (chkNominaActual.Checked)
            {
                // The loan-date period computed above is replaced by today's period when the
                // current-payroll option is on.
                procesoDiasPeriodoNomina = cargarPeriodoNomina();
                dtFechaInicio.Value = procesoDiasPeriodoNomina.fecha.AddDays(procesoDiasPeriodoNomina.atras);
            }
            else
            {
                dtFechaInicio.Value = dtFechaPrestamo.Value.AddDays(procesoDiasPeriodoNomina.adelante + 1);
            }

            // Overwrites the end date that cargarPeriodoNomina may have set, so the end always
            // follows the chosen term rather than the payroll period.
            dtFechaFin.Value = dtFechaInicio.Value.AddDays(dias);
        }
    }
}
