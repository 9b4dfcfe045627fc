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
    /// Reporte de Promociones: promotions by status (reportePromociones), shown in a grid.
    /// </summary>
    public class frmReportePromociones : Form
    {
        private DateTimePicker txtFechaInicio;
        private DateTimePicker txtFechaFin;
        private Button btnVigentes;
        private Button btnFinalizadas;
        private DataGridView dgvReporte;
        private ReporteModelo reporteModelo = new ReporteModelo();

        public frmReportePromociones()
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

        private void btnVigentes_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reportePromociones(filtros(), (int)EstatusPromocion.VIGENTE));
        }

        private void btnFinalizadas_Click(object sender, EventArgs e)
        {
            mostrar(reporteModelo.reportePromociones(filtros(), (int)EstatusPromocion.FINALIZADO));
        }

        private void InitializeComponent()
        {
            this.txtFechaInicio = new DateTimePicker();
            this.txtFechaFin = new DateTimePicker();
            this.btnVigentes = new Button();
            this.btnFinalizadas = new Button();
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
            // btnVigentes
            // 
            this.btnVigentes.Location = new Point(244, 11);
            this.btnVigentes.Name = "btnVigentes";
            this.btnVigentes.Size = new Size(100, 25);
            this.btnVigentes.TabIndex = 2;
            this.btnVigentes.Text = "&Vigentes";
            this.btnVigentes.UseVisualStyleBackColor = true;
            this.btnVigentes.Click += new EventHandler(this.btnVigentes_Click);
            // 
            // btnFinalizadas
            // 
            this.btnFinalizadas.Location = new Point(350, 11);
            this.btnFinalizadas.Name = "btnFinalizadas";
            this.btnFinalizadas.Size = new Size(100, 25);
            this.btnFinalizadas.TabIndex = 3;
            this.btnFinalizadas.Text = "&Finalizadas";
            this.btnFinalizadas.UseVisualStyleBackColor = true;
            this.btnFinalizadas.Click += new EventHandler(this.btnFinalizadas_Click);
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
            // frmReportePromociones
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvReporte);
            this.Controls.Add(this.btnFinalizadas);
            this.Controls.Add(this.btnVigentes);
            this.Controls.Add(this.txtFechaFin);
            this.Controls.Add(this.txtFechaInicio);
            this.Name = "frmReportePromociones";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte de Promociones";
            this.ResumeLayout(false);
        }
    }
}
