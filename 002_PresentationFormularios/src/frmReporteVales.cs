using Common.Cache;
using Common.Objetos;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Vales: vouchers and their amounts between two dates (reporteVales,
    /// reporteMontoVales), shown in a grid.
    /// </summary>
    public class frmReporteVales : Form
    {
        private DateTimePicker txtFechaInicio;
        private DateTimePicker txtFechaFin;
        private Button btnVales;
        private Button btnMontos;
        private DataGridView dgvReporte;
        private ReporteModelo reporteModelo = new ReporteModelo();

        public frmReporteVales()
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

        private void btnVales_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reporteVales(filtros()));
        }

        private void btnMontos_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reporteMontoVales(filtros()));
        }

        private void InitializeComponent()
        {
            this.txtFechaInicio = new DateTimePicker();
            this.txtFechaFin = new DateTimePicker();
            this.btnVales = new Button();
            this.btnMontos = new Button();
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
            // btnVales
            // 
            this.btnVales.Location = new Point(244, 11);
            this.btnVales.Name = "btnVales";
            this.btnVales.Size = new Size(100, 25);
            this.btnVales.TabIndex = 2;
            this.btnVales.Text = "&Vales";
            this.btnVales.UseVisualStyleBackColor = true;
            this.btnVales.Click += new EventHandler(this.btnVales_Click);
            // 
            // btnMontos
            // 
            this.btnMontos.Location = new Point(350, 11);
            this.btnMontos.Name = "btnMontos";
            this.btnMontos.Size = new Size(100, 25);
            this.btnMontos.TabIndex = 3;
            this.btnMontos.Text = "&Montos";
            this.btnMontos.UseVisualStyleBackColor = true;
            this.btnMontos.Click += new EventHandler(this.btnMontos_Click);
            // 
            // dgvReporte
            // 
            this.dgvReporte.Location = new Point(12, 45);
            this.dgvReporte.Name = "dgvReporte";
            this.dgvReporte.Size = new Size(776, 393);
            this.dgvReporte.TabIndex = 4;
            this.dgvReporte.AllowUserToAddRows = false;
            this.dgvReporte.AllowUserToDeleteRows = false;
            this.dgvReporte.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvReporte.ReadOnly = true;
            this.dgvReporte.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // frmReporteVales
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvReporte);
            this.Controls.Add(this.btnMontos);
            this.Controls.Add(this.btnVales);
            this.Controls.Add(this.txtFechaFin);
            this.Controls.Add(this.txtFechaInicio);
            this.Name = "frmReporteVales";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte de Vales";
            this.ResumeLayout(false);
        }
    }
}
