using Common.Cache;
using Common.Objetos;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Tablero: board of pending orders and transfers of the branch (reportePedidosTablero,
    /// reporteTraspasosTablero), shown in a grid.
    /// </summary>
    public class frmTablero : Form
    {
        private DateTimePicker txtFechaInicio;
        private DateTimePicker txtFechaFin;
        private Button btnPedidos;
        private Button btnTraspasos;
        private DataGridView dgvReporte;
        private ReporteModelo reporteModelo = new ReporteModelo();

        public frmTablero()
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

        private void btnPedidos_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reportePedidosTablero(filtros()));
        }

        private void btnTraspasos_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reporteTraspasosTablero(filtros()));
        }

        private void InitializeComponent()
        {
            this.txtFechaInicio = new DateTimePicker();
            this.txtFechaFin = new DateTimePicker();
            this.btnPedidos = new Button();
            this.btnTraspasos = new Button();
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
            // btnPedidos
            // 
            this.btnPedidos.Location = new Point(244, 11);
            this.btnPedidos.Name = "btnPedidos";
            this.btnPedidos.Size = new Size(100, 25);
            this.btnPedidos.TabIndex = 2;
            this.btnPedidos.Text = "&Pedidos";
            this.btnPedidos.UseVisualStyleBackColor = true;
            this.btnPedidos.Click += new EventHandler(this.btnPedidos_Click);
            // 
            // btnTraspasos
            // 
            this.btnTraspasos.Location = new Point(350, 11);
            this.btnTraspasos.Name = "btnTraspasos";
            this.btnTraspasos.Size = new Size(100, 25);
            this.btnTraspasos.TabIndex = 3;
            this.btnTraspasos.Text = "&Traspasos";
            this.btnTraspasos.UseVisualStyleBackColor = true;
            this.btnTraspasos.Click += new EventHandler(this.btnTraspasos_Click);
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
            // frmTablero
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvReporte);
            this.Controls.Add(this.btnTraspasos);
            this.Controls.Add(this.btnPedidos);
            this.Controls.Add(this.txtFechaFin);
            this.Controls.Add(this.txtFechaInicio);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmTablero";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tablero";
            this.ResumeLayout(false);
        }
    }
}
