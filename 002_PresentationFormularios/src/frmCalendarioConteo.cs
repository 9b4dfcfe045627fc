using Common.Cache;
using Common.Objetos;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Calendario de Conteo: products to count in a location (reporteCalendarioConteo), shown in a
    /// grid.
    /// </summary>
    public class frmCalendarioConteo : Form
    {
        private DateTimePicker txtFechaInicio;
        private DateTimePicker txtFechaFin;
        private TextBox txtClaveUbicacion;
        private CheckBox chkExistencia;
        private CheckBox chkReferenciados;
        private Button btnConsultar;
        private DataGridView dgvReporte;
        private ReporteModelo reporteModelo = new ReporteModelo();

        public frmCalendarioConteo()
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

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reporteCalendarioConteo(filtros(), chkExistencia.Checked, chkReferenciados.Checked, txtClaveUbicacion.Text.Trim()));
        }

        private void InitializeComponent()
        {
            this.txtFechaInicio = new DateTimePicker();
            this.txtFechaFin = new DateTimePicker();
            this.txtClaveUbicacion = new TextBox();
            this.chkExistencia = new CheckBox();
            this.chkReferenciados = new CheckBox();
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
            // txtClaveUbicacion
            // 
            this.txtClaveUbicacion.Location = new Point(244, 12);
            this.txtClaveUbicacion.Name = "txtClaveUbicacion";
            this.txtClaveUbicacion.Size = new Size(80, 23);
            this.txtClaveUbicacion.TabIndex = 2;
            // 
            // chkExistencia
            // 
            this.chkExistencia.Location = new Point(330, 12);
            this.chkExistencia.Name = "chkExistencia";
            this.chkExistencia.Size = new Size(130, 23);
            this.chkExistencia.TabIndex = 3;
            this.chkExistencia.Text = "Mostrar existencia";
            // 
            // chkReferenciados
            // 
            this.chkReferenciados.Location = new Point(466, 12);
            this.chkReferenciados.Name = "chkReferenciados";
            this.chkReferenciados.Size = new Size(110, 23);
            this.chkReferenciados.TabIndex = 4;
            this.chkReferenciados.Text = "Referenciados";
            // 
            // btnConsultar
            // 
            this.btnConsultar.Location = new Point(582, 11);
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
            // frmCalendarioConteo
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvReporte);
            this.Controls.Add(this.btnConsultar);
            this.Controls.Add(this.chkReferenciados);
            this.Controls.Add(this.chkExistencia);
            this.Controls.Add(this.txtClaveUbicacion);
            this.Controls.Add(this.txtFechaFin);
            this.Controls.Add(this.txtFechaInicio);
            this.Name = "frmCalendarioConteo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Calendario de Conteo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
