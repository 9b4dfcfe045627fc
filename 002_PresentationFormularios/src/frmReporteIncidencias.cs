using Common.Cache;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Incidencias: customer incidents, per customer or in general
    /// (reporteIncidenciasCliente, reporteIncidenciasGeneral), shown in a grid.
    /// </summary>
    public class frmReporteIncidencias : Form
    {
        private DateTimePicker txtFechaInicio;
        private DateTimePicker txtFechaFin;
        private CheckBox chkSoloGeneradas;
        private Button btnPorCliente;
        private Button btnGeneral;
        private DataGridView dgvReporte;
        private ReporteModelo reporteModelo = new ReporteModelo();

        public frmReporteIncidencias()
        {
            InitializeComponent();
        }

        private ReporteDTO filtros()
        {
            return new ReporteDTO { fechaInicio = txtFechaInicio.Value.Date, fechaFin = txtFechaFin.Value.Date, sucursal = UsuarioLoginCache.sucursalActual };
        }

        private void mostrar(ReporteDTO reporteDTO)
        {
            Cursor.Current = Cursors.WaitCursor;
            dgvReporte.DataSource = reporteDTO != null ? reporteDTO.reporte : null;
            Cursor.Current = Cursors.Default;
            if (dgvReporte.Rows.Count == 0)
            {
                Mensajes.alert("No se encontró Información para mostrar", Text);
            }
        }

        private void btnPorCliente_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reporteIncidenciasCliente(filtros(), chkSoloGeneradas.Checked));
        }

        private void btnGeneral_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reporteIncidenciasGeneral(filtros(), chkSoloGeneradas.Checked ? (int)EstatusIncidenciaCliente.GENERADA : (int)EstatusIncidenciaCliente.APLICADA));
        }

        private void InitializeComponent()
        {
            this.txtFechaInicio = new DateTimePicker();
            this.txtFechaFin = new DateTimePicker();
            this.chkSoloGeneradas = new CheckBox();
            this.btnPorCliente = new Button();
            this.btnGeneral = new Button();
            this.dgvReporte = new DataGridView();
            this.SuspendLayout();
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.Location = new Point(12, 12);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new Size(110, 23);
            this.txtFechaInicio.TabIndex = 0;
            this.txtFechaInicio.Format = DateTimePickerFormat.Short;
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.Location = new Point(128, 12);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new Size(110, 23);
            this.txtFechaFin.TabIndex = 1;
            this.txtFechaFin.Format = DateTimePickerFormat.Short;
            // 
            // chkSoloGeneradas
            // 
            this.chkSoloGeneradas.Location = new Point(244, 12);
            this.chkSoloGeneradas.Name = "chkSoloGeneradas";
            this.chkSoloGeneradas.Size = new Size(120, 23);
            this.chkSoloGeneradas.TabIndex = 2;
            this.chkSoloGeneradas.Text = "Solo generadas";
            // 
            // btnPorCliente
            // 
            this.btnPorCliente.Location = new Point(370, 11);
            this.btnPorCliente.Name = "btnPorCliente";
            this.btnPorCliente.Size = new Size(100, 25);
            this.btnPorCliente.TabIndex = 3;
            this.btnPorCliente.Text = "Por &Cliente";
            this.btnPorCliente.UseVisualStyleBackColor = true;
            this.btnPorCliente.Click += new EventHandler(this.btnPorCliente_Click);
            // 
            // btnGeneral
            // 
            this.btnGeneral.Location = new Point(476, 11);
            this.btnGeneral.Name = "btnGeneral";
            this.btnGeneral.Size = new Size(100, 25);
            this.btnGeneral.TabIndex = 4;
            this.btnGeneral.Text = "&General";
            this.btnGeneral.UseVisualStyleBackColor = true;
            this.btnGeneral.Click += new EventHandler(this.btnGeneral_Click);
            // 
            // dgvReporte
            // 
            this.dgvReporte.Location = new Point(12, 45);
            this.dgvReporte.Name = "dgvReporte";
            this.dgvReporte.Size = new Size(776, 393);
            this.dgvReporte.TabIndex = 5;
            this.dgvReporte.AllowUserToAddRows = false;
            this.dgvReporte.AllowUserToDeleteRows = false;
            this.dgvReporte.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvReporte.ReadOnly = true;
            this.dgvReporte.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // frmReporteIncidencias
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvReporte);
            this.Controls.Add(this.btnGeneral);
            this.Controls.Add(this.btnPorCliente);
            this.Controls.Add(this.chkSoloGeneradas);
            this.Controls.Add(this.txtFechaFin);
            this.Controls.Add(this.txtFechaInicio);
            this.Name = "frmReporteIncidencias";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte de Incidencias";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
