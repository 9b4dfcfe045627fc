using Common.Cache;
using Common.Objetos;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Movimientos de Nómina: payroll movements of a concept and employee
    /// (reporteMovimientosNomina), shown in a grid.
    /// </summary>
    public class frmReporteMovimientosNomina : Form
    {
        private DateTimePicker txtFechaInicio;
        private DateTimePicker txtFechaFin;
        private TextBox txtCodigoConcepto;
        private TextBox txtIdEmpleado;
        private CheckBox chkPercepciones;
        private Button btnConsultar;
        private DataGridView dgvReporte;
        private ReporteModelo reporteModelo = new ReporteModelo();

        public frmReporteMovimientosNomina()
        {
            InitializeComponent();
        }

        private ReporteDTO filtros()
        {
            return new ReporteDTO { fechaInicio = txtFechaInicio.Value.Date, fechaFin = txtFechaFin.Value.Date, sucursal = UsuarioLoginCache.sucursalActual };
        }

        private long idEmpleado()
        {
            long id = 0;
            long.TryParse(txtIdEmpleado.Text.Trim(), out id);
            return id;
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

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reporteMovimientosNomina(filtros(), txtCodigoConcepto.Text.Trim(), idEmpleado(), chkPercepciones.Checked));
        }

        private void InitializeComponent()
        {
            this.txtFechaInicio = new DateTimePicker();
            this.txtFechaFin = new DateTimePicker();
            this.txtCodigoConcepto = new TextBox();
            this.txtIdEmpleado = new TextBox();
            this.chkPercepciones = new CheckBox();
            this.btnConsultar = new Button();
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
            // txtCodigoConcepto
            // 
            this.txtCodigoConcepto.Location = new Point(244, 12);
            this.txtCodigoConcepto.Name = "txtCodigoConcepto";
            this.txtCodigoConcepto.Size = new Size(80, 23);
            this.txtCodigoConcepto.TabIndex = 2;
            // 
            // txtIdEmpleado
            // 
            this.txtIdEmpleado.Location = new Point(330, 12);
            this.txtIdEmpleado.Name = "txtIdEmpleado";
            this.txtIdEmpleado.Size = new Size(80, 23);
            this.txtIdEmpleado.TabIndex = 3;
            // 
            // chkPercepciones
            // 
            this.chkPercepciones.Location = new Point(416, 12);
            this.chkPercepciones.Name = "chkPercepciones";
            this.chkPercepciones.Size = new Size(100, 23);
            this.chkPercepciones.TabIndex = 4;
            this.chkPercepciones.Text = "Percepciones";
            // 
            // btnConsultar
            // 
            this.btnConsultar.Location = new Point(522, 11);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new Size(100, 25);
            this.btnConsultar.TabIndex = 5;
            this.btnConsultar.Text = "&Consultar";
            this.btnConsultar.UseVisualStyleBackColor = true;
            this.btnConsultar.Click += new EventHandler(this.btnConsultar_Click);
            // 
            // dgvReporte
            // 
            this.dgvReporte.Location = new Point(12, 45);
            this.dgvReporte.Name = "dgvReporte";
            this.dgvReporte.Size = new Size(776, 393);
            this.dgvReporte.TabIndex = 6;
            this.dgvReporte.AllowUserToAddRows = false;
            this.dgvReporte.AllowUserToDeleteRows = false;
            this.dgvReporte.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvReporte.ReadOnly = true;
            this.dgvReporte.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // frmReporteMovimientosNomina
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvReporte);
            this.Controls.Add(this.btnConsultar);
            this.Controls.Add(this.chkPercepciones);
            this.Controls.Add(this.txtIdEmpleado);
            this.Controls.Add(this.txtCodigoConcepto);
            this.Controls.Add(this.txtFechaFin);
            this.Controls.Add(this.txtFechaInicio);
            this.Name = "frmReporteMovimientosNomina";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte de Movimientos de Nómina";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
