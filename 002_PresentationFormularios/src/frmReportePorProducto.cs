using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte por Producto: sales of a product in remisiones, tickets, both, or for accounting
    /// (reportePorProductoRemisiones, reportePorProductoTickets, reportePorProductoAmbas,
    /// reportePorProductoContabilizar), shown in a grid.
    /// </summary>
    public class frmReportePorProducto : Form
    {
        private DateTimePicker txtFechaInicio;
        private DateTimePicker txtFechaFin;
        private TextBox txtCodigo;
        private Button btnRemisiones;
        private Button btnTickets;
        private Button btnAmbas;
        private Button btnContabilizar;
        private DataGridView dgvReporte;
        private ReporteModelo reporteModelo = new ReporteModelo();

        public frmReportePorProducto()
        {
            InitializeComponent();
        }

        private ReporteDTO filtros()
        {
            return new ReporteDTO { fechaInicio = txtFechaInicio.Value.Date, fechaFin = txtFechaFin.Value.Date, sucursal = UsuarioLoginCache.sucursalActual };
        }

        /// <summary>
        /// The product is found by its internal code; an unknown code reports on product 0.
        /// </summary>
        private ReporteDTO filtroProducto()
        {
            ReporteDTO reporteDTO = filtros();
            ProductoVenta producto = txtCodigo.Text.Trim().Length > 0 ? new ProductoModelo().productoVenta(txtCodigo.Text.Trim().ToUpper()) : null;
            reporteDTO.idProducto = producto != null ? producto.idProducto : 0;
            return reporteDTO;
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
            mostrar(reporteModelo.reportePorProductoRemisiones(filtroProducto(), 0));
        }

        private void btnTickets_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reportePorProductoTickets(filtroProducto(), 0));
        }

        private void btnAmbas_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reportePorProductoAmbas(filtroProducto(), 0));
        }

        private void btnContabilizar_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reportePorProductoContabilizar(filtroProducto(), -1));
        }

        private void InitializeComponent()
        {
            this.txtFechaInicio = new DateTimePicker();
            this.txtFechaFin = new DateTimePicker();
            this.txtCodigo = new TextBox();
            this.btnRemisiones = new Button();
            this.btnTickets = new Button();
            this.btnAmbas = new Button();
            this.btnContabilizar = new Button();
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
            // txtCodigo
            // 
            this.txtCodigo.Location = new Point(244, 12);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new Size(100, 23);
            this.txtCodigo.TabIndex = 2;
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
            // btnTickets
            // 
            this.btnTickets.Location = new Point(456, 11);
            this.btnTickets.Name = "btnTickets";
            this.btnTickets.Size = new Size(100, 25);
            this.btnTickets.TabIndex = 4;
            this.btnTickets.Text = "&Tickets";
            this.btnTickets.UseVisualStyleBackColor = true;
            this.btnTickets.Click += new EventHandler(this.btnTickets_Click);
            // 
            // btnAmbas
            // 
            this.btnAmbas.Location = new Point(562, 11);
            this.btnAmbas.Name = "btnAmbas";
            this.btnAmbas.Size = new Size(100, 25);
            this.btnAmbas.TabIndex = 5;
            this.btnAmbas.Text = "&Ambas";
            this.btnAmbas.UseVisualStyleBackColor = true;
            this.btnAmbas.Click += new EventHandler(this.btnAmbas_Click);
            // 
            // btnContabilizar
            // 
            this.btnContabilizar.Location = new Point(668, 11);
            this.btnContabilizar.Name = "btnContabilizar";
            this.btnContabilizar.Size = new Size(100, 25);
            this.btnContabilizar.TabIndex = 6;
            this.btnContabilizar.Text = "C&ontabilizar";
            this.btnContabilizar.UseVisualStyleBackColor = true;
            this.btnContabilizar.Click += new EventHandler(this.btnContabilizar_Click);
            // 
            // dgvReporte
            // 
            this.dgvReporte.Location = new Point(12, 45);
            this.dgvReporte.Name = "dgvReporte";
            this.dgvReporte.Size = new Size(776, 393);
            this.dgvReporte.TabIndex = 7;
            this.dgvReporte.AllowUserToAddRows = false;
            this.dgvReporte.AllowUserToDeleteRows = false;
            this.dgvReporte.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvReporte.ReadOnly = true;
            this.dgvReporte.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // frmReportePorProducto
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvReporte);
            this.Controls.Add(this.btnContabilizar);
            this.Controls.Add(this.btnAmbas);
            this.Controls.Add(this.btnTickets);
            this.Controls.Add(this.btnRemisiones);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.txtFechaFin);
            this.Controls.Add(this.txtFechaInicio);
            this.Name = "frmReportePorProducto";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte por Producto";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
