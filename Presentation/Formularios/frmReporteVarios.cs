/*
 * Exports date-range reports to Excel and builds charts for a chosen period and element. The
 * report buttons call generar with a code, which checks the dates and then runs generarReporte.
 * generarReporte fills a ReporteDTO with the picked dates and the current branch, calls the
 * matching ReporteModelo method and exports the table it returns. btnConsultar maps the period and
 * element to an operation code and hands the result table to frmGrafica. Both paths share the
 * reporteModelo and reporteDTO fields, and each path sets the connection type before calling the
 * model.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.ValueObjects;
using Common.Utils;
using Common.Objetos;
using Domain.Models;

namespace Presentation.Formularios
{
    public partial class frmReporteVarios : Form
    {
        ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// Replaced on each request by the DTO the model returns, so it only holds the latest
        /// result.
        /// </summary>
        ReporteDTO reporteDTO = new ReporteDTO();

        public frmReporteVarios()
        {
            InitializeComponent();
        }
        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
        }
        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }
        /// <summary>
        /// Releases mouse capture, then sends WM_SYSCOMMAND with SC_DRAGMOVE so Windows drags the
        /// form as if by its title bar.
        /// </summary>
        private void moverVentana()
        {
            const int WM_SYSCOMMAND = 0x112;
            const int SC_DRAGMOVE = 0xF012;
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, WM_SYSCOMMAND, SC_DRAGMOVE, 0);
        }

        private void btnFormasPago_Click(object sender, EventArgs e)
        {

            generar(0);
        }

        /// <summary>
        /// Codes used by the buttons: 0 for forms of payment, 1 for shipment tracking, 2 for driver
        /// orders; nothing is queried when validation fails.
        /// </summary>
        private void generar(int tipoReporte)
        {
            if (!validaciones())
                return;
            generarReporte(tipoReporte);
        }
        private void generarReporte(int tipoReporte)
        {
            string charset = "";
            // Set before every query, because the same model instance also serves the chart path.
            reporteModelo.tipoConexion = TipoConexion.SERVIDOR;

            reporteDTO = datosReporte();


            if (tipoReporte == 0)
            {
                charset = "FormasPago";
                reporteDTO = reporteModelo.reporteFormasPago(reporteDTO);                
            }

              

            if (tipoReporte == 1)
            {
                charset = "SeguimientoEnvios";
                reporteDTO = reporteModelo.reporteSeguimientoEnvio(reporteDTO);
            }
                


            if (tipoReporte == 2)
            {
                charset = "SeguimientoPedidosChofer";
                reporteDTO = reporteModelo.reportePedidosChofer(reporteDTO);
            }
                


            // Exports only when the model returned a non-null table with at least one row;
            // otherwise the user gets an alert.
            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                // Driver orders go to a workbook with several sheets; every other report exports a
                // single table, named from charset plus today's date in brackets as dd-MM-yyyy,
                // with charset also passed as the third argument.
                if (tipoReporte == 2)
                {
                   
                    DataSet DataSetExcel = new DataSet();
                    DataView dtv = new DataView(reporteDTO.reporte);
                    // ToTable with distinct set to true keeps one row per distinct value of the
                    // chofer column.
                    DataTable dtchoferes = dtv.ToTable(true, "chofer");
                    DataView dv = new DataView();
                    DataTable newtable = new DataTable();
                    foreach (DataRow dr in dtchoferes.Rows)
                    {
                        // The table's DefaultView is reused and its RowFilter is reset on each
                        // pass; ToTable copies only the rows that pass the current filter.
                        dv = reporteDTO.reporte.DefaultView;
                        // Single quotes are doubled so a name containing an apostrophe does not
                        // break the filter expression.
                        dv.RowFilter = string.Format("chofer='{0}'", dr["chofer"].ToString().Replace("'", "''"));
                        newtable = dv.ToTable();
                        newtable.TableName = dr["chofer"].ToString();
                        DataSetExcel.Tables.Add(newtable);
                    }
                    reporteDTO.reporte.TableName = "Todos";
                    DataSetExcel.Tables.Add(reporteDTO.reporte);

                    Utils.exportarExcelEntregas(DataSetExcel, "entregasChofer", "Entregas por Chofer");
                }
                else
                    Utils.exportarTablaExcel(reporteDTO.reporte, string.Format("{1}_[{0:dd-MM-yyyy}]",
                        DateTime.Now, charset), charset);
                // Disposed after export; the reporteDTO field still points to it until the next
                // request.
                reporteDTO.reporte.Dispose();
            }
            else
                Mensajes.alert("No se encontró Información para exportar", Text);
        }

        /// <summary>
        /// Both paths build their request here, so reports and charts use the same date pickers and
        /// the branch held in UsuarioLoginCache.
        /// </summary>
        private ReporteDTO datosReporte()
        {
            ReporteDTO datos = new ReporteDTO();
            datos.fechaInicio = txtFechaInicio.Value;
            datos.fechaFin = txtFechaFin.Value;
            datos.sucursal = UsuarioLoginCache.sucursalActual;
            
            return datos;
        }

        private void btnSeguimientoEnvios_Click(object sender, EventArgs e)
        {
            generar(1);
        }

        private void btnPedidosChofer_Click(object sender, EventArgs e)
        {
            generar(2);
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// cboElemento is limited to ENVIOS and PEDIDOS, ordered by numeric value; btnConsultar
        /// treats any element other than ENVIOS as PEDIDOS.
        /// </summary>
        private void frmReporteVarios_Load(object sender, EventArgs e)
        {
            // Fill the combo box with all enumeration values.
            cboElemento.DataSource = Enum.GetValues(typeof(Elemento));

            // Get only elements that meet some condition.
            cboElemento.DataSource = Enumerable.OfType<Elemento>(Enum.GetValues(typeof(Elemento))).Distinct().OrderBy(x => (int)x).Where(x => x == Elemento.ENVIOS || x == Elemento.PEDIDOS).ToList();

            // Set up the combo box with the PeriodoGrafica enumeration.
            cboPeriodo.DataSource = Enum.GetValues(typeof(PeriodoGrafica));
        }
        /// <summary>
        /// Dates are compared as yyyyMMdd integers, so times are ignored: a start date later on the
        /// same day as the end date still passes. Returns true when no message was collected;
        /// otherwise it shows the messages under a header and returns false.
        /// </summary>
        bool validaciones()
        {
            bool errorInicio = true;
            var sb = new System.Text.StringBuilder();

            if (int.Parse(txtFechaInicio.Value.ToString("yyyyMMdd")) > int.Parse(txtFechaFin.Value.ToString("yyyyMMdd")))
            {
                sb.Append("==>La fecha inicial no puede ser mayor a la fecha final\n");
            }

            if (sb.ToString().Trim().Length > 0)
            {
                if (sb.ToString().Trim().Length > 0)
                {
                    sb.Insert(0, "***********Información del Reporte***********\n");
                    sb.Append("\n");
                }

                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + sb.ToString(), Text);
                errorInicio = false;
            }
            return errorInicio;
        }
        /// <summary>
        /// ENVIOS maps to operations 0, 1 and 2 for seven days, four weeks and six months, and any
        /// other element maps to 3, 4 and 5; for example, CUATRO_SEMANAS with PEDIDOS gives 4. If
        /// the period matches no case, operacion stays -1.
        /// </summary>
        private void btnConsultar_Click(object sender, EventArgs e)
        {
            int operacion = -1;
            string titulo = "";
            reporteModelo.tipoConexion = TipoConexion.SERVIDOR;

            reporteDTO = datosReporte();

            switch ((PeriodoGrafica)cboPeriodo.SelectedValue)
            {
                case PeriodoGrafica.SIETE_DIAS:
                    operacion = ((Elemento)cboElemento.SelectedValue) == Elemento.ENVIOS ? 0 : 3;
                    titulo = "Grafica de los ultimos siete días " + ((Elemento)cboElemento.SelectedValue).ToString();
                    break;
                case PeriodoGrafica.CUATRO_SEMANAS:
                    operacion = ((Elemento)cboElemento.SelectedValue) == Elemento.ENVIOS ? 1 : 4;
                    titulo = "Grafica de las ultimas cuatro semanas " + ((Elemento)cboElemento.SelectedValue).ToString();
                    break;
                case PeriodoGrafica.SEIS_MESES:
                    operacion = ((Elemento)cboElemento.SelectedValue) == Elemento.ENVIOS ? 2 : 5;
                    titulo = "Grafica de los ultimos seis meses " + ((Elemento)cboElemento.SelectedValue).ToString();
                    break;
            }
            reporteDTO.operacion = operacion;
            reporteDTO = reporteModelo.reporteGraficas(reporteDTO);
            if (reporteDTO.reporte.Rows.Count > 0)
            {
                // The chart form is created inside a using block, so it is disposed once
                // crearGrafica returns.
                using (frmGrafica frmGrafica = new frmGrafica())
                {
                    frmGrafica.crearGrafica(this, titulo, reporteDTO.reporte);
                }
            }
            else
                Mensajes.alert("No se encontró Información para generar la Gráfica", Text);
            // Runs whether or not a chart was shown.
            reporteDTO.reporte.Dispose();
        }
    }
}
