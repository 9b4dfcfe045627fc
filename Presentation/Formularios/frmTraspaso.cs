/*
 * Shows a branch transfer's products in a read-only grid and opens the trip split for that
 * transfer. On load, a form flagged vieneDeReporte with a numeric tmpConsecutivoReporte fetches
 * trip 1 of that transfer through TraspasoModelo and binds its productosTraspaso. Otherwise the
 * caller's listaProductos is projected to code, description and sold quantity. Only the first path
 * sets traspaso, so the Viajes button works only for a transfer loaded from the report.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Branch transfer: the products handed over by the main window, or the transfer of
    /// tmpConsecutivoReporte when opened from the transfers report; its trips are split in
    /// frmNumeroViajes.
    /// </summary>
    public class frmTraspaso : Form
    {
        private Button btnNumeroViajes;
        private DataGridView dgvProductos;
        public List<ProductoVenta> listaProductos;
        public bool vieneDeReporte;
        public string tmpConsecutivoReporte = "";
        private Traspaso traspaso;

        public frmTraspaso()
        {
            InitializeComponent();
        }

        private void frmTraspaso_Load(object sender, EventArgs e)
        {
            int consecutivo = 0;
            // A non-numeric consecutive falls through to the product-list branch, so a caller
            // coming from the report must set both public fields before the form loads.
            if (vieneDeReporte && int.TryParse(tmpConsecutivoReporte, out consecutivo))
            {
                traspaso = new TraspasoModelo().buscar(new TraspasoDTO { consecutivo = consecutivo, numeroViaje = 1 });
                if (traspaso == null) { Mensajes.alert("No se encontró el traspaso", Text); return; }
                Text = string.Format("Traspaso [{0}]", traspaso.consecutivo);
                dgvProductos.DataSource = traspaso.productosTraspaso;
            }
            else if (listaProductos != null)
            {
                dgvProductos.DataSource = listaProductos.Select(p => new { p.codigoInterno, p.descripcion, cantidad = p.cantidadVenta }).ToList();
            }
        }

        private void btnNumeroViajes_Click(object sender, EventArgs e)
        {
            // On the product-list path traspaso stays null, and so does it after a failed lookup,
            // which returns early after its alert.
            if (traspaso == null) { Mensajes.alert("No se tiene un traspaso válido", Text); return; }
            new frmNumeroViajes().inicializar(traspaso, new DatosViajeDTO(), this);
        }

        private void InitializeComponent()
        {
            this.btnNumeroViajes = new Button();
            this.dgvProductos = new DataGridView();
            this.SuspendLayout();
            // 
            // btnNumeroViajes
            // 
            this.btnNumeroViajes.Location = new Point(12, 12);
            this.btnNumeroViajes.Name = "btnNumeroViajes";
            this.btnNumeroViajes.Size = new Size(100, 28);
            this.btnNumeroViajes.TabIndex = 0;
            this.btnNumeroViajes.Text = "&Viajes";
            this.btnNumeroViajes.UseVisualStyleBackColor = true;
            this.btnNumeroViajes.Click += new EventHandler(this.btnNumeroViajes_Click);
            // 
            // dgvProductos
            // 
            this.dgvProductos.Location = new Point(12, 48);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.Size = new Size(776, 390);
            this.dgvProductos.TabIndex = 1;
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvProductos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.ReadOnly = true;
            // 
            // frmTraspaso
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.btnNumeroViajes);
            this.Load += new EventHandler(this.frmTraspaso_Load);
            this.Name = "frmTraspaso";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Traspaso";
            this.ResumeLayout(false);
        }
    }
}
