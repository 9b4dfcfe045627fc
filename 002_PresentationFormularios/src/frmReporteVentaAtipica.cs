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
    /// Reporte de Venta Atípica: atypical sales of remisiones or tickets between two dates
    /// (reporteVentaAtipica), shown in a grid.
    /// </summary>
    public class frmReporteVentaAtipica : Form
    {
        private DateTimePicker txtFechaInicio;
        private DateTimePicker txtFechaFin;
        private Button btnRemisiones;
        private Button btnTickets;
        private DataGridView dgvReporte;
        private ReporteModelo reporteModelo = new ReporteModelo();

        public frmReporteVentaAtipica()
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

        private void btnRemisiones_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reporteVentaAtipica(filtros(), Elemento.Remision));
        }

        private void btnTickets_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reporteVentaAtipica(filtros(), Elemento.Ticket));
        }

        private void InitializeComponent()
        {
            this.txtFechaInicio = new DateTimePicker();
            this.txtFechaFin = new DateTimePicker();
            this.btnRemisiones = new Button();
            this.btnTickets = new Button();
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
            // btnRemisiones
            // 
            this.btnRemisiones.Location = new Point(244, 11);
            this.btnRemisiones.Name = "btnRemisiones";
            this.btnRemisiones.Size = new Size(100, 25);
            this.btnRemisiones.TabIndex = 2;
            this.btnRemisiones.Text = "&Remisiones";
            this.btnRemisiones.UseVisualStyleBackColor = true;
            this.btnRemisiones.Click += new EventHandler(this.btnRemisiones_Click);
            // 
            // btnTickets
            // 
            this.btnTickets.Location = new Point(350, 11);
            this.btnTickets.Name = "btnTickets";
            this.btnTickets.Size = new Size(100, 25);
            this.btnTickets.TabIndex = 3;
            this.btnTickets.Text = "&Tickets";
            this.btnTickets.UseVisualStyleBackColor = true;
            this.btnTickets.Click += new EventHandler(this.btnTickets_Click);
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
            // frmReporteVentaAtipica
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvReporte);
            this.Controls.Add(this.btnTickets);
            this.Controls.Add(this.btnRemisiones);
            this.Controls.Add(this.txtFechaFin);
            this.Controls.Add(this.txtFechaInicio);
            this.Name = "frmReporteVentaAtipica";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte de Venta Atípica";
            this.ResumeLayout(false);
        }
    }
}
