/*
 * Records and manages payroll deductions ("consumos") for one employee at a time. The user picks
 * an employee with the button or F1; after a branch check, that employee's records fill the grid.
 * The user then picks a concept, amount and period, and the form derives the per-week discount and
 * the start and end dates. Saving validates the inputs, builds or updates the shared `consumo`
 * field, regenerates the weekly schedule and persists it, and prints a ticket for approved
 * cash-cut records. A double-click on a grid row or an Enter in the folio box loads a saved record
 * through poblarConsumo, and cambiarEstatus then enables only the actions its status allows.
 * `buscandoConsumo` stops the concept-change handler from applying presets while a row loads.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmConsumosEmpleado : Form
    {
        #region Variables

        /// <summary>
        /// Model objects used for all data access from this form; each form instance creates its
        /// own.
        /// </summary>
        private ClienteModelo clienteModelo = new ClienteModelo();
        EmpleadoModelo empleadoModelo = new EmpleadoModelo();
        NominaModelo nominaModelo = new NominaModelo();
        RetiroModelo retiroModelo = new RetiroModelo();
        RemisionModelo remisionModelo = new RemisionModelo();

        /// <summary>
        /// Only used as the out target of TryParse checks; the checks use the parse result, not the
        /// value.
        /// </summary>
        private double validacionNumerica = 0;
        /// <summary>
        /// Receives the parsed folio in txtFolio_KeyDown, which passes it to
        /// buscarConsumoConsecutivo.
        /// </summary>
        private int validacionesEnteras = 0;

        List<ConceptoNomina> conceptoNominas = new List<ConceptoNomina>();
        /// <summary>
        /// The selected employee, or null when none is chosen. Saving a CREADO record requires it,
        /// and poblarConsumo reloads it from the loaded record.
        /// </summary>
        Empleado empleado = null;
        /// <summary>
        /// Written each time calcularInicioFin runs.
        /// </summary>
        ProcesoDiasPeriodoNomina procesoDiasPeriodoNomina = null;

        /// <summary>
        /// The record being edited; null means a new one. guardar creates it on the first CREADO
        /// save, and limpiar resets it to null.
        /// </summary>
        Consumo consumo = null;
        /// <summary>
        /// The client linked to the employee, resolved when the remisión window is opened.
        /// </summary>
        Cliente cliente = null;

        ConsumoModelo consumoModelo = new ConsumoModelo();
        /// <summary>
        /// Product lines chosen in the product window. They are attached to the record only for the
        /// two MACA concepts.
        /// </summary>
        List<ProductoConsumo> productosConsumo = null;

        /// <summary>
        /// Id of the remisión linked to a CONCEPTO_VENTA record. 0 means no link, and validaciones
        /// rejects a VENTA save with 0. Every concept change resets it.
        /// </summary>
        long idEntidad = 0;

        /// <summary>
        /// A single search object reused by busquedaRemision, which overwrites its fields on each
        /// call.
        /// </summary>
        RemisionDTO remisionDTO = new RemisionDTO();
        /// <summary>
        /// True only while the grid double-click loads a record. cboConcepto_SelectedValueChanged
        /// then skips the cash-cut presets, which would overwrite the loaded values.
        /// </summary>
        bool buscandoConsumo = false;
        #endregion

        #region Load

        public frmConsumosEmpleado()
        {
            InitializeComponent();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {

        }

        private void frmCalcularNomina_Load(object sender, EventArgs e)
        {
            // Runs first because calcularInicioFin casts cboPeriodo.SelectedItem, which has a
            // value only after the combo is bound.
            cargarCombos();
            calcularInicioFin();
            agregarTips();
        }

        private void agregarTips()
        {
            ToolTip t = new ToolTip();
            t.SetToolTip(btnRefrescar, "Refrescar información");
        }

        private void cargarCombos()
        {
            // Enum.GetValues lists one entry per name, so Distinct drops repeats when two names
            // share a value.
            cboPeriodo.DataSource = Enum.GetValues(typeof(PeriodoSemanas)).OfType<PeriodoSemanas>().Distinct().ToList();
            // Only DESC_X_PERIODO_SEMANAL is offered. calcularMontoDescuento therefore takes its
            // computed branch and the discount box stays read-only.
            cboTipoDescuento.DataSource = (from TipoDescuentoPrestamo item in Enum.GetValues(typeof(TipoDescuentoPrestamo))
                                           where item == TipoDescuentoPrestamo.DESC_X_PERIODO_SEMANAL
                                           select item).ToList();

            cboEstatus.DataSource = Enum.GetValues(typeof(EstatusPrestamo)).OfType<EstatusPrestamo>().Distinct().ToList();

            // The second argument is true when the user lacks the VEN_NOMI_VER_PERCE permission.
            List<ConceptoNomina> listaConceptosNomina = nominaModelo.listaConceptosNomina(true, !UsuarioLoginCache.permisos.Contains("VEN_NOMI_VER_PERCE"));
            // SelectedValue is the concept code string, and every concept comparison in this form
            // uses that string.
            cboConcepto.DisplayMember = "descripcion";
            cboConcepto.ValueMember = "codigoConcepto";
            // Users with VEN_NOMI_SOLO_PRESTA see only code "000" and CONCEPTO_CORTE_CAJA.
            // buscarConsumos applies the same filter to the grid.
            if (UsuarioLoginCache.permisos.Contains("VEN_NOMI_SOLO_PRESTA"))
            {
                cboConcepto.DataSource = (from item in listaConceptosNomina
                                          where item.codigoConcepto.Equals("000") || item.codigoConcepto.ToString().Equals(ConceptoNomina.CONCEPTO_CORTE_CAJA)
                                          select item).ToList();
            }
            else
            {
                cboConcepto.DataSource = listaConceptosNomina;
            }
        }

        private void btnSeleccionarEmpleado_Click(object sender, EventArgs e)
        {
            seleccionarEmpleado();
        }

        private void seleccionarEmpleado()
        {
            frmEmpleados frmEmpleado = new frmEmpleados();
            // The picker returns the chosen id as text. Blank text leaves the form unchanged.
            string idEmpleado = frmEmpleado.seleccionarEmpleado(true, this);
            if (idEmpleado.Trim().Length > 0)
            {
                buscarEmpleado(long.Parse(idEmpleado));

            }
        }

        /// <summary>
        /// Loads the employee and fills the name boxes. poblarConsumo passes false because it fills
        /// the record itself and does not need the grid reloaded.
        /// </summary>
        private void buscarEmpleado(long idEmpleado, bool buscarConsumos = true)
        {
            // The field is assigned before the checks. After a branch mismatch it still holds the
            // rejected employee while the text boxes keep their earlier values.
            empleado = empleadoModelo.empleadoPorId(idEmpleado);
            if (empleado == null)
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se ha seleccionado ningun empleado", Color.DarkRed);
                return;
            }
            else if (empleado.sucursal != null)
            {
                // Employees without a branch pass; an employee with a branch must match the
                // login's current branch.
                if (empleado.sucursal.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal)
                {
                    Mensajes.mostrarOcultarMensaje(true, lblEstatus, "La sucursal del empleado no corresponde a la sucursal actual.", Color.DarkRed);
                    return;
                }
            }


            txtCodigoInterno.Text = empleado.codigo;
            txtEmpleado.Text = empleado.persona.nombre + " " + empleado.persona.apellidoPaterno + " " + empleado.persona.apellidoMaterno;


            txtCodigoInterno.Focus();

            if (buscarConsumos)
            {
                // Uses the employee's branch when set, otherwise the login's current branch.
                this.buscarConsumos(empleado.idEmpleado, empleado.sucursal != null ? empleado.sucursal.idSucursal : UsuarioLoginCache.sucursalActual.idSucursal);
            }

        }

        private void buscarConsumos(long idEmpleado, long idSucursal)
        {
            // Shows only the designer columns, which are bound through DataPropertyName.
            dgvRegistros.AutoGenerateColumns = false;
            
            List<Consumo> listaConsumos = consumoModelo.listadoConsumos(idEmpleado, idSucursal, null, true);
            // Same concept filter as the concept combo for users limited to loans.
            if (UsuarioLoginCache.permisos.Contains("VEN_NOMI_SOLO_PRESTA"))
            {
                dgvRegistros.DataSource = (from item in listaConsumos
                                           where item.codigoConcepto.Equals("000") || item.codigoConcepto.ToString().Equals(ConceptoNomina.CONCEPTO_CORTE_CAJA)
                                           select item).ToList();
            }
            else
            {
                dgvRegistros.DataSource = listaConsumos;
            }
        }

        #endregion

        #region Guardar

        /// <summary>
        /// KeyPreview is on, so this sees every key first. Any key hides the status banner, and F1
        /// opens the employee picker.
        /// </summary>
        private void frmCalcularNomina_KeyDown(object sender, KeyEventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            if (e.KeyData == Keys.F1)
            {
                seleccionarEmpleado();
            }
        }

        private void btnGuardar_Click_1(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Guardar always saves as CREADO; guardar may promote the record to APROBADO.
            guardar(EstatusPrestamo.CREADO);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shared by Guardar, Aprobar and Cancelar. The requested status decides the confirmation
        /// text and which checks run. Then every editable field is copied from the controls into
        /// `consumo`, and the record is persisted.
        /// </summary>
        private void guardar(EstatusPrestamo estatusConsumo)
        {
            if (!validaciones(estatusConsumo))
            {
                return;
            }
            string mensaje = "";
            if (estatusConsumo == EstatusPrestamo.CREADO)
            {
                mensaje = "¿Confirma que desea actualizar la información del consumo?.";
                // A new record gets its creator, concept and remisión link only here, and it is
                // saved without confirmation. An existing record asks before being overwritten.
                if (consumo == null)
                {
                    consumo = new Consumo() { usuarioCreacion = UsuarioLoginCache.username, fechaCreacion = DateTime.Now, codigoConcepto = cboConcepto.SelectedValue.ToString(), idEntidad = idEntidad, usuarioCorte = "" };
                    mensaje = "";
                }

            }
            else
            {
                // Aprobar and Cancelar are enabled only by cambiarEstatus after a record is
                // loaded, so `consumo` is set on those paths.
                if (consumo != null)
                {
                    // The old status comes from cboEstatus, which poblarConsumo set from the
                    // loaded record.
                    mensaje = $"¿Confirma que desea cambiar el estatus del consumo de {cboEstatus.Text} a {estatusConsumo}?.";
                }
            }

            if (mensaje.Trim().Length > 0)
            {
                DialogResult dr = MessageBox.Show(mensaje, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (dr == DialogResult.No) { return; }
            }


            // All fields are rewritten on every save, including approve and cancel, so the saved
            // record matches whatever the controls show.
            consumo.usuarioModificacion = UsuarioLoginCache.username;
            consumo.fechaModificacion = DateTime.Now;
            consumo.empleado = empleado;
            consumo.fechaConsumo = dtFechaConsumo.Value;
            consumo.fechaInicio = dtFechaInicio.Value;
            consumo.fechaFin = dtFechaFin.Value;
            // The amounts were formatted with "N", which adds group separators. double.Parse's
            // default style accepts thousands separators in the current culture, so the text
            // parses back.
            consumo.monto = double.Parse(txtMontoConsumo.Text.Trim());
            consumo.montoDescuento = double.Parse(txtMontoDescuento.Text.Trim());
            consumo.tipoDescuento = (TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem;
            consumo.periodoSemanas = (PeriodoSemanas)cboPeriodo.SelectedItem;
            consumo.sucursal = empleado.sucursal;
            consumo.autoriza = txtAutoriza.Text.Trim().ToUpper();
            consumo.comentarios = txtComentarios.Text.Trim().ToUpper();
            consumo.estatus = estatusConsumo;
            // Other concepts keep whatever `productos` the record already had.
            if (consumo.codigoConcepto.Equals(ConceptoNomina.CONCEPTO_MACA) || consumo.codigoConcepto.Equals(ConceptoNomina.CONCEPTO_MACA_CHALECO))
            {
                consumo.productos = productosConsumo;
            }

            // Concepts in Listas.conceptosAprobados skip the approval step: a CREADO save of such
            // a record is stored as APROBADO.
            if (Listas.conceptosAprobados().Contains(consumo.codigoConcepto) && consumo.estatus == EstatusPrestamo.CREADO)
            {
                consumo.estatus = EstatusPrestamo.APROBADO;
            }

            // For other concepts usuarioCorte keeps "" from creation or the value loaded with the
            // record.
            if (consumo.codigoConcepto.Equals(ConceptoNomina.CONCEPTO_CORTE_CAJA))
            {
                consumo.usuarioCorte = txtUsuarioCorte.Text.Trim().ToUpper();
            }

            // The weekly schedule is rebuilt from the current controls on each save; no window is
            // opened.
            consumo.movimientos = calcularAmortizacion(false);
            //Guardo
            long idConsumo = consumoModelo.guardar(consumo);
            if (idConsumo > 0)
            {
                // An approved cash-cut prints right away. The display strings are filled from the
                // controls because `consumo` is what imprimirAdquisicion passes to the ticket.
                if (consumo.estatus == EstatusPrestamo.APROBADO
                    && consumo.codigoConcepto.Equals(ConceptoNomina.CONCEPTO_CORTE_CAJA))
                {
                    consumo.empleadoStr = txtEmpleado.Text.Trim();
                    consumo.conceptoStr = cboConcepto.Text;
                    imprimirAdquisicion(true);
                }
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Movimiento guardado correctamente.", Color.MediumSeaGreen);
                // Keeps the employee, clears the record, then reloads the grid so the saved row
                // appears.
                limpiar(false);
                buscarConsumos(empleado.idEmpleado, empleado.sucursal.idSucursal);
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Ocurrió un error al guardar el movimiento.", Color.DarkRed);
            }
        }

        /// <summary>
        /// Collects every problem into one list and shows it once. Returns false if any problem was
        /// found.
        /// </summary>
        private bool validaciones(EstatusPrestamo estatusPrestamo)
        {
            bool validado = true;

            StringBuilder mensajes = new StringBuilder();
            // The employee and payroll checks run only for CREADO saves. Approving or cancelling a
            // loaded record skips them.
            if (estatusPrestamo == EstatusPrestamo.CREADO)
            {
                if (empleado == null)
                {
                    mensajes.Append("==>Un empleado.\n");
                }

                // Finds the payroll that contains the start date. If it is already GENERADA or
                // PAGADA, the deduction cannot start in it.
                Nomina nomi = nominaModelo.nominaPorFecha(dtFechaInicio.Value, UsuarioLoginCache.sucursalActual.idSucursal);
                if (nomi != null)
                {
                    if (nomi.estatus == EstatusNomina.GENERADA || nomi.estatus == EstatusNomina.PAGADA)
                    {
                        mensajes.Append($"==>La nómina inicial tiene estatus {nomi.estatus}.\n");
                    }
                }
            }

            // NO_VALIDO is the placeholder concept that limpiar selects.
            if (cboConcepto.SelectedValue.ToString().Equals(ConceptoNomina.NO_VALIDO))
            {
                mensajes.Append("==>Un Concepto válido.\n");
            }

            if (cboConcepto.SelectedValue.ToString().Equals(ConceptoNomina.CONCEPTO_CORTE_CAJA))
            {
                if (dtFechaConsumo.Value.DayOfWeek != DayOfWeek.Wednesday)
                {
                    mensajes.Append($"==>Para el concepto '{cboConcepto.SelectedValue}' el día debe ser Miércoles\n");
                }

                if (estatusPrestamo != EstatusPrestamo.CANCELADO)
                {
                    // Only one non-cancelled cash-cut per day. This is checked against the rows
                    // currently shown in the grid, not the database; the loaded record's own row
                    // is not a duplicate.
                    foreach (DataGridViewRow row in dgvRegistros.Rows)
                    {
                        // Days are compared through ToShortDateString, so times are ignored: a
                        // record at 10:00 and a row at 15:30 on the same day match.
                        if (row.Cells["colCodigoConcepto"].Value.ToString().Equals(ConceptoNomina.CONCEPTO_CORTE_CAJA)
                            && (consumo == null || !row.Cells["colIdConsumo"].Value.ToString().Equals(consumo.idConsumo.ToString()))
                            && dtFechaConsumo.Value.ToShortDateString().Equals(Convert.ToDateTime(row.Cells["colFechaConsumo"].Value.ToString()).ToShortDateString())
                            && Utils.ParseEnum<EstatusPrestamo>(row.Cells["colEstatus"].Value.ToString()) != EstatusPrestamo.CANCELADO
                            )
                        {
                            mensajes.Append($"==>Ya existe un registro '{cboConcepto.SelectedValue}' con la fecha especificada '{dtFechaConsumo.Value.ToShortDateString()}'.\n");
                            break;
                        }
                    }

                    // Applies only while the record is not being cancelled.
                    if (double.Parse(txtMontoConsumo.Text.Trim()) > 300)
                    {
                        mensajes.Append("==>El monto máximo para el concepto '007' es de 300.\n");
                    }

                    // When the parameter is active, a cut user is required and the amount must fit
                    // that user's withdrawal balance for today.
                    if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.VALIDAR_CORTE_PRESTAMO_MIERCOLES))
                    {
                        if (txtUsuarioCorte.Text.Trim().Length == 0)
                        {
                            mensajes.Append("==>Un usuario para el corte.\n");
                        }
                        else
                        {
                            // buscarRetiroDiario returns 0 when no withdrawal is found, so any
                            // positive amount fails this check.
                            double montoRetiro = buscarRetiroDiario();
                            if (montoRetiro < double.Parse(txtMontoConsumo.Text.Trim()))
                            {
                                mensajes.Append("==>Monto excede el disponible en caja para usuario especificado.\n");
                            }
                        }
                    }
                }
            }

            // idEntidad is set only by mostrarDatosRemision or poblarConsumo.
            if (cboConcepto.SelectedValue.ToString().Equals(ConceptoNomina.CONCEPTO_VENTA) && idEntidad == 0)
            {
                mensajes.Append("==>Debe de existir una remisión válida.\n");
            }

            if (double.Parse(txtMontoConsumo.Text.Trim()) == 0)
            {
                mensajes.Append("==>Un monto de consumo mayor a cero.\n");
            }

            if ((PeriodoSemanas)cboPeriodo.SelectedItem == PeriodoSemanas.NO_VALIDO)
            {
                mensajes.Append("==>Un periodo mayor a cero.\n");
            }
            if (double.Parse(txtMontoDescuento.Text.Trim()) == 0)
            {
                mensajes.Append("==>Un monto de descuento mayor a cero.\n");
            }
            if (txtAutoriza.Text.Trim().Length == 0)
            {
                mensajes.Append("==>Quien autoriza.\n");
            }
            if (txtComentarios.Text.Trim().Length == 0)
            {
                mensajes.Append("==>Unos comentarios.\n");
            }

            // Trim ignores the trailing newlines, so the list counts as non-empty only when it
            // holds a message.
            if (mensajes.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de validar/especificar lo siguiente:\n\n" + mensajes.ToString(), this.Text);
                validado = false;
            }

            return validado;
        }

        /// <summary>
        /// Builds today's withdrawal key: the two-digit year, month and day joined into a six-digit
        /// integer, which fits in an int.
        /// </summary>
        private double buscarRetiroDiario()
        {
            int indenticador = int.Parse(DateTime.Now.ToString("yyMMdd"));
            // The key also includes the current branch and the cut user in upper case, the same
            // form guardar stores and txtUsuarioCorte_Leave produces.
            RetiroDiario rd = new RetiroDiario() { identificador = indenticador, sucursal = UsuarioLoginCache.sucursalActual ,usuarioReportar = txtUsuarioCorte.Text.Trim().ToUpper() };
            rd = retiroModelo.buscarRetiroDiario(rd);

            if (rd != null)
            {
                return rd.montoActual;
            }
            return 0;

        }

        #endregion

        #region Limpiar

        private void btnNueva_Click(object sender, EventArgs e)
        {
            limpiar(true);
        }

        /// <summary>
        /// Resets the form to new-record state. False keeps the employee and grid; it is used after
        /// a save or refresh.
        /// </summary>
        private void limpiar(bool limpiarEmpleado)
        {
            buscandoConsumo = false;
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            if (limpiarEmpleado)
            {
                empleado = null;
                dgvRegistros.DataSource = null;
                txtCodigoInterno.Text = "";
                txtEmpleado.Text = "";
            }
            txtConsecutivo.Text = "";
            idEntidad = 0;
            consumo = null;
            productosConsumo = null;
            // Buttons return to new-record mode: only Guardar is enabled until a record is loaded.
            btnGuardar.Enabled = true;
            btnAprovarPrestamo.Enabled = false;
            btnCancelarPrestamo.Enabled = false;
            btnAmortizacion.Enabled = false;
            btnImprimir.Enabled = false;
            txtMontoConsumo.Text = "0.00";
            // Setting this fires calcularInicioFin. The next two lines then overwrite the computed
            // dates.
            dtFechaConsumo.Value = DateTime.Now;
            dtFechaInicio.Value = DateTime.Now;
            dtFechaFin.Value = DateTime.Now;
            cboTipoDescuento.SelectedItem = TipoDescuentoPrestamo.DESC_X_PERIODO_SEMANAL;
            // Fires cboPeriodo_SelectedIndexChanged. With NO_VALIDO only the discount is
            // recomputed, and Amortización is disabled.
            cboPeriodo.SelectedItem = PeriodoSemanas.NO_VALIDO;
            txtMontoDescuento.Text = "0.00";
            txtAutoriza.Text = "";
            txtComentarios.Text = "";
            cboEstatus.SelectedItem = EstatusPrestamo.CREADO;

            // Fires cboConcepto_SelectedValueChanged, which clears the concept-dependent fields
            // again and hides the cut-user boxes.
            cboConcepto.SelectedValue = ConceptoNomina.NO_VALIDO;

            // `consumo` is already null, so the concept combo is enabled again.
            activarDesactivarControles(true);
            chkNominaActual.Enabled = true;
            chkNominaActual.Checked = false;
            txtUsuarioCorte.Text = "";

            txtFolio.Text = "";
            // poblarConsumo disables this box for cash-cut records, so it is re-enabled here.
            txtUsuarioCorte.Enabled = true;

        }

        #endregion

        private void txtMonto_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }


        /// <summary>
        /// Invalid text becomes 0.00. Valid text is reformatted with "N"; for example, 1500 shows
        /// as 1,500.00 where comma groups digits.
        /// </summary>
        private void txtMonto_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtMontoConsumo.Text.Trim(), out validacionNumerica))
            {
                txtMontoConsumo.Text = "0.00";
            }
            else
            {
                txtMontoConsumo.Text = double.Parse(txtMontoConsumo.Text).ToString("N");
            }
            calcularMontoDescuento();

            // A cash-cut has its other fields preset, so focus jumps straight to Guardar.
            if (cboConcepto.SelectedValue.ToString().Equals(ConceptoNomina.CONCEPTO_CORTE_CAJA))
            {
                btnGuardar.Focus();
            }

        }

        /// <summary>
        /// With no employee this is a full clear; otherwise the form keeps the employee and reloads
        /// the grid.
        /// </summary>
        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            if (empleado == null)
            {
                limpiar(true);
            }
            else
            {
                limpiar(false);
                buscarConsumos(empleado.idEmpleado, empleado.sucursal.idSucursal);
            }
        }

        /// <summary>
        /// Shared by every checkbox in panelColumnas. Each box's Tag holds the name of the grid
        /// column it shows or hides.
        /// </summary>
        private void chkUsuarioCreacion_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBoxSeleccionado = (CheckBox)sender;

            if (checkBoxSeleccionado != null)
            {
                mostrarOcultarColumna(checkBoxSeleccionado);
            }
        }

        private void mostrarOcultarColumna(CheckBox control)
        {
            // A Tag that names no grid column does nothing.
            if (dgvRegistros.Columns.Contains(control.Tag.ToString()))
            {
                dgvRegistros.Columns[control.Tag.ToString()].Visible = control.Checked;
            }
        }

        #region CambiarACONSUMOS

        private void dgvRegistros_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Held true for the whole load so the concept-change handler keeps the loaded values.
            buscandoConsumo = true;
            if (dgvRegistros.CurrentRow != null)
            {
                productosConsumo = null;
                // Cleared so poblarConsumo reloads the employee from the record.
                empleado = null;
                // Cell 0 is the hidden colIdConsumo column, the first column in the designer's
                // list. The record is reloaded from the model, not taken from the grid.
                consumo = consumoModelo.consumoPorId(long.Parse(dgvRegistros.CurrentRow.Cells[0].Value.ToString()));
                if (consumo != null)
                {
                    poblarConsumo();
                }
                else
                {
                    Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se pudo cargar el registro.", Color.DarkRed);
                }
            }
            buscandoConsumo = false;
        }

        /// <summary>
        /// Copies `consumo` into the controls. Several assignments fire handlers that overwrite
        /// other fields, so the order of the lines matters.
        /// </summary>
        private void poblarConsumo()
        {
            if (empleado == null)
            {
                empleado = consumo.empleado;
                // Replaces the employee with a fresh copy from the model and fills the name boxes
                // without reloading the grid.
                buscarEmpleado(consumo.empleado.idEmpleado, false);
            }
            // Fires cboConcepto_SelectedValueChanged, which clears amount, authorizer, comments
            // and idEntidad. Those fields are therefore set after this line.
            cboConcepto.SelectedValue = consumo.codigoConcepto;
            txtMontoConsumo.Text = consumo.monto.ToString("N");
            // Fires calcularInicioFin; the stored dates are restored at the end.
            dtFechaConsumo.Value = consumo.fechaConsumo;
            cboTipoDescuento.SelectedItem = consumo.tipoDescuento;
            // Fires the discount and date recalculation, so the stored discount is written after
            // it.
            cboPeriodo.SelectedItem = consumo.periodoSemanas;
            txtMontoDescuento.Text = consumo.montoDescuento.ToString("N");
            txtAutoriza.Text = consumo.autoriza;
            txtComentarios.Text = consumo.comentarios;
            cboEstatus.SelectedItem = consumo.estatus;
            cambiarEstatus(consumo.estatus); //Lo manado antes de poner los valores de las fechas ya que se calculan
            chkNominaActual.Enabled = false;
            // Unchecking can fire calcularInicioFin again, another reason the stored dates are set
            // last.
            chkNominaActual.Checked = false;
            dtFechaInicio.Value = consumo.fechaInicio;
            dtFechaFin.Value = consumo.fechaFin;

            // Only a non-empty list replaces productosConsumo, which the caller has already set to
            // null.
            if (consumo.productos != null && consumo.productos.Count() > 0)
            {
                productosConsumo = consumo.productos;
            }

            if (consumo.codigoConcepto.Equals(ConceptoNomina.CONCEPTO_VENTA))
            {
                // Looks up the remisión by id to show its folio padded to five digits (42 shows as
                // 00042). idEntidad is restored because the concept change reset it.
                Remision r = busquedaRemision(consumo.idEntidad, 0);
                if (r != null)
                {
                    txtConsecutivo.Text = r.consecutivo.ToString("00000");
                    idEntidad = r.idRemision;
                }
                txtConsecutivo.Enabled = false;
            }
            else if (consumo.codigoConcepto.Equals(ConceptoNomina.CONCEPTO_CORTE_CAJA))
            {
                // Cash-cut records keep these fields locked whatever their status.
                txtUsuarioCorte.Text = consumo.usuarioCorte;
                txtUsuarioCorte.Enabled = false;
                txtMontoConsumo.Enabled = false;
                txtAutoriza.Enabled = false;
                txtComentarios.Enabled = false;
            }
        }
        #endregion

        #region EstatusControles

        /// <summary>
        /// For any saved record (idConsumo &gt; 0) the concept combo stays locked, even when the
        /// other fields are enabled.
        /// </summary>
        private void activarDesactivarControles(bool activar)
        {
            cboConcepto.Enabled = activar;
            if (consumo != null && consumo.idConsumo > 0)
            {
                cboConcepto.Enabled = false;
            }
            dtFechaConsumo.Enabled = activar;
            txtMontoConsumo.Enabled = activar;
            cboPeriodo.Enabled = activar;
            cboTipoDescuento.Enabled = activar;
            txtMontoDescuento.Enabled = activar;
            txtComentarios.Enabled = activar;
            txtAutoriza.Enabled = activar;
        }

        /// <summary>
        /// Starts from a baseline with Amortización and print enabled, then adds per-status rights.
        /// CREADO enables all three actions. AUTORIZADO and APROBADO allow only cancel and lock the
        /// fields. Any other status leaves the three action buttons disabled with the fields
        /// enabled.
        /// </summary>
        private void cambiarEstatus(EstatusPrestamo estatus)
        {
            btnGuardar.Enabled = false;
            btnAprovarPrestamo.Enabled = false;
            btnCancelarPrestamo.Enabled = false;
            btnAmortizacion.Enabled = true;
            btnImprimir.Enabled = true;
            activarDesactivarControles(true);
            switch (estatus)
            {

                case EstatusPrestamo.CREADO:
                    btnGuardar.Enabled = true;
                    btnAprovarPrestamo.Enabled = true;
                    btnCancelarPrestamo.Enabled = true;
                    break;
                case EstatusPrestamo.AUTORIZADO:
                case EstatusPrestamo.APROBADO:
                    btnCancelarPrestamo.Enabled = true;
                    activarDesactivarControles(false);
                    break;
            }
        }

        #endregion

        #region Aprobar

        private void btnAprovarPrestamo_Click(object sender, EventArgs e)
        {
            guardar(EstatusPrestamo.APROBADO);
        }

        #endregion

        #region Cancelar

        private void btnCancelarPrestamo_Click(object sender, EventArgs e)
        {
            guardar(EstatusPrestamo.CANCELADO);
        }

        #endregion

        #region Montos

        private void txtMontoDescuento_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        /// <summary>
        /// Same normalization as the amount box; for this concept list, calcularMontoDescuento
        /// overwrites the value anyway.
        /// </summary>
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


        #endregion

        #region Comportamiento Combos

        private void cboTipoDescuento_SelectedIndexChanged(object sender, EventArgs e)
        {
            calcularMontoDescuento();
        }

        /// <summary>
        /// Discount per week = amount ÷ the period's integer value. For example, 300 with a period
        /// value of 4 gives 75.00.
        /// </summary>
        private void calcularMontoDescuento()
        {
            // Unlocked first; only DESC_X_PERIODO_SEMANAL locks it again.
            txtMontoDescuento.ReadOnly = false;
            if (cboTipoDescuento.SelectedItem != null)
            {
                if ((TipoDescuentoPrestamo)cboTipoDescuento.SelectedItem == TipoDescuentoPrestamo.DESC_X_PERIODO_SEMANAL)
                {
                    txtMontoDescuento.ReadOnly = true;
                    double montoDescuento = 0;
                    // A zero amount or a NO_VALIDO period leaves the discount at 0.00.
                    if (double.Parse(txtMontoConsumo.Text.Trim()) > 0 && (PeriodoSemanas)cboPeriodo.SelectedItem != PeriodoSemanas.NO_VALIDO)
                    {
                        montoDescuento = double.Parse(txtMontoConsumo.Text.Trim()) / (int)cboPeriodo.SelectedItem;
                    }
                    txtMontoDescuento.Text = montoDescuento.ToString("N");
                }
            }
        }


        /// <summary>
        /// The schedule preview is allowed only for a valid period, and the dates are recomputed
        /// only then.
        /// </summary>
        private void cboPeriodo_SelectedIndexChanged(object sender, EventArgs e)
        {
            calcularMontoDescuento();
            btnAmortizacion.Enabled = false;
            if ((PeriodoSemanas)cboPeriodo.SelectedItem != PeriodoSemanas.NO_VALIDO)
            {
                calcularInicioFin();
                btnAmortizacion.Enabled = true;
            }
        }

        private void dtFechaPrestamo_ValueChanged(object sender, EventArgs e)
        {
            calcularInicioFin();
        }
        #endregion

        #region Amortizacion

        /// <summary>
        /// A loaded record with a saved schedule shows that schedule. Otherwise a preview is built
        /// from the controls and nothing is saved.
        /// </summary>
        private void btnAmortizacion_Click(object sender, EventArgs e)
        {
            if (consumo != null && consumo.movimientos != null && consumo.movimientos.Count() > 0)
            {
                frmAmortizacion frm = new frmAmortizacion();
                frm.inicializar(consumo.movimientos, this);
            }
            else
            {
                calcularAmortizacion(true);
            }
        }

        /// <summary>
        /// Builds one entry per week. For amount 300, discount 100 and three weeks starting on day
        /// D: D..D+6 goes 300→200, D+7..D+13 goes 200→100, and D+14..D+20 goes 100→0.
        /// </summary>
        private List<MovimientoConsumo> calcularAmortizacion(bool abrirVentana)
        {
            List<MovimientoConsumo> amortizaciones = new List<MovimientoConsumo>();
            // Adding six days makes each window seven days long, inclusive.
            int adelantar = 6;
            int index = 1;
            int periodo = (int)cboPeriodo.SelectedItem;
            double montoFinal = double.Parse(txtMontoDescuento.Text.Trim());
            double montoInicial = double.Parse(txtMontoConsumo.Text.Trim());

            DateTime inicial = dtFechaInicio.Value;
            DateTime final = inicial.AddDays(adelantar);
            while (index <= periodo)
            {
                // periodoInicial holds the installment number cast to the period enum;
                // periodoFinal holds the selected total.
                amortizaciones.Add(new MovimientoConsumo()
                {
                    montoInicial = montoInicial,
                    montoCobrar = montoFinal,
                    montoFinal = Math.Abs(montoInicial - montoFinal),
                    periodoInicial = (PeriodoSemanas)index,
                    periodoFinal = (PeriodoSemanas)cboPeriodo.SelectedItem,
                    fechaInicial = inicial,
                    fechaFinal = final,
                    descripcion = $"Pago {index} de {(int)cboPeriodo.SelectedItem}",
                    estatus = EstatusMovimientoPrestamo.PENDIENTE,
                    usuarioCreacion = UsuarioLoginCache.username,
                    fechaCreacion = DateTime.Now,
                    usuarioModificacion = UsuarioLoginCache.username,
                    fechaModificacion = DateTime.Now
                });

                // The next window starts the day after the previous one ends.
                inicial = final.AddDays(1);
                final = inicial.AddDays(adelantar);

                // Math.Abs keeps the balance non-negative when the discount exceeds what remains:
                // 50 left minus 100 gives 50.
                montoInicial = Math.Abs(montoInicial - montoFinal);
                index++;
            }

            // guardar passes false and only uses the returned list.
            if (abrirVentana)
            {
                frmAmortizacion frm = new frmAmortizacion();
                frm.inicializar(amortizaciones, this);
            }

            return amortizaciones;
        }

        #endregion

        /// <summary>
        /// Resets the concept-dependent controls to defaults, then applies the presets for the
        /// chosen concept. Also fires from limpiar and poblarConsumo.
        /// </summary>
        private void cboConcepto_SelectedValueChanged(object sender, EventArgs e)
        {
            idEntidad = 0;
            chkNominaActual.Checked = false;
            chkNominaActual.Enabled = true;
            btnAgregarProductos.Enabled = false;
            txtConsecutivo.Enabled = false;
            cboPeriodo.Enabled = true;
            txtAutoriza.Enabled = true;
            txtComentarios.Enabled = true;
            txtAutoriza.Text = "";
            txtComentarios.Text = "";
            txtMontoConsumo.Text = "0.00";
            txtConsecutivo.Text = "";
            lblUsuarioCorte.Visible = false;
            txtUsuarioCorte.Visible = false;
            // SelectedValue can be null, for example while the combo is being bound.
            if (cboConcepto.SelectedValue != null)
            {
                switch (cboConcepto.SelectedValue.ToString())
                {
                    // Enables the remisión search by folio and the remisión window.
                    case ConceptoNomina.CONCEPTO_VENTA:
                        btnAgregarProductos.Enabled = true;
                        txtConsecutivo.Enabled = true;
                        break;
                    case ConceptoNomina.CONCEPTO_MACA:
                        btnAgregarProductos.Enabled = true;
                        // Checking the box moves the dates into the current payroll period.
                        chkNominaActual.Checked = true;
                        break;
                    case ConceptoNomina.CONCEPTO_MACA_CHALECO:
                        btnAgregarProductos.Enabled = true;
                        break;
                    case ConceptoNomina.CONCEPTO_CORTE_CAJA:
                        // The presets apply only to new entries. The cut-user boxes are shown both
                        // when creating and when loading a cash-cut.
                        if (!buscandoConsumo)
                        {
                            cboPeriodo.Enabled = false;
                            // Fires the discount and date recalculation for one week. The preset
                            // amount of 300 equals the cap that validaciones enforces.
                            cboPeriodo.SelectedItem = PeriodoSemanas.UNO;
                            chkNominaActual.Checked = true;
                            chkNominaActual.Enabled = false; //Se obliga a que aplique a la actual
                            txtAutoriza.Text = UsuarioLoginCache.username;
                            txtComentarios.Text = "PRESTAMO MIERCOLES";
                            txtAutoriza.Enabled = txtComentarios.Enabled = false;
                            txtMontoConsumo.Text = "300";
                            txtMontoConsumo.Select();
                        }
                        lblUsuarioCorte.Visible = true;
                        txtUsuarioCorte.Visible = true;
                        break;
                    // The presets are not guarded by buscandoConsumo. When a record loads,
                    // poblarConsumo overwrites amount, authorizer and comments afterwards.
                    case ConceptoNomina.RETARDO:
                        cboPeriodo.SelectedItem = PeriodoSemanas.UNO;
                        chkNominaActual.Checked = true;
                        txtAutoriza.Text = UsuarioLoginCache.username;
                        txtComentarios.Text = "RETARDO " + dtFechaConsumo.Value.ToShortDateString();
                        txtMontoConsumo.Text = "100";
                        txtMontoConsumo.Select();
                        break;
                    // FALTA_REGISTRO takes the employee's montoFaltaJustificada, and
                    // FALTA_AUTORIZADA overrides it with montoFalta. Nothing is filled when no
                    // employee is selected.
                    case ConceptoNomina.FALTA_REGISTRO:
                    case ConceptoNomina.FALTA_AUTORIZADA:
                        chkNominaActual.Checked = true;
                        if (empleado != null)
                        {
                            txtMontoConsumo.Text = empleado.montoFaltaJustificada.ToString("N");
                            if (cboConcepto.SelectedValue.ToString().Equals(ConceptoNomina.FALTA_AUTORIZADA))
                            {
                                txtMontoConsumo.Text = empleado.montoFalta.ToString("N");
                            }
                        }

                        break;
                }

            }
        }

        private void chkNominaActual_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNominaActual.Checked)
            {
                // Only new records load the current payroll period; calcularInicioFin then runs in
                // both cases.
                if (consumo == null) //Solo si es un registro nuevo se hace el recurso
                {
                    cargarPeriodoNomina();
                }
            }
            calcularInicioFin();
        }

        /// <summary>
        /// Adds the period's atras and adelante offsets to its reference date to get the start and
        /// end of the payroll period containing today.
        /// </summary>
        private ProcesoDiasPeriodoNomina cargarPeriodoNomina()
        {
            ProcesoDiasPeriodoNomina periodoNomina = Utils.periodoNominaCalcular(DateTime.Now);

            dtFechaInicio.Value = periodoNomina.fecha.AddDays(periodoNomina.atras);
            dtFechaFin.Value = periodoNomina.fecha.AddDays(periodoNomina.adelante);
            return periodoNomina;
        }

        /// <summary>
        /// The end date is the start plus weeks×7−1 days. Two weeks gives start+13, a 14-day
        /// inclusive span.
        /// </summary>
        private void calcularInicioFin()
        {
            int rango = ((int)cboPeriodo.SelectedItem * 7) - 1;
            procesoDiasPeriodoNomina = Utils.periodoNominaCalcular(dtFechaConsumo.Value);
            if (chkNominaActual.Checked)
            {
                // With the current payroll, the start is that period's start; the end that
                // cargarPeriodoNomina set is replaced below.
                procesoDiasPeriodoNomina = cargarPeriodoNomina();
                dtFechaInicio.Value = procesoDiasPeriodoNomina.fecha.AddDays(procesoDiasPeriodoNomina.atras);
            }
            else
            {
                // Otherwise the start is the consumption date plus the period's adelante offset
                // plus one day. An adelante of 3 starts four days after the consumption.
                dtFechaInicio.Value = dtFechaConsumo.Value.AddDays((procesoDiasPeriodoNomina.adelante + 1));
            }

            dtFechaFin.Value = dtFechaInicio.Value.AddDays(rango);
        }

        /// <summary>
        /// For MACA concepts the product window returns lines whose importe total becomes the
        /// amount. For VENTA, the remisión window opens for the employee's client, and a client is
        /// created first if none is linked.
        /// </summary>
        private void btnAgregarProductos_Click(object sender, EventArgs e)
        {
            if (cboConcepto.SelectedValue.ToString().Equals(ConceptoNomina.CONCEPTO_MACA) || cboConcepto.SelectedValue.ToString().Equals(ConceptoNomina.CONCEPTO_MACA_CHALECO))
            {
                frmMercanciaAdquisicion frm = new frmMercanciaAdquisicion();
                productosConsumo = frm.agregarProductos(productosConsumo, cboConcepto.SelectedValue.ToString(), this);
                if (productosConsumo != null)
                {
                    // "N2" gives two decimals with group separators, which guardar's double.Parse
                    // accepts.
                    txtMontoConsumo.Text = productosConsumo.Sum(x => x.importe).ToString("N2");
                }
            }
            else if (cboConcepto.SelectedValue.ToString().Equals(ConceptoNomina.CONCEPTO_VENTA))
            {
                frmRemision frmRemisiones = new frmRemision();
                frmRemisiones.vieneTransformado = true; //para que se pueda activar el transformado
                frmRemisiones.catalogoTipoRemision = new Common.Catalogs.CatalogoTipoRemision() { idTipo = 2 };

                if (empleado == null)
                {
                    Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se ha seleccionado ningun empleado", Color.DarkRed);
                    return;
                }

                // With no linked client, one is created from the employee's data and saved.
                if (empleado.empleadoCliente == null)
                {
                    cliente = generarClienteEmpleado();
                }
                else
                {
                    cliente = clienteModelo.clientePorId(empleado.empleadoCliente.idCliente);
                }

                if (cliente != null)
                {
                    int consecutivo = 0;
                    // A blank or non-numeric folio passes 0.
                    int.TryParse(txtConsecutivo.Text, out consecutivo);
                    Remision regresoRemision = frmRemisiones.inicializarAdquisicion(cliente, consecutivo, this);
                    // A null result leaves the current amount, comments and link unchanged.
                    if (regresoRemision != null)
                    {
                        mostrarDatosRemision(regresoRemision);
                    }
                }
                else
                {
                    Mensajes.alert("No se tiene cliente ligado al empleado", this.Text);
                }
            }
        }

        /// <summary>
        /// Copies the total, writes a comment with the zero-padded folio and links the remisión id
        /// that VENTA validation needs.
        /// </summary>
        private void mostrarDatosRemision(Remision regresoRemision)
        {
            txtMontoConsumo.Text = regresoRemision.total.ToString("N2");
            txtComentarios.Text = "REMISIÓN NUMERO " + regresoRemision.consecutivo.ToString("00000");
            txtConsecutivo.Text = regresoRemision.consecutivo.ToString();
            idEntidad = regresoRemision.idRemision;
        }

        /// <summary>
        /// Builds a client from the employee's person and phones and saves it linked to the
        /// employee. On success it reloads the employee, so empleadoCliente is set, and reloads the
        /// client; on failure it returns the object as built.
        /// </summary>
        private Cliente generarClienteEmpleado()
        {
            Cliente c = new Cliente();
            c.usuarioCreacion = UsuarioLoginCache.username;
            c.fechaCreacion = DateTime.Now;
            c.telefono = empleado.telefono;
            c.celular = empleado.celular;
            c.recibe = empleado.persona.nombre;
            c.alerta = "";
            c.segmentoCliente = new SegmentoCliente() { idSegmentoCliente = 2 }; //Generico
            c.correo = "";
            c.estatus = EstatusEntidad.ACTIVO;
            c.aplicaCredito = true;
            c.creditoMaximo = 0;
            c.fechaModificacion = DateTime.Now;
            c.usuarioModificacion = UsuarioLoginCache.username;
            c.persona = empleado.persona;
            // idCliente is still 0 here, so movimientoSucursalInicializar keeps the "Registro de"
            // description and no update type.
            c.movimientoSucursal = movimientoSucursalInicializar(c.idCliente, c.CODIGO_MODELO, "Empleado Cliente");

            long guardado = clienteModelo.guardarEmpleadoCliente(c, empleado.idEmpleado);

            if (guardado > 0)
            {
                c.idCliente = guardado;
                empleado = empleadoModelo.empleadoPorId(empleado.idEmpleado); //Para volver a cargar
                c = clienteModelo.clientePorId(guardado);
            }

            return c;
        }

        /// <summary>
        /// An id above 0 marks the movement as ACTUALIZACION with a "Modificación de" description.
        /// codigoModelo must be numeric text for int.Parse.
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            MovimientoSucursal movimientoSucursal = new MovimientoSucursal();
            movimientoSucursal.modoMovimiento = ModoMovimiento.NORMAL;
            movimientoSucursal.fechaModificacion = DateTime.Now;
            movimientoSucursal.usuarioModificacion = UsuarioLoginCache.username;
            movimientoSucursal.usuarioCreacion = UsuarioLoginCache.username;
            movimientoSucursal.fechaCreacion = DateTime.Now;
            movimientoSucursal.descripcion = "Registro de " + descripcion;
            movimientoSucursal.codigoModelo = int.Parse(codigoModelo);
            movimientoSucursal.idEntidad = idEntidad;
            movimientoSucursal.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;

            if (idEntidad > 0)
            {
                movimientoSucursal.tipoMovimiento = TipoMovimiento.ACTUALIZACION;
                movimientoSucursal.descripcion = "Modificación de " + descripcion;
            }

            return movimientoSucursal;
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            imprimirAdquisicion(true);
        }

        /// <summary>
        /// Uses the printer whose elementoImpresion is "impresoraNomina" and prints two tickets,
        /// ORIGINAL and COPIA. Without one it only shows an alert.
        /// </summary>
        private void imprimirAdquisicion(bool vieneDeBoton)
        {
            Cursor.Current = Cursors.WaitCursor;
            ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras
                                                .Where(i => i.elementoImpresion.Equals("impresoraNomina"))
                                                .FirstOrDefault();

            if (impresora != null)
            {
                ImpresionTicket.impresionConsumo(impresora, consumo, "ORIGINAL");
                ImpresionTicket.impresionConsumo(impresora, consumo, "COPIA");
            }
            else
            {
                Mensajes.alert("No se ha configurado una impresora para las Adquisiciones de Empleados. Favor de validar.", "Adquisición de Personal");
            }
            Cursor.Current = Cursors.Default;
        }


        #region AdquisicionRemision

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// Text that is not numeric is cleared.
        /// </summary>
        private void txtConsecutivo_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtConsecutivo.Text.Trim(), out validacionNumerica))
            {
                txtConsecutivo.Text = "";
            }
        }

        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (double.TryParse(txtConsecutivo.Text.Trim(), out validacionNumerica))
                {
                    buscarRemision();
                }
            }
        }

        /// <summary>
        /// Searches by id when consecutivo is 0 and by folio when idRemision is 0.
        /// </summary>
        private Remision busquedaRemision(long idRemision, int consecutivo)
        {
            remisionDTO.idRemision = idRemision;
            remisionDTO.consecutivo = consecutivo;
            remisionDTO.numeroViaje = 1;
            return remisionModelo.buscar(remisionDTO);
        }

        /// <summary>
        /// Clears the amount, comments and link first, so any rejected lookup leaves no link and a
        /// VENTA save fails validation.
        /// </summary>
        private void buscarRemision()
        {
            txtMontoConsumo.Text = "0.00";
            txtComentarios.Text = "";
            idEntidad = 0;
            Remision objRemision = busquedaRemision(0, int.Parse(txtConsecutivo.Text.Trim()));
            if (objRemision != null)
            {
                if (objRemision.estatus == EstatusVentas.CANCELADA) //cancelada
                {
                    Mensajes.alert("La remisión se encuentra cancelada, no se puede continar con el proceso.", this.Text);
                }
                else if (empleado.empleadoCliente == null || objRemision.cliente.idCliente != empleado.empleadoCliente.idCliente)
                {
                    Mensajes.alert("El cliente de la remisión no corresponde al empleado.", this.Text);
                }
                else
                {
                    foreach (DataGridViewRow item in dgvRegistros.Rows)
                    {
                        // The duplicate check covers only the rows in the grid; a matching row is
                        // highlighted orange.
                        if (Utils.ParseEnum<EstatusPrestamo>(item.Cells["colEstatus"].Value.ToString()) != EstatusPrestamo.CANCELADO && long.Parse(item.Cells["colIdEntidad"].Value.ToString()) == objRemision.idRemision)
                        {
                            Mensajes.alert("La remisión especificada ya existe en los consumos.", this.Text);
                            item.DefaultCellStyle.BackColor = Color.Orange;
                            return;
                        }

                    }
                    mostrarDatosRemision(objRemision);
                }
            }
            else
            {
                Mensajes.alert("La remisión especificada no se encontró.", this.Text);
            }
        }

        #endregion

        /// <summary>
        /// Stores the user in the same upper-case form that guardar and buscarRetiroDiario use.
        /// </summary>
        private void txtUsuarioCorte_Leave(object sender, EventArgs e)
        {
            txtUsuarioCorte.Text = txtUsuarioCorte.Text.Trim().ToUpper();
        }

        private void txtFolio_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        private void txtFolio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Exceptions from the lookup are caught and shown as a generic alert.
                if (int.TryParse(txtFolio.Text.Trim(), out validacionesEnteras))
                {
                    try
                    {
                        buscarConsumoConsecutivo(validacionesEnteras);
                    }
                    catch
                    {
                        Mensajes.alert("Ocurrió un error en la búsqueda del consumo.", this.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Loads a record by its folio, fills the form, reloads the employee's grid and selects the
        /// matching row. When no record is found the form is cleared but the typed folio is kept.
        /// </summary>
        private void buscarConsumoConsecutivo( int consecutivoConsumo)
        {
            Cursor.Current = Cursors.WaitCursor;            
             // A folio of zero or less is rejected before any state changes.
             if(consecutivoConsumo <= 0)
            {
                Mensajes.alert("Favor de especificar un consecutivo válido", this.Text);
                return;
            }

            productosConsumo = null;
            // Cleared so poblarConsumo reloads the employee from the record.
            empleado = null;
            consumo = consumoModelo.consumoPorConsecutivo(consecutivoConsumo);
            if (consumo != null)
            {
                poblarConsumo();
                // Uses the employee that poblarConsumo just loaded.
                buscarConsumos(empleado.idEmpleado, empleado.sucursal.idSucursal);
                foreach(DataGridViewRow row in dgvRegistros.Rows)
                {
                    // Rows match on the colConsecutivo text; MultiSelect is off, so only one row
                    // stays selected.
                    if (row.Cells["colConsecutivo"].Value.ToString().Equals(consecutivoConsumo.ToString()))
                    {
                        row.Selected = true;
                    }
                }
            }
            else
            {
                limpiar(true);
                txtFolio.Text = consecutivoConsumo.ToString();
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se pudo cargar el registro.", Color.DarkRed);
            }
            // Focus returns to the folio box with its text selected, ready for the next lookup.
            txtFolio.Focus();
            txtFolio.SelectAll();
            Cursor.Current = Cursors.Default;
        }
    }

}
