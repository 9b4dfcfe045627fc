/*
 * Borderless dashboard panel that shows the current branch's chart data for this month in a
 * read-only grid. Load and every ejecutarActualizacion call run reporteGraficas from the first of
 * the month to today.
 */
using Common.Cache;
using Common.Contracts;
using Common.Objetos;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Dashboard tab: the sales chart figures of the current month, refreshed by the main window
    /// through ejecutarActualizacion.
    /// </summary>
    public class frmGraficaTablero : Form, IOpenerActualizaciones
    {
        private DataGridView dgvGrafica;

        public frmGraficaTablero()
        {
            InitializeComponent();
        }

        private void frmGraficaTablero_Load(object sender, EventArgs e)
        {
            ejecutarActualizacion();
        }

        public void ejecutarActualizacion()
        {
            // Calls from another thread are posted back to the UI thread, because the grid may
            // only be touched on the thread that created it.
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(ejecutarActualizacion)); return; }
            ReporteDTO reporteDTO = new ReporteDTO { fechaInicio = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), fechaFin = DateTime.Today, sucursal = UsuarioLoginCache.sucursalActual };
            reporteDTO = new ReporteModelo().reporteGraficas(reporteDTO);
            // A null result clears the grid instead of throwing.
            dgvGrafica.DataSource = reporteDTO != null ? reporteDTO.reporte : null;
        }

        private void InitializeComponent()
        {
            this.dgvGrafica = new DataGridView();
            this.SuspendLayout();
            // 
            // dgvGrafica
            // 
            this.dgvGrafica.Location = new Point(12, 12);
            this.dgvGrafica.Name = "dgvGrafica";
            this.dgvGrafica.Size = new Size(776, 426);
            this.dgvGrafica.TabIndex = 0;
            this.dgvGrafica.AllowUserToAddRows = false;
            this.dgvGrafica.AllowUserToDeleteRows = false;
            this.dgvGrafica.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvGrafica.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvGrafica.MultiSelect = false;
            this.dgvGrafica.ReadOnly = true;
            // 
            // frmGraficaTablero
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvGrafica);
            this.Load += new EventHandler(this.frmGraficaTablero_Load);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmGraficaTablero";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Gráfica";
            this.ResumeLayout(false);
        }
    }
}
