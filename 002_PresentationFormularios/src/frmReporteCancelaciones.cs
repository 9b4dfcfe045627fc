using Common.Cache;
using Common.Objetos;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Cancelaciones: cancelled tickets, remisiones, or both, between two dates
    /// (reporteTicketsCancelados, reporteRemisionesCanceladas, reporteTicketsRemisionesCancelaciones),
    /// shown in a grid.
    /// </summary>
    public class frmReporteCancelaciones : Form
    {
        private DateTimePicker txtFechaInicio;
        private DateTimePicker txtFechaFin;
        private Button btnTickets;
        private Button btnRemisiones;
        private Button btnAmbas;
        private DataGridView dgvReporte;
        private ReporteModelo reporteModelo = new ReporteModelo();

        public frmReporteCancelaciones()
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

        private void btnTickets_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reporteTicketsCancelados(filtros()));
        }

        private void btnRemisiones_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reporteRemisionesCanceladas(filtros()));
        }

        private void btnAmbas_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reporteTicketsRemisionesCancelaciones(filtros()));
        }

        private void InitializeComponent()
        {
            this.txtFechaInicio = new DateTimePicker();
            this.txtFechaFin = new DateTimePicker();
            this.btnTickets = new Button();
            this.btnRemisiones = new Button();
            this.btnAmbas = new Button();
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
            // btnTickets
            // 
            this.btnTickets.Location = new Point(244, 11);
            this.btnTickets.Name = "btnTickets";
            this.btnTickets.Size = new Size(100, 25);
            this.btnTickets.TabIndex = 2;
            this.btnTickets.Text = "&Tickets";
            this.btnTickets.UseVisualStyleBackColor = true;
            this.btnTickets.Click += new EventHandler(this.btnTickets_Click);
            // 
            // btnRemisiones
            // 
            this.btnRemisiones.Location = new Point(350, 11);
            this.btnRemisiones.Name = "btnRemisiones";
            this.btnRemisiones.Size = new Size(100, 25);
            this.btnRemisiones.TabIndex = 3;
            this.btnRemisiones.Text = "&Remisiones";
            this.btnRemisiones.UseVisualStyleBackColor = true;
            this.btnRemisiones.Click += new EventHandler(this.btnRemisiones_Click);
            // 
            // btnAmbas
            // 
            this.btnAmbas.Location = new Point(456, 11);
            this.btnAmbas.Name = "btnAmbas";
            this.btnAmbas.Size = new Size(100, 25);
            this.btnAmbas.TabIndex = 4;
            this.btnAmbas.Text = "&Ambas";
            this.btnAmbas.UseVisualStyleBackColor = true;
            this.btnAmbas.Click += new EventHandler(this.btnAmbas_Click);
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
            // frmReporteCancelaciones
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvReporte);
            this.Controls.Add(this.btnAmbas);
            this.Controls.Add(this.btnRemisiones);
            this.Controls.Add(this.btnTickets);
            this.Controls.Add(this.txtFechaFin);
            this.Controls.Add(this.txtFechaInicio);
            this.Name = "frmReporteCancelaciones";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte de Cancelaciones";
            this.ResumeLayout(false);
        }
    }
}
