/*
 * Form for recording and reviewing extra-day entries per employee. It lists records for the chosen
 * date range, lets the user pick an employee and enter date, amount, comments and status, and then
 * validates and saves through DiaExtraModelo. It can also print tickets for a loaded record and
 * export the range to Excel. The fields empleado and diaExtra carry the working state between
 * handlers: diaExtra null means a new record, while a non-null diaExtra means a record loaded by
 * double-clicking the grid. After a successful save the grid is reloaded.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Utils;

namespace Presentation.Formularios
{
    public partial class frmExtras : Form
    {

        /// <summary>
        /// Only serves as the out target of TryParse in txtMonto_Leave; its value is not read
        /// elsewhere.
        /// </summary>
        double validacionNumerica = 0.0;

        EmpleadoModelo empleadoModelo = new EmpleadoModelo();
        /// <summary>
        /// Set by buscarEmpleado and cleared by limpiar; validaciones refuses to save while it is
        /// null.
        /// </summary>
        Empleado empleado = null;
        DiaExtraModelo diaExtraModelo = new DiaExtraModelo();
        ReporteModelo reporteModelo = new ReporteModelo();

        RetiroModelo retiroModelo = new RetiroModelo();
        

        /// <summary>
        /// Null means the next save creates a record; non-null means an edit. guardar creates it
        /// when null and leaves it assigned, so a second Guardar click takes the edit-path
        /// validation.
        /// </summary>
        DiaExtra diaExtra = null;
        List<DiaExtra> listadoDiasExtra = null;

        /// <summary>
        /// Shared between datosReporte, which fills the filters, and generarExcel, which replaces
        /// it with the model's result.
        /// </summary>
        ReporteDTO reporteDTO = new ReporteDTO();

        public frmExtras()
        {
            InitializeComponent();
        }

        private void frmExtras_Load(object sender, EventArgs e)
        {
            cargarCombos();
            cargarInformacion();
        }

   

        /// <summary>
        /// With AutoGenerateColumns off, only the designer columns show, bound by DataPropertyName.
        /// The boolean flags and RECHAZADO are passed straight to the model. An empty result shows
        /// a message, but a non-empty one does not hide an earlier message.
        /// </summary>
        void cargarInformacion()
        {
            dgvDiasExtra.AutoGenerateColumns = false;

            listadoDiasExtra = diaExtraModelo.listadoDiasExtra(dtFechaInicio.Value, dtFechaFin.Value, EstatusDiaExtra.RECHAZADO, false, chkFiltroFechaDiaExtra.Checked, false);
            dgvDiasExtra.DataSource = listadoDiasExtra;

            if (dgvDiasExtra.Rows.Count == 0)
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No existe información para mostrar.", Color.DarkRed);
            }
         
        }

        void cargarCombos()
        {
            // SelectedItem is then a boxed EstatusDiaExtra, which is why other handlers cast it
            // directly; binding also raises SelectedValueChanged while diaExtra is still null.
            cboEstatus.DataSource = Enum.GetValues(typeof(EstatusDiaExtra));
        }

        private void btnSeleccionarEmpleado_Click(object sender, EventArgs e)
        {
            seleccionarEmpleado();
        }

        /// <summary>
        /// Opens frmEmpleados in selection mode; a blank or whitespace id means nothing was chosen
        /// and the current employee stays. long.Parse throws if the returned id is not numeric.
        /// </summary>
        void seleccionarEmpleado()
        {
            frmEmpleados sb = new frmEmpleados();
            var idEmpleado = sb.seleccionarEmpleado(true, this);


            if (idEmpleado.Trim().Length > 0)
            {
                buscarEmpleado(long.Parse(idEmpleado));
            }
        }

        /// <summary>
        /// On a failed lookup empleado becomes null but the code and name boxes keep their old
        /// text. When editing, the loaded diaExtra also receives the employee and display name so
        /// guardar sends them.
        /// </summary>
        void buscarEmpleado(long idEmpleado, bool buscarPrestamos = true)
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

                if (diaExtra != null)
                {
                    diaExtra.empleado = empleado;
                    diaExtra.empleadoStr = txtEmpleado.Text;
                }

                txtCodigoInterno.Focus();
            }
        }

        /// <summary>
        /// KeyPreview is on, so any key first hides the status label; F1 is a shortcut for the
        /// employee picker.
        /// </summary>
        private void frmExtras_KeyDown(object sender, KeyEventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);

            if (e.KeyData == Keys.F1)
            {
                seleccionarEmpleado();
            }
        }

        private void txtMonto_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumerosDecimal(sender, e);
        }

        /// <summary>
        /// A valid amount is reformatted with "N" (current culture, two decimals, group
        /// separators), for example 1234.5 becomes 1,234.50 under en-US. double.Parse accepts
        /// thousands separators by default, so later parses of this text still work; invalid text
        /// resets to 0.00.
        /// </summary>
        private void txtMonto_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtMonto.Text.Trim(), out validacionNumerica))
            {
                txtMonto.Text = "0.00";
            }
            else
            {
                txtMonto.Text = double.Parse(txtMonto.Text).ToString("N");
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);

            if (!validaciones())
            {
                return;
            }

            guardar();
        }

        /// <summary>
        /// Collects every problem into one StringBuilder and shows them together, returning false
        /// if any were found. Date values include the time of day.
        /// </summary>
        private bool validaciones()
        {
            var resp = true;
            bool requerirComentarios = false;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (empleado == null)
            {
                sb.Append("==>Un empleado\n");
            }

            // Duplicate and date checks apply only to new records.
            if (empleado != null && diaExtra == null)
            {
                var existeRegistro = diaExtraModelo.validaDiaExtraExistente(empleado.idEmpleado, dtFechaExtra.Value);
                if (existeRegistro)
                {
                    sb.Append("==>El empleado ya tiene registro para la fecha indicada "+ dtFechaExtra.Value.ToShortDateString() +".\n");
                }


                // Math.Round uses banker's rounding. A date exactly one day back gives 1 and is
                // rejected, while one 3 hours earlier gives 0.125, which rounds to 0 and is
                // accepted.
                var dias = Math.Round((DateTime.Now - dtFechaExtra.Value).TotalDays, 0);

                if (dias > 0)
                {
                    sb.Append("==>La fecha del día extra debe ser mayor o igual al día Actual.\n");
                }
            }

            if ((EstatusDiaExtra)cboEstatus.SelectedItem != EstatusDiaExtra.SOLICITUD)
            {

                //Nuevo
                if (diaExtra == null)
                {
                    sb.Append("==>El estatus inicial debe de ser 'SOLICITUD'.\n");
                }
            }

            // Editing a record: AUTORIZADO needs comments, and RECHAZADO needs a cut user and
            // enough cash when the VALIDAR_CORTE_DIA_EXTRA parameter is active. Both statuses set
            // requerirComentarios, which also gates the nonzero-amount check below.
            if (diaExtra != null)
            {
                if ((EstatusDiaExtra)cboEstatus.SelectedItem == EstatusDiaExtra.AUTORIZADO)
                {
                    requerirComentarios = true;

                    if (txtComentarios.Text.Trim().Length == 0)
                    {
                        sb.Append("==>Unos comentarios.\n");
                    }
                }
                else if ((EstatusDiaExtra)cboEstatus.SelectedItem == EstatusDiaExtra.RECHAZADO)
                {
                    if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.VALIDAR_CORTE_DIA_EXTRA))
                    {
                        if (txtUsuarioCorte.Text.Trim().Length == 0)
                        {
                            sb.Append("==>Un usuario para el corte.\n");
                        }
                        else
                        {
                            // buscarRetiroDiario returns 0 when no withdrawal record exists, so
                            // any positive amount is then reported as exceeding it.
                            var montoDisponible = buscarRetiroDiario();

                            if (montoDisponible < double.Parse(txtMonto.Text.Trim() ))
                            {
                                sb.Append("==>Monto excede el disponible en caja para usuario especificado.\n");
                            }
                        }
                    }
                    
                    requerirComentarios = true;
                }

                if ((EstatusDiaExtra)cboEstatus.SelectedItem == EstatusDiaExtra.SOLICITUD)
                {
                    sb.Append("==>El estatus debe de ser distinto a 'SOLICITUD'.\n");
                }
            }

            // NOMINA is rejected here for both new and existing records.
            if ((EstatusDiaExtra)cboEstatus.SelectedItem == EstatusDiaExtra.NOMINA)
            {
                sb.Append("==>El estatus 'NOMINA' no se puede usar en ésta ventana .\n");
            }

            if (requerirComentarios && double.Parse(txtMonto.Text.Trim()) == 0.0)
            {
                sb.Append("==>Un Monto mayor a Cero.\n");
            }

            if (sb.ToString().Trim().Length > 0)
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Favor de validar los mensajes", Color.DarkRed);
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + sb.ToString(), this.Text);
                resp = false;
            }

            return resp;
        }

        /// <summary>
        /// A new record gets creation user, time and branch, and fechaNomina starts at
        /// DateTime.MinValue. The editable fields are then copied from the controls on every save.
        /// </summary>
        void guardar()
        {
            if (diaExtra == null)
            {
                diaExtra = new DiaExtra()
                {
                    usuarioCreacion = UsuarioLoginCache.username,
                    fechaCreacion = DateTime.Now,
                    sucursal = UsuarioLoginCache.sucursalActual,
                    fechaNomina = DateTime.MinValue

                };
            }

            diaExtra.empleado = empleado;
            diaExtra.fechaDiaExtra = dtFechaExtra.Value;
            diaExtra.monto = double.Parse(txtMonto.Text);
            diaExtra.comentarios = txtComentarios.Text.ToUpper();
            diaExtra.estatus = (EstatusDiaExtra)cboEstatus.SelectedItem;
            diaExtra.usuarioModificacion = UsuarioLoginCache.username;
            diaExtra.fechaModificacion = DateTime.Now;
            // Cleared on every save and refilled only for RECHAZADO with the cut parameter active,
            // so other statuses store an empty cut user.
            diaExtra.usuarioCorte = "";

            // fechaNomina is taken from the picker only for AUTORIZADO; otherwise it keeps its
            // prior value.
            if (diaExtra.estatus == EstatusDiaExtra.AUTORIZADO)
            {
                diaExtra.fechaNomina = dtFechaNomina.Value;
            }
            else if (diaExtra.estatus == EstatusDiaExtra.RECHAZADO)
            {
                if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.VALIDAR_CORTE_DIA_EXTRA))
                {
                    diaExtra.usuarioCorte = txtUsuarioCorte.Text.ToUpper();
                }
            }

            var resDia = diaExtraModelo.guardar(diaExtra);

            // The model's return value is treated as success when greater than zero.
            if (resDia > 0)
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Registro guardado correctamente.", Color.MediumSeaGreen);
                cargarInformacion();
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Ocurrió un error al guardar la información.", Color.DarkRed);
            }
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            limpiar(true);
        }

        /// <summary>
        /// Returns the form to new-record mode. Setting SelectedItem to SOLICITUD raises
        /// SelectedValueChanged, which hides the cut-user fields, and the payroll-date fields are
        /// hidden here as well.
        /// </summary>
        void limpiar(bool vieneDeBoton)
        {
            txtUsuarioCorte.Text = "";
            diaExtra = null;
            empleado = null;
            txtCodigoInterno.Text = "";
            txtEmpleado.Text = "";
            txtMonto.Text = "0.00";
            txtComentarios.Text = "";
            cboEstatus.SelectedItem = EstatusDiaExtra.SOLICITUD;
            panelControles.Enabled = true;
            btnGuardar.Enabled = true;
            btnImprimir.Enabled = false;

            dtFechaNomina.Visible = false;
            lblFechaNomina.Visible = false;

            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            txtUsuarioCorte.Text = "";
            obtenerInformacion();
        }

        /// <summary>
        /// Drops the loaded record so the next save is treated as new, but keeps the selected
        /// employee and the typed values.
        /// </summary>
        void obtenerInformacion()
        {
            btnGuardar.Enabled = true;
            diaExtra = null;
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            cargarInformacion();
        }

        /// <summary>
        /// Cells[0] is the hidden colIdDiaExtra column, and the record is reloaded from the model
        /// by that id. diaExtra is assigned before buscarEmpleado and before the combo changes, so
        /// the employee is copied into it and SelectedValueChanged sees an existing record. Only
        /// SOLICITUD records stay editable.
        /// </summary>
        private void dgvDiasExtra_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            txtUsuarioCorte.Text = "";

            panelControles.Enabled = true;
            btnImprimir.Enabled = false;

            if (dgvDiasExtra.CurrentRow != null)
            {
                diaExtra = diaExtraModelo.diaExtraPorId(long.Parse(dgvDiasExtra.CurrentRow.Cells[0].Value.ToString()));

                if (diaExtra != null)
                {
                    buscarEmpleado(diaExtra.empleado.idEmpleado);
                    txtComentarios.Text = diaExtra.comentarios;
                    txtMonto.Text = diaExtra.monto.ToString("N");
                    cboEstatus.SelectedItem = diaExtra.estatus;
                    txtUsuarioCorte.Text = diaExtra.usuarioCorte;
                    panelControles.Enabled = (diaExtra.estatus == EstatusDiaExtra.SOLICITUD);
                    btnGuardar.Enabled = (diaExtra.estatus == EstatusDiaExtra.SOLICITUD);

                    btnImprimir.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Resets both optional field groups, then shows the payroll date for AUTORIZADO or the cut
        /// user for RECHAZADO, and only for an existing record.
        /// </summary>
        private void cboEstatus_SelectedValueChanged(object sender, EventArgs e)
        {
            lblFechaNomina.Visible = false;
            dtFechaNomina.Visible = false;

            lblUsuarioCorte.Visible = false;
            txtUsuarioCorte.Visible = false;

            if ((EstatusDiaExtra)cboEstatus.SelectedItem == EstatusDiaExtra.AUTORIZADO && diaExtra != null)
            {
                lblFechaNomina.Visible = true;
                dtFechaNomina.Visible = true;
            }


            if ((EstatusDiaExtra)cboEstatus.SelectedItem == EstatusDiaExtra.RECHAZADO && diaExtra != null)
            {
                lblUsuarioCorte.Visible = UsuarioLoginCache.parametrosActivos.Contains(Parametros.VALIDAR_CORTE_DIA_EXTRA);
                txtUsuarioCorte.Visible = UsuarioLoginCache.parametrosActivos.Contains(Parametros.VALIDAR_CORTE_DIA_EXTRA);

                txtUsuarioCorte.Focus();
            }
        }

        /// <summary>
        /// Refreshing first also clears the loaded record before exporting the current range.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);
            obtenerInformacion();
            generarExcel();
        }

        void generarExcel()
        {
            reporteDTO = datosReporte();
            reporteDTO = reporteModelo.reporteDiasExtra(reporteDTO);

            if (reporteDTO != null && reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                // A DataTable refuses to remove a column that belongs to its primary key, so the
                // key is cleared before the id columns are dropped.
                reporteDTO.reporte.PrimaryKey = null;

                if (reporteDTO.reporte.Columns.Contains("idDiaExtra"))
                {
                    reporteDTO.reporte.Columns.Remove("idDiaExtra");
                }

                if (reporteDTO.reporte.Columns.Contains("idEmpleado"))
                {
                    reporteDTO.reporte.Columns.Remove("idEmpleado");
                }

                if (reporteDTO.reporte.Columns.Contains("idSucursal"))
                {
                    reporteDTO.reporte.Columns.Remove("idSucursal");
                }

                if (reporteDTO.reporte.Columns.Contains("estatus"))
                {
                    reporteDTO.reporte.Columns.Remove("estatus");
                }

                // Requires the report to contain empleadoStr and estatusStr; the column indexer
                // returns null for a missing name.
                reporteDTO.reporte.Columns["empleadoStr"].ColumnName = "empleadoStr";
                reporteDTO.reporte.Columns["empleadoStr"].ColumnName = "Empleado";
                reporteDTO.reporte.Columns["estatusStr"].ColumnName = "Estatus";
                
                Common.Utils.Utils.exportarTablaExcel(reporteDTO.reporte, "Reporte Dias Extra", "diasExtra");
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "Exportado correctamente.", Color.MediumSeaGreen);
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblEstatus, "No existe información para exportar.", Color.DarkRed);
            }
        }

        /// <summary>
        /// Mutates the shared reporteDTO rather than building a new one. The creation-date flag
        /// comes from chkFiltroFechaDiaExtra.
        /// </summary>
        ReporteDTO datosReporte()
        {
            reporteDTO.sucursal = new Sucursal() { idSucursal = UsuarioLoginCache.sucursalActual.idSucursal };
            reporteDTO.fechaInicio = dtFechaInicio.Value;
            reporteDTO.fechaFin = dtFechaFin.Value;
            reporteDTO.filtroFechaCreacion = chkFiltroFechaDiaExtra.Checked;
            return reporteDTO;
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (dgvDiasExtra.CurrentRow != null)
            {
                imprimirAdquisicion(true);
            }
        }

        /// <summary>
        /// Prints the record held in diaExtra, not the grid's current row, as two tickets in order:
        /// ORIGINAL then COPIA. The printer configuration is the first entry whose
        /// elementoImpresion is impresoraDiaExtra.
        /// </summary>
        void imprimirAdquisicion(bool vieneDeBoton)
        {
            Cursor.Current = Cursors.WaitCursor;

            var configuracionImpresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraDiaExtra")).FirstOrDefault();

            if (configuracionImpresora != null)
            {
                ImpresionTicket.impresionExtra(configuracionImpresora, diaExtra, "ORIGINAL");
                ImpresionTicket.impresionExtra(configuracionImpresora, diaExtra, "COPIA");
            }
            else
            {
                Mensajes.alert("No se ha configurado una impresora para los días extra. Favor de validar.", this.Text);
            }
      
            
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Disabling print on any selection change prevents printing a record other than the one
        /// loaded by double-click.
        /// </summary>
        private void dgvDiasExtra_SelectionChanged(object sender, EventArgs e)
        {
            btnImprimir.Enabled = false;
        }

        /// <summary>
        /// Looks up today's cash withdrawal record for the branch and the typed cut user. The
        /// identifier is today's date formatted as yyMMdd and parsed to a six-digit int, and the
        /// method returns the record's montoActual, or 0 when none is found.
        /// </summary>
        double buscarRetiroDiario()
        {
            var idRetiroDiario = int.Parse(DateTime.Now.ToString("yyMMdd"));

            RetiroDiario retiroDiario = new RetiroDiario() {
                identificador = idRetiroDiario,
                sucursal = UsuarioLoginCache.sucursalActual,
                usuarioReportar = txtUsuarioCorte.Text.Trim().ToUpper()
            };

            retiroDiario = retiroModelo.buscarRetiroDiario(retiroDiario);

            if (retiroDiario != null)
            {
                return retiroDiario.montoActual;
            }

            return 0;
        }

        /// <summary>
        /// Uppercasing matches what guardar and buscarRetiroDiario send.
        /// </summary>
        private void txtUsuarioCorte_Leave(object sender, EventArgs e)
        {
            txtUsuarioCorte.Text = txtUsuarioCorte.Text.ToUpper();
        }

        /// <summary>
        /// Looks the column up by its Name, so renaming colFechaCreacion in the designer silently
        /// disables this toggle.
        /// </summary>
        private void chkFechaCreacion_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvDiasExtra.Columns.Contains("colFechaCreacion"))
            {
                dgvDiasExtra.Columns["colFechaCreacion"].Visible = chkFechaCreacion.Checked;
            }
        }
    }
}
