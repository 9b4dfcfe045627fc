using Common.Catalogs;
using Common.Objetos;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// The CONTPAQi documents created between two dates (client, series and folio, stamped or not,
    /// the last message), newest first.
    /// </summary>
    public class frmListadoFacturasContpaqi : Form
    {
        private DateTimePicker dtpFechaInicio;
        private DateTimePicker dtpFechaFin;
        private Button btnConsultar;
        private DataGridView dgvFacturas;
        private CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();

        public frmListadoFacturasContpaqi()
        {
            InitializeComponent();
        }

        private void frmListadoFacturasContpaqi_Load(object sender, EventArgs e)
        {
            cargarFacturas();
        }

        private void cargarFacturas()
        {
            ReporteDTO reporteDTO = new ReporteDTO { fechaInicio = dtpFechaInicio.Value.Date, fechaFin = dtpFechaFin.Value.Date };
            dgvFacturas.DataSource = new List<CatalogoComprobantes>(cFDIComprobanteModelo.obtenerComprobantesContpaq(reporteDTO));
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            cargarFacturas();
        }

        private void InitializeComponent()
        {
            this.dtpFechaInicio = new DateTimePicker();
            this.dtpFechaFin = new DateTimePicker();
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
            // dgvFacturas
            // 
            this.dgvFacturas.Location = new Point(12, 48);
            this.dgvFacturas.Name = "dgvFacturas";
            this.dgvFacturas.Size = new Size(776, 390);
            this.dgvFacturas.TabIndex = 3;
            this.dgvFacturas.AllowUserToAddRows = false;
            this.dgvFacturas.AllowUserToDeleteRows = false;
            this.dgvFacturas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvFacturas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvFacturas.MultiSelect = false;
            this.dgvFacturas.ReadOnly = true;
            // 
            // frmListadoFacturasContpaqi
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvFacturas);
            this.Controls.Add(this.btnConsultar);
            this.Controls.Add(this.dtpFechaFin);
            this.Controls.Add(this.dtpFechaInicio);
            this.Load += new EventHandler(this.frmListadoFacturasContpaqi_Load);
            this.Name = "frmListadoFacturasContpaqi";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Listado de Facturas Contpaqi";
            this.ResumeLayout(false);
        }
    }
}
