using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Supplier invoices created between two dates, pending, paid or all (the combo's index is the
    /// EstatusPagoLiquidacion value), with their days past due.
    /// </summary>
    public class frmPagosLiquidaciones : Form
    {
        private DateTimePicker dtpFechaInicio;
        private DateTimePicker dtpFechaFin;
        private ComboBox cboEstatus;
        private Button btnConsultar;
        private DataGridView dgvFacturas;
        private PagoLiquidacionModelo pagoLiquidacionModelo = new PagoLiquidacionModelo();

        public frmPagosLiquidaciones()
        {
            InitializeComponent();
        }

        private void frmPagosLiquidaciones_Load(object sender, EventArgs e)
        {
            cboEstatus.SelectedIndex = (int)EstatusPagoLiquidacion.PENDIENTE;
            cargarFacturas();
        }

        private void cargarFacturas()
        {
            ReporteDTO reporteDTO = new ReporteDTO { fechaInicio = dtpFechaInicio.Value.Date, fechaFin = dtpFechaFin.Value.Date, estatusPagoLiquidacion = (EstatusPagoLiquidacion)cboEstatus.SelectedIndex };
            dgvFacturas.DataSource = pagoLiquidacionModelo.listadoFacturas(reporteDTO);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            cargarFacturas();
        }

        private void InitializeComponent()
        {
            this.dtpFechaInicio = new DateTimePicker();
            this.dtpFechaFin = new DateTimePicker();
            this.cboEstatus = new ComboBox();
            this.btnConsultar = new Button();
            this.dgvFacturas = new DataGridView();
            this.SuspendLayout();
            // 
            // dtpFechaInicio
            // 
            this.dtpFechaInicio.Format = DateTimePickerFormat.Short;
            this.dtpFechaInicio.Location = new Point(12, 15);
            this.dtpFechaInicio.Name = "dtpFechaInicio";
            this.dtpFechaInicio.Size = new Size(120, 22);
            this.dtpFechaInicio.TabIndex = 0;
            // 
            // dtpFechaFin
            // 
            this.dtpFechaFin.Format = DateTimePickerFormat.Short;
            this.dtpFechaFin.Location = new Point(142, 15);
            this.dtpFechaFin.Name = "dtpFechaFin";
            this.dtpFechaFin.Size = new Size(120, 22);
            this.dtpFechaFin.TabIndex = 1;
            // 
            // cboEstatus
            // 
            this.cboEstatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEstatus.Items.AddRange(new object[] { "PENDIENTE", "PAGADA", "TODAS" });
            this.cboEstatus.Location = new Point(272, 15);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new Size(130, 24);
            this.cboEstatus.TabIndex = 2;
            // 
            // btnConsultar
            // 
            this.btnConsultar.Location = new Point(412, 12);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new Size(100, 28);
            this.btnConsultar.TabIndex = 3;
            this.btnConsultar.Text = "&Consultar";
            this.btnConsultar.UseVisualStyleBackColor = true;
            this.btnConsultar.Click += new EventHandler(this.btnConsultar_Click);
            // 
            // dgvFacturas
            // 
            this.dgvFacturas.Location = new Point(12, 48);
            this.dgvFacturas.Name = "dgvFacturas";
            this.dgvFacturas.Size = new Size(776, 390);
            this.dgvFacturas.TabIndex = 4;
            this.dgvFacturas.AllowUserToAddRows = false;
            this.dgvFacturas.AllowUserToDeleteRows = false;
            this.dgvFacturas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvFacturas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvFacturas.MultiSelect = false;
            this.dgvFacturas.ReadOnly = true;
            // 
            // frmPagosLiquidaciones
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvFacturas);
            this.Controls.Add(this.btnConsultar);
            this.Controls.Add(this.cboEstatus);
            this.Controls.Add(this.dtpFechaFin);
            this.Controls.Add(this.dtpFechaInicio);
            this.Load += new EventHandler(this.frmPagosLiquidaciones_Load);
            this.Name = "frmPagosLiquidaciones";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pagos y Liquidaciones";
            this.ResumeLayout(false);
        }
    }
}
