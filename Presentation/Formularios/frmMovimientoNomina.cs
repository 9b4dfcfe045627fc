/*
 * Lets a user pick a branch and a payroll week, choose an employee, and list, add, edit or delete
 * that employee's payroll movements, with deduction, perception and net totals, plus printing and
 * Excel export of the week. The fields declared with the designer code carry the state: nomina is
 * the current payroll, empleado the chosen employee, movimientoNomina the record being edited
 * (null means a new one), modificarMontos picks update over insert, and cargandoCombos mutes combo
 * handlers while they are being filled. Control flows from Load through cargarCombos,
 * cargarSemanas and obtenerNomina; then seleccionarEmpleado, buscarEmpleado and buscarMovimientos
 * fill the grid; guardar validates, saves, resets the inputs and reloads the grid. Setting control
 * values in code raises their change handlers, so several methods start others indirectly.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmMovimientoNomina : Form
    {
        public frmMovimientoNomina()
        {
            InitializeComponent();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {

        }

        private void frmCalcularNomina_Load(object sender, EventArgs e)
        {
            // The flag must be raised before the combos get their data sources, because binding
            // the branch and week combos raises SelectedValueChanged, and those handlers would
            // otherwise reload weeks and payrolls halfway through setup.
            cargandoCombos = true;
            cargarCombos();
            cargandoCombos = false;

            // Clears the grid and inputs, then looks up the payroll that covers the period date
            // picker's value; passing true suppresses the "not found" message on first load.
            limpiar(true, false);
            obtenerNomina(dtFechaPeriodo.Value, true);
            agregarTips();

            // Deleting is offered only to users holding that permission; the click handler itself
            // does not check it again.
            btnBorrarMovimiento.Visible = UsuarioLoginCache.permisos.Contains("VEN_NOMI_ELI_MOVI");
        }
        private void agregarTips()
        {
            // A single ToolTip serves every button; this runs once, from Load.
            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(btnNueva, "Nuevo Movimiento");
            toolTip1.SetToolTip(btnGuardar, "Guardar Movimiento");
            toolTip1.SetToolTip(btnImprimir, "Imprimir todos los movimientos de la Nómina");
            toolTip1.SetToolTip(btnImprimirEmpleado, "Imprimir movimientos de Empleado");
            toolTip1.SetToolTip(btnExportar, "Exportar a Excel todos los movimientos de la Nómina");
            toolTip1.SetToolTip(btnExportarEmpleado, "Exportar a Excel movimientos de Empleado");
            toolTip1.SetToolTip(btnRefrescar, "Refrescar información");
            toolTip1.SetToolTip(btnSeleccionarEmpleado, "Seleccionar empleado (F1)");
            toolTip1.SetToolTip(btnBorrarMovimiento, "Borrar movimiento");
        }
        private void cargarCombos()
        {
            // The value is true when the user lacks the permission, and it is passed as
            // ocultarPercepciones, so the concept list hides perception concepts from users
            // without it.
            bool verPercepciones = !UsuarioLoginCache.permisos.Contains("VEN_NOMI_VER_PERCE");

            List<ConceptoNomina> lstConceptosNomina = nominaModelo.listaConceptosNomina(verActivos: true, ocultarPercepciones: verPercepciones);
            cboConcepto.DisplayMember = "descripcion";
            cboConcepto.ValueMember = "codigoConcepto";
            cboConcepto.DataSource = lstConceptosNomina;

            // Distinct drops enum members that share a value and the filter keeps only UNA_SEMANA,
            // so the period combo offers exactly one item.
            cboPeriodo.DataSource = Enum.GetValues(typeof(PeriodoSemanas))
                .OfType<PeriodoSemanas>().Distinct()
                .Where(x => x == PeriodoSemanas.UNA_SEMANA)
                .ToList();

            SucursalModelo sucursalModelo = new SucursalModelo();
            var lstSucursales = sucursalModelo.catalogo(false);
            if (lstSucursales.Count() > 0)
            {
                cboSucursal.DisplayMember = "descripcion";
                cboSucursal.ValueMember = "idSucursal";
                cboSucursal.DataSource = lstSucursales;
                // Preselects the branch of the logged-in user; cboSucursal_SelectedValueChanged
                // returns early here because cargandoCombos is still true, which is why
                // cargarSemanas is called explicitly next.
                cboSucursal.SelectedValue = UsuarioLoginCache.sucursalActual.idSucursal;
                cargarSemanas();
            }
            else
            {
                Mensajes.alert("No se encontró el catálogo de Sucursales", this.Text);
            }
        }
        private void cargarSemanas()
        {
            // Requires a branch to be selected, since SelectedValue is parsed as the branch id.
            List<CatalogoGenerico> lstSemanasNomina = nominaModelo.semanasNomina(long.Parse(cboSucursal.SelectedValue.ToString()));
            cboSemanasNomina.DisplayMember = "descripcion";
            cboSemanasNomina.ValueMember = "idCatalogoGenerico";
            // Once loading is over, rebinding here raises cboSemanasNomina_SelectedValueChanged,
            // which loads the payroll of the first listed week into nomina.
            cboSemanasNomina.DataSource = lstSemanasNomina;

            // With no weeks for the branch there is no payroll to work on, so nomina is cleared
            // before limpiar, which then also drops the employee and resets the period date.
            if (lstSemanasNomina.Count() == 0)
            {
                nomina = null;
                limpiar(true, true);
            }
        }
        private void btnSeleccionarEmpleado_Click(object sender, EventArgs e)
        {
            seleccionarEmpleado();
        }
        private void seleccionarEmpleado()
        {
            frmEmpleados frmEmpleados = new frmEmpleados();
            string idEmpleado = frmEmpleados.seleccionarEmpleado(true, this);
            // The selector returns an empty string when nothing was chosen, and then the current
            // employee stays unchanged.
            if (idEmpleado.Trim().Length > 0)
            {
                buscarEmpleado(long.Parse(idEmpleado));
            }
        }
        private void buscarEmpleado(long idEmpleado)
        {
            // The employee is stored before the checks, so it stays selected even when no payroll
            // is loaded and the grid is not filled.
            empleado = empleadoModelo.empleadoPorId(idEmpleado);
            if (nomina == null)
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se encontró nómina dada de alta para la fecha indicada", Color.DarkRed);
            }
            else if (empleado == null)
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se ha seleccionado ningun empleado", Color.DarkRed);
            }
            else
            {
                txtCodigoInterno.Text = empleado.codigo;
                txtEmpleado.Text = empleado.persona.nombre + " " + empleado.persona.apellidoPaterno + " " + empleado.persona.apellidoMaterno;
                txtCodigoInterno.Focus();

                buscarMovimientos(empleado.idEmpleado);
            }
        }
        private void buscarMovimientos(long idEmpleado)
        {
            // Resets the grid and totals before the query, so an employee with no movements shows
            // an empty grid and zero totals. Every caller reaches this point with nomina set.
            limpiarDatosMovimiento();

            // Here the flag is true when the user has the permission; the model receives it
            // directly to decide whether perception movements are returned.
            bool verPercepciones = UsuarioLoginCache.permisos.Contains("VEN_NOMI_VER_PERCE");

            movimientosNominaEmpleado = nominaModelo.movimientosNominaEmpleado(idEmpleado, nomina.idNomina, verPercepciones);
            if ((movimientosNominaEmpleado != null) && (movimientosNominaEmpleado.Count() > 0))
            {
                dgvRegistros.DataSource = movimientosNominaEmpleado;
                // CARGO movements add up to deductions and ABONO movements to perceptions; each
                // sum is formatted with thousands separators and two decimals.
                txtDeducciones.Text = movimientosNominaEmpleado.Where(x => x.modo == TipoMovimientoFinanciero.CARGO).Sum(x => x.monto).ToString("N2");
                txtPercepciones.Text = movimientosNominaEmpleado.Where(x => x.modo == TipoMovimientoFinanciero.ABONO).Sum(x => x.monto).ToString("N2");
                // The net total is perceptions minus deductions, parsed back from the formatted
                // boxes; for example ABONO 1,500.00 and CARGO 300.00 give 1,200.00.
                // imprimirEmpleado later prints these same displayed figures.
                txtTotal.Text = (double.Parse(txtPercepciones.Text) - double.Parse(txtDeducciones.Text)).ToString("N2");

                // Keeps the loaded list on the payroll object as well as in
                // movimientosNominaEmpleado, which validacionConceptoExistente reads.
                nomina.movimientos = movimientosNominaEmpleado;
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "El empleado no tiene movimientos para el periodo seleccionado.", Color.DarkKhaki);
            }
        }
        private void limpiarDatosMovimiento()
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            // Columns are defined in the designer and bound by DataPropertyName, so automatic
            // generation is turned off before rebinding.
            dgvRegistros.AutoGenerateColumns = false;
            dgvRegistros.DataSource = null;
            nomina.movimientos = null;
            txtDeducciones.Text = "0.00";
            txtPercepciones.Text = "0.00";
            txtTotal.Text = "0.00";
        }
        private void frmCalcularNomina_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview enabled, so any key hides the status message and F1 opens
            // the employee selector from whichever control has focus.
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
            if (MessageBox.Show("¿Confirma que desea imprimir los conceptos de todos los empleados?.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            // Printing depends on a configured "impresoraNomina" entry in the user's cached
            // printer list.
            Cursor.Current = Cursors.WaitCursor;
            imprimir();
            Cursor.Current = Cursors.Default;
        }
        private void imprimir()
        {
            DataSet dsMovimientos = exportarMovimientosExcel(0, "Todos", false);
            if (dsMovimientos != null)
            {
                ConfiguracionImpresoras config = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraNomina")).FirstOrDefault();
                if (config != null)
                {
                    ImpresionTicket.impresionNominaMovimientosDataSet(nomina, dsMovimientos, config);
                }
                else
                {
                    Mensajes.alert("No se ha configurado una impresora para Nóminas, favor de validar.", "Impresión nóminas");
                }
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se encontraron movimientos para imprimir.", Color.DarkRed);
            }

        }
        private void btnBuscar_Click(object sender, EventArgs e)
        {

        }

        private void btnGuardar_Click_1(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Saves either a new movement or the one loaded by a grid double-click, then reloads the
        /// employee's grid so the totals reflect the change.
        /// </summary>
        private void guardar()
        {
            long idMovimientoNomina = 0;

            // General checks run first; they also re-read the payroll's current status, so a
            // payroll closed in the meantime blocks the save.
            if (!validaciones())
            {
                return;
            }
            if (!validacionConceptoExistente())
            {
                return;
            }

            // A null movimientoNomina means a new record, so creation audit fields are set only
            // here; an edited record keeps its original creator and creation time.
            if (movimientoNomina == null)
            {
                movimientoNomina = new MovimientoNomina();
                movimientoNomina.usuarioCreacion = UsuarioLoginCache.username;
                movimientoNomina.fechaCreacion = DateTime.Now;
            }

            movimientoNomina.usuarioModificacion = UsuarioLoginCache.username;
            movimientoNomina.fechaModificacion = DateTime.Now;
            movimientoNomina.nomina = nomina;
            movimientoNomina.empleado = empleado;

            movimientoNomina.codigoConcepto = cboConcepto.SelectedValue.ToString();
            movimientoNomina.fechaMovimiento = dtFechaMovimiento.Value;
            // validaciones has already parsed this text without error, and txtMonto_Leave
            // normalises it to a number or "0.00".
            movimientoNomina.monto = double.Parse(txtMonto.Text.Trim());
            movimientoNomina.referencia = txtReferencia.Text.Trim();
            // Marks the record as entered from this window; the grid shows it in
            // colMovimientoVentana, which gates deleting and, with permission, editing.
            movimientoNomina.ventanaMovimientos = true;
            movimientoNomina.periodoSemanas = (PeriodoSemanas)cboPeriodo.SelectedItem;
            // Concepts on the no-period list are always stored as one week, whatever the period
            // combo shows.
            if(Common.Utils.Listas.conceptosSinPeriodos().Contains(cboConcepto.SelectedValue.ToString()))
            {
                movimientoNomina.periodoSemanas = PeriodoSemanas.UNA_SEMANA;
            }

            movimientoNomina.comentarios = txtComentarios.Text.Trim().ToUpper();

            // Set only by dgvRegistros_MouseDoubleClick after loading an editable record; limpiar
            // and a double-click on a non-editable row clear it.
            if (modificarMontos)
            {
                idMovimientoNomina = nominaModelo.modificarMovimientoNomina(movimientoNomina);
            }
            else
            {
                idMovimientoNomina = nominaModelo.altaMovimientoNomina(movimientoNomina);
            }
            // Both model calls return the movement id, and any value above zero counts as success.
            if (idMovimientoNomina > 0)
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Movimiento guardado correctamente.", Color.MediumSeaGreen);
                // Passing false keeps the grid, and because nomina is set the employee stays too;
                // only the entry fields and movimientoNomina are reset.
                limpiar(false, false);
                buscarMovimientos(empleado.idEmpleado);
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Ocurrió un error al guardar el movimiento.", Color.DarkRed);
            }

        }
        private bool validacionConceptoExistente()
        {
            bool resultado = true;

            // Compares against the movements currently loaded for the employee in this week, not
            // against a fresh query.
            if ((movimientosNominaEmpleado != null) && (movimientosNominaEmpleado.Count() > 0))
            {
                int cantidadMovimientos = movimientosNominaEmpleado.Where(x => x.codigoConcepto == cboConcepto.SelectedValue.ToString()).Count();
                if (cantidadMovimientos > 0)
                {
                    // Concepts on the once-per-week list are rejected whenever another movement
                    // with the same code is loaded, and this check runs in edit mode too.
                    if (Common.Utils.Listas.conceptosUnicosPorSemana().Contains(cboConcepto.SelectedValue.ToString()))
                    {
                        Mensajes.alert(string.Format("==>El concepto '{0}' solo se permite una vez por semana", cboConcepto.SelectedValue), this.Text);
                        return false;
                    }
                    else if(!modificarMontos)
                    {
                        if (MessageBox.Show(string.Format("Ya existen {0} movimientos del tipo {1}.\n¿Desea continuar?", cantidadMovimientos, cboConcepto.Text), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            resultado = false;
                        }
                    }
                }
            }
            return resultado;
        }
        private bool validaciones()
        {
            bool resultado = true;
            // Collects every failing rule so that the user sees them all in a single message
            // instead of one at a time.
            StringBuilder stbValidaciones = new StringBuilder();

            if (nomina == null)
            {
                stbValidaciones.Append("==>No existe nómina para la fecha seleccionada.\n");
            }
            else
            {
                // Reloads the payroll by id instead of trusting the cached object, and the status
                // badge is refreshed from that fresh copy.
                Nomina nominaActual = nominaModelo.nominaPorId(nomina.idNomina);
                if (nominaActual == null)
                {
                    stbValidaciones.Append("==>No existe nómina para la fecha seleccionada.\n");
                }
                
                else
                {
                    cambiarEstatusNomina(nominaActual.estatus);
                    // Movements may be added or changed only while the payroll is PROCESADA or
                    // DESCARGADA; any other status skips the remaining field checks.
                    if ((nominaActual.estatus != EstatusNomina.PROCESADA) && (nominaActual.estatus != EstatusNomina.DESCARGADA))
                    {
                        stbValidaciones.Append(string.Format("==>El estatus {0} de la nómina no permite agregar movimientos.\n",nominaActual.estatus));
                    }
                    else
                    {
                        if (empleado == null)
                        {
                            stbValidaciones.Append("==>Favor de seleccionar un empleado (F1).\n");
                        }
                        // "000" is the value limpiar selects to reset the concept combo, so it
                        // counts as no concept chosen.
                        if (cboConcepto.SelectedValue.ToString().Equals("000"))
                        {
                            stbValidaciones.Append("==>Un concepto válido.\n");
                        }
                        if((cboConcepto.SelectedValue.ToString().Equals("007")) && (dtFechaMovimiento.Value.DayOfWeek != DayOfWeek.Wednesday))
                        {
                            stbValidaciones.Append(string.Format("==>Para el concepto '{0}' el día debe ser Miércoles\n", cboConcepto.SelectedValue));
                        }

                        // Formatting both dates as yyyyMMdd and parsing them as integers compares
                        // calendar days only, ignoring time of day, because the eight-digit number
                        // sorts in the same order as the dates; both range ends are inclusive.
                        if ((int.Parse(nomina.fechaInicio.ToString("yyyyMMdd")) > int.Parse(dtFechaMovimiento.Value.ToString("yyyyMMdd"))) || (int.Parse(nomina.fechaFin.ToString("yyyyMMdd")) < int.Parse(dtFechaMovimiento.Value.ToString("yyyyMMdd"))))
                        {
                            stbValidaciones.Append("==>La fecha del movimiento esta fuera del rango de la nómina.\n");
                        }
                        if (int.Parse(dtFechaMovimiento.Value.ToString("yyyyMMdd")) > int.Parse(DateTime.Now.ToString("yyyyMMdd")))
                        {
                            stbValidaciones.Append("==>La fecha del movimiento no puede ser mayor al dia actual.\n");
                        }

                        // Only exactly zero is rejected here; the text has already been normalised
                        // by txtMonto_Leave.
                        if (double.Parse(txtMonto.Text.Trim()) == 0)
                        {
                            stbValidaciones.Append("==>Un monto mayor a cero.\n");
                        }
                        // The period must be non-zero only for concepts that use periods, matching
                        // guardar, which forces one week for the others.
                        if (!Common.Utils.Listas.conceptosSinPeriodos().Contains(cboConcepto.SelectedValue.ToString()))
                        {
                            if ((PeriodoSemanas)cboPeriodo.SelectedItem == PeriodoSemanas.CERO_SEMANAS)
                            {
                                stbValidaciones.Append("==>un periodo mayor a cero\n");
                            }
                        }
                        if (txtComentarios.Text.Trim().Length == 0)
                        {
                            stbValidaciones.Append("==>Unos comentarios.\n");
                        }
                    }
                }

            }

            if (stbValidaciones.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de validar/especificar lo siguiente:\n\n" + stbValidaciones.ToString(), this.Text);
                resultado = false;
            }
            return resultado;
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            limpiar(false, true);
        }
        private void dtFechaPeriodo_ValueChanged(object sender, EventArgs e)
        {
            // A new period date clears the grid and inputs before the matching payroll is looked
            // up, so stale movements from another week are never shown.
            limpiar(true, false);
            obtenerNomina(dtFechaPeriodo.Value, false);
        }
        private void limpiar(bool limpiarFilas, bool vieneDeBoton)
        {
            // The grid is kept when the caller only wants the entry fields reset, as after a save.
            if (limpiarFilas)
            {
                dgvRegistros.DataSource = null;
            }
            // Without a payroll the employee selection is meaningless, so it is cleared, and the
            // period date is reset to today; that assignment raises dtFechaPeriodo_ValueChanged
            // when the value actually changes.
            if (nomina == null)
            {
                Mensajes.mostrarOcultarMensaje(false, lblEstatusNomina, "", Color.MediumSeaGreen);
                txtCodigoInterno.Text = "";
                txtEmpleado.Text = "";
                empleado = null;
                dtFechaPeriodo.Value = DateTime.Now;
            }
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.MediumSeaGreen);
            movimientoNomina = null;
            cboConcepto.SelectedValue = "000";
            txtMonto.Text = "0.00";
            txtReferencia.Text = "";
            cboPeriodo.SelectedItem = PeriodoSemanas.UNA_SEMANA;
            txtComentarios.Text = "";
            // Every reset returns to new-record mode, so the next save inserts instead of
            // updating.
            modificarMontos = false;

            if (vieneDeBoton)
            {
                cboConcepto.Focus();
            }

        }
        private void obtenerNomina(DateTime value, bool vieneDeLoad)
        {
            // The lookup uses the period picker's current value and the selected branch.
            nomina = nominaModelo.nominaPorFecha(dtFechaPeriodo.Value, long.Parse(cboSucursal.SelectedValue.ToString()));
            if (nomina != null)
            {
                txtFechaInicio.Text = nomina.fechaInicio.ToShortDateString();
                txtFechaFin.Text = nomina.fechaFin.ToShortDateString();
                cambiarEstatusNomina(nomina.estatus);
                // Selecting the week in the combo can raise cboSemanasNomina_SelectedValueChanged,
                // which reloads the payroll by id and syncs the dates.
                cboSemanasNomina.SelectedValue = nomina.idNomina;
            }
            else
            {
                // On first load a missing payroll is silent and the date boxes are left as they
                // are; later lookups report it and blank the dates.
                if (!vieneDeLoad)
                {
                    Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se encontró nómina dada de alta para la fecha indicada", Color.DarkRed);
                    txtFechaInicio.Text = "";
                    txtFechaFin.Text = "";
                }
            }
        }
        private void cambiarEstatusNomina(EstatusNomina estatusNomina)
        {
            // PROCESADA shows medium sea green, TERMINADA dark red, PAGADA forest green, and any
            // other status dark khaki.
            Color estatusColor = Color.DarkKhaki;
            if (estatusNomina == EstatusNomina.PROCESADA)
            {
                estatusColor = Color.MediumSeaGreen;
            }
            else if (estatusNomina == EstatusNomina.TERMINADA)
            {
                estatusColor = Color.DarkRed;
            }
            else if (estatusNomina == EstatusNomina.PAGADA)
            {
                estatusColor = Color.ForestGreen;
            }

            Mensajes.mostrarOcultarMensaje(true, lblEstatusNomina, estatusNomina.ToString(), estatusColor);
        }

        private void txtMonto_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keystroke filtering is delegated to Common.Utils.Utils.soloNumerosDecimal.
            Common.Utils.Utils.soloNumerosDecimal(sender, e);
        }

        private void txtMonto_Leave(object sender, EventArgs e)
        {
            // Unparseable text falls back to "0.00"; valid text is reformatted with the culture's
            // number format, so 1500 becomes 1,500.00 with a comma group separator and two
            // decimals.
            if (!double.TryParse(txtMonto.Text.Trim(), out validacionNumerica))
            {
                txtMonto.Text = "0.00";
            }
            else
            {
                txtMonto.Text = double.Parse(txtMonto.Text).ToString("N");
            }
        }
        private void dtFechaMovimiento_ValueChanged(object sender, EventArgs e)
        {
            if ((nomina != null) && (empleado != null))
            {
                // Only warns while the user edits; validaciones applies the same inclusive day
                // range again and blocks the save.
                if ((int.Parse(nomina.fechaInicio.ToString("yyyyMMdd")) > int.Parse(dtFechaMovimiento.Value.ToString("yyyyMMdd"))) || (int.Parse(nomina.fechaFin.ToString("yyyyMMdd")) < int.Parse(dtFechaMovimiento.Value.ToString("yyyyMMdd"))))
                {
                    Mensajes.alert("La fecha del movimiento esta fuera del rango de la nómina.",this.Text);
                }
            }
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            // Re-reads the payroll for the period date, so status changes made elsewhere show up
            // before the employee's movements are reloaded.
            obtenerNomina(dtFechaPeriodo.Value, false);
            if (nomina == null)
            {
                limpiar(false, true);
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se encontró nomina activa.", Color.DarkRed);
            }
            else if (empleado == null)
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No se ha seleccionado ningun empleado", Color.DarkRed);
            }
            else buscarMovimientos(empleado.idEmpleado);
        }

        private void dgvRegistros_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Cell indexes follow the designer's column order: 0 is the hidden id, 1 the concept
            // code, 2 its description, 4 the amount and 12 the hidden mode.
            foreach( DataGridViewRow row in dgvRegistros.Rows)
            {
                // ABONO rows get green amount and mode cells; any other mode is colored as a
                // charge.
                if (row.Cells[12].Value.ToString().Equals("ABONO"))
                {
                    row.Cells[4].Style.BackColor = Color.Green;
                    row.Cells[12].Style.BackColor = Color.Green;
                }
                else
                {
                    row.Cells[4].Style.BackColor = Color.IndianRed;
                    row.Cells[12].Style.BackColor = Color.IndianRed;
                }
                // In a DESCARGADA payroll, concepts whose amounts may be modified are flagged
                // orange red; the hidden id cell gets the same color so SelectionChanged can read
                // it back.
                if ((nomina != null) && (nomina.estatus == EstatusNomina.DESCARGADA) && (Common.Utils.Listas.conceptosModificarMonto().Contains(row.Cells["colConceptoNomina"].Value.ToString())))
                {
                    row.Cells[0].Style.BackColor = Color.OrangeRed;
                    row.Cells["colConceptoNomina"].Style.BackColor = Color.OrangeRed;
                }
            }
        }

        private void dgvRegistros_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvRegistros.CurrentRow == null)
            {
                return;
            }
            // Copies the color coding into the selection colors so that the current row keeps its
            // green, red or orange marks instead of the grid's uniform selection color.
            dgvRegistros.CurrentRow.Cells[4].Style.SelectionBackColor = dgvRegistros.CurrentRow.Cells[12].Style.BackColor;
            dgvRegistros.CurrentRow.Cells["colConceptoNomina"].Style.SelectionBackColor = dgvRegistros.CurrentRow.Cells[0].Style.BackColor;
        }

        private void cboSemanasNomina_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ignored while the combos are being filled and when the combo has no selection.
            if (cboSemanasNomina.SelectedValue == null || cargandoCombos)
            {
                return;
            }
            else
            {
                nomina = nominaModelo.nominaPorId(long.Parse(cboSemanasNomina.SelectedValue.ToString()));
                if (nomina != null)
                {
                    // The default movement date is today once the week has started, otherwise the
                    // week's first day, so the date stays valid for the week's range and is never
                    // in the future.
                    if ((int.Parse(nomina.fechaInicio.ToString("yyyyMMdd")) < int.Parse(DateTime.Now.ToString("yyyyMMdd"))))
                    {
                        dtFechaMovimiento.Value = DateTime.Now;
                    }
                    else
                    {
                        dtFechaMovimiento.Value = nomina.fechaInicio;
                    }
                    // Setting the period date can raise dtFechaPeriodo_ValueChanged, which clears
                    // inputs and looks the payroll up again by date.
                    dtFechaPeriodo.Value = nomina.fechaBase;
                    txtFechaInicio.Text = nomina.fechaInicio.ToShortDateString();
                    txtFechaFin.Text = nomina.fechaFin.ToShortDateString();
                    cambiarEstatusNomina(nomina.estatus);
                    limpiarDatosMovimiento();
                    // Re-running the employee lookup reloads that employee's movements for the
                    // newly selected week.
                    if (empleado != null)
                    {
                        buscarEmpleado(empleado.idEmpleado);
                    }
                }
            }
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            exportarMovimientosExcel(0, "Todos", true);
        }
        private DataSet exportarMovimientosExcel(long idEmpleado, string texto, bool esExcel)
        {
            DataSet dsMovimientos = null;

            if (nomina == null)
            {
                Mensajes.alert("No existe nómina seleccionada.\nFavor de validar.", this.Text);
                return dsMovimientos;
            }

            // The movement table is re-queried on every call, so prints and exports reflect the
            // database rather than the grid.
            nomina.tablaMovimientos = null;
            nomina.tablaMovimientos = nominaModelo.tablaMovimientosNomina(nomina.idNomina, idEmpleado);
            if ((nomina.tablaMovimientos == null) || (nomina.tablaMovimientos.Rows.Count == 0))
            {
                Mensajes.alert("No se pudo obtener la información de los movimientos de la nomina.\nFavor de validar.", this.Text);
                return dsMovimientos;
            }

            dsMovimientos = obtenerDatasetMovimientos(nomina.tablaMovimientos);
            if (dsMovimientos == null)
            {
                Mensajes.alert("No se pudo obtener la información de los movimientos de la nomina.\nFavor de validar DataSet.", this.Text);
                return dsMovimientos;
            }
            else
            {
                if (esExcel)
                {
                    Common.Utils.Utils.exportarTablaMovimientosNomina(dsMovimientos, "movimientosNomina" + nomina.semana + "_" + texto, cboSemanasNomina.Text);
                }
            }

            return dsMovimientos;
        }
        private DataSet obtenerDatasetMovimientos(DataTable tablaMovimientos)
        {
            DataSet dsMovimientos = null;
            if (tablaMovimientos.Rows.Count > 0)
            {
                dsMovimientos = new DataSet();

                DataView tablaVistaMovimientos = new DataView(tablaMovimientos);
                // A distinct copy with only the employee columns yields one row per employee in
                // the movement table.
                DataTable empleados = tablaVistaMovimientos.ToTable(true, new string[] { "idEmpleado", "empleado", "codigo" });

                DataView dv = new DataView();
                DataTable dtConceptos = new DataTable();
                foreach (DataRow dr in empleados.Rows)
                {
                    // The filter is applied to the table's DefaultView and is left in place on
                    // that view after the loop ends.
                    dv = tablaMovimientos.DefaultView;
                    dv.RowFilter = string.Format("idEmpleado='{0}'", dr["idEmpleado"].ToString());
                    dtConceptos = dv.ToTable();
                    // Each employee's movements become their own table, named code#name, so
                    // consumers can split the DataSet by employee.
                    dtConceptos.TableName = string.Format("{0}#{1}", dr["codigo"], dr["empleado"]);
                    dsMovimientos.Tables.Add(dtConceptos);
                }
            }
            return dsMovimientos;
        }

        private void btnImprimirTiraje_Click(object sender, EventArgs e)
        {
            if (empleado == null)
            {
                Mensajes.alert("No se ha seleccionado Empleado.\nFavor de validar.", this.Text);
                return;
            }

            // Exports only the selected employee's movements, labelled with the employee code.
            exportarMovimientosExcel(empleado.idEmpleado, empleado.codigo, true);
        }

        private void btnImprimirEmpleado_Click_1(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            imprimirEmpleado();
            Cursor.Current = Cursors.Default;
        }
        private void imprimirEmpleado()
        {
            if (empleado == null)
            {
                Mensajes.alert("No se ha seleccionado Empleado.\nFavor de validar.", this.Text);
                return;
            }

            ConfiguracionImpresoras config = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraNomina")).FirstOrDefault();
            if (config != null)
            {
                // Prints the totals currently shown in the boxes, last set by buscarMovimientos,
                // for the selected employee.
                ImpresionTicket.impresionNominaMovimientos(config, nomina, double.Parse(txtDeducciones.Text), double.Parse(txtPercepciones.Text), double.Parse(txtTotal.Text), empleado.codigo);
            }
            else
            {
                Mensajes.alert("No se ha configurado una impresora para Nóminas, favor de validar.", "Impresión nóminas");
            }
        }

        private void cboSucursal_SelectedValueChanged(object sender, EventArgs e)
        {
            // Muted during initial loading, since cargarCombos calls cargarSemanas itself.
            if (cargandoCombos)
            {
                return;
            }
            else cargarSemanas();
        }

        private void dgvRegistros_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Resets the entry fields to new-record mode first, so a double-click on a row that
            // cannot be edited leaves a blank new entry.
            modificarMontos = false;
            cboConcepto.SelectedValue = "000";
            txtMonto.Text = "0.00";
            txtReferencia.Text = "";
            txtComentarios.Text = "";
            cboPeriodo.SelectedItem = PeriodoSemanas.UNA_SEMANA;
            movimientoNomina = null;
            // A row is editable only while the payroll is DESCARGADA or PROCESADA, and only if its
            // concept is on the modify-amount list or it was entered from this window and the user
            // holds the modify permission.
            if (nomina != null)
                if ((nomina.estatus == EstatusNomina.DESCARGADA) || (nomina.estatus == EstatusNomina.PROCESADA))
                    if ((dgvRegistros.CurrentRow != null) && (Common.Utils.Listas.conceptosModificarMonto().Contains(dgvRegistros.CurrentRow.Cells["colConceptoNomina"].Value.ToString())
                        || (dgvRegistros.CurrentRow.Cells["colMovimientoVentana"].Value.ToString().ToString().Equals("1") && UsuarioLoginCache.permisos.Contains("VEN_NOMI_MOD_MOVI")) ))
                    {
                        // Loads a fresh copy by id instead of using the grid values; if it is
                        // missing, the form stays in new-record mode.
                        MovimientoNomina movimientoNomina  = nominaModelo.movimientosNominaPorId(long.Parse(dgvRegistros.CurrentRow.Cells["colIMovimientoNomina"].Value.ToString()));
                        if (movimientoNomina == null)
                        {
                            return;
                        }
                        this.movimientoNomina = movimientoNomina;
                        cboConcepto.SelectedValue = movimientoNomina.codigoConcepto;
                        txtMonto.Text = movimientoNomina.monto.ToString("N");
                        txtReferencia.Text = movimientoNomina.referencia;
                        txtComentarios.Text = movimientoNomina.comentarios;
                        // The movement date picker is not filled from the record, so a save uses
                        // whatever date the picker currently shows.
                        cboPeriodo.SelectedItem = movimientoNomina.periodoSemanas;
                        modificarMontos = true;
                    }
        }

        private void btnBorrarMovimiento_Click(object sender, EventArgs e)
        {
            if ((dgvRegistros.CurrentRow == null) || (empleado == null) || (nomina == null))
            {
                Mensajes.alert("Es necesario seleccionar un registro.", this.Text);
                return;
            }
            
            if ((nomina.estatus != EstatusNomina.PROCESADA) && (nomina.estatus != EstatusNomina.DESCARGADA))
            {
                Mensajes.alert("El estatus de la nómina debe de ser 'PROCESADA' o 'DESCARGADA'.", this.Text);
                return;
            }
            // Movements not entered from this window, marked "0", are refused.
            if (dgvRegistros.CurrentRow.Cells["colMovimientoVentana"].Value.ToString().Equals("0"))
            {
                Mensajes.alert("El Movimiento no se puede borrar.", this.Text);
                return;
            }

            // The confirmation shows the concept code and description from the grid and defaults
            // to No.
            if (MessageBox.Show(string.Format("¿Confirma que desea eliminar el movimiento seleccionado\n[{0} - {1}] del empleado\n[{2}]?.", dgvRegistros.CurrentRow.Cells[1].Value, dgvRegistros.CurrentRow.Cells[2].Value, txtEmpleado.Text), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            // The model receives the movement id from the hidden first column and the employee id;
            // only a successful delete reloads the grid, and a failure shows no message.
            bool borrado = nominaModelo.eliminarMovimiento(long.Parse(dgvRegistros.CurrentRow.Cells[0].Value.ToString()), empleado.idEmpleado);
            if (borrado)
            {
                buscarMovimientos(empleado.idEmpleado);
            }
        }
    }
}
