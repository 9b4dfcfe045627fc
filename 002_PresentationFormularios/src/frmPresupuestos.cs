using Common.Listados;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Quotations and remissions created between two dates; a double-click opens the selected one in
    /// frmRemision (a quotation by its number, a remission by its consecutive).
    /// </summary>
    public class frmPresupuestos : Form
    {
        private DateTimePicker dtpFechaInicio;
        private DateTimePicker dtpFechaFin;
        private Button btnConsultar;
        private DataGridView dgvPresupuestos;
        private RemisionModelo remisionModelo = new RemisionModelo();

        public frmPresupuestos()
        {
            InitializeComponent();
        }

        private void frmPresupuestos_Load(object sender, EventArgs e)
        {
            cargarPresupuestos();
        }

        private void cargarPresupuestos()
        {
            RemisionDTO remisionDTO = new RemisionDTO { fechaInicio = dtpFechaInicio.Value.Date, fechaFin = dtpFechaFin.Value.Date, estatus = EstatusVentas.NoIdentificado };
            dgvPresupuestos.DataSource = new List<ListadoPresupuestoRemision>(remisionModelo.listaPresupuestosRemisiones(remisionDTO));
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            cargarPresupuestos();
        }

        private void dgvPresupuestos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            ListadoPresupuestoRemision presupuesto = (ListadoPresupuestoRemision)dgvPresupuestos.Rows[e.RowIndex].DataBoundItem;
            frmRemision frmRemision = new frmRemision();
            frmRemision.vieneDePresupuestos = true;
            if (presupuesto.consecutivo == 0)
                frmRemision.txtCotizacion.Text = presupuesto.numeroCotizacion.ToString();
            else
                frmRemision.txtConsecutivo.Text = presupuesto.consecutivo.ToString();
            frmRemision.ShowDialog(this);
            cargarPresupuestos();
        }

        private void InitializeComponent()
        {
            this.dtpFechaInicio = new DateTimePicker();
            this.dtpFechaFin = new DateTimePicker();
            this.btnConsultar = new Button();
            this.dgvPresupuestos = new DataGridView();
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
            // btnConsultar
            // 
            this.btnConsultar.Location = new Point(272, 12);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new Size(100, 28);
            this.btnConsultar.TabIndex = 2;
            this.btnConsultar.Text = "&Consultar";
            this.btnConsultar.UseVisualStyleBackColor = true;
            this.btnConsultar.Click += new EventHandler(this.btnConsultar_Click);
            // 
            // dgvPresupuestos
            // 
            this.dgvPresupuestos.Location = new Point(12, 48);
            this.dgvPresupuestos.Name = "dgvPresupuestos";
            this.dgvPresupuestos.Size = new Size(776, 390);
            this.dgvPresupuestos.TabIndex = 3;
            this.dgvPresupuestos.AllowUserToAddRows = false;
            this.dgvPresupuestos.AllowUserToDeleteRows = false;
            this.dgvPresupuestos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvPresupuestos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPresupuestos.MultiSelect = false;
            this.dgvPresupuestos.ReadOnly = true;
            this.dgvPresupuestos.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvPresupuestos_CellDoubleClick);
            // 
            // frmPresupuestos
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvPresupuestos);
            this.Controls.Add(this.btnConsultar);
            this.Controls.Add(this.dtpFechaFin);
            this.Controls.Add(this.dtpFechaInicio);
            this.Load += new EventHandler(this.frmPresupuestos_Load);
            this.Name = "frmPresupuestos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Presupuestos";
            this.ResumeLayout(false);
        }
    }
}
