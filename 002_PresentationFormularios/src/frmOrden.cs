using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Purchase or transfer order of the products the main window hands over (listaProductos) for the
    /// order type it sets (tipoOrden).
    /// </summary>
    public class frmOrden : Form
    {
        private DataGridView dgvProductos;
        public List<ProductoVenta> listaProductos;
        public TipoOrden tipoOrden;

        public frmOrden()
        {
            InitializeComponent();
        }

        private void frmOrden_Load(object sender, EventArgs e)
        {
            Text = string.Format("Orden [{0}]", tipoOrden);
            if (listaProductos != null)
            {
                dgvProductos.DataSource = listaProductos.Select(p => new { p.codigoInterno, p.descripcion, cantidad = p.cantidadVenta, precio = p.precioCompra }).ToList();
            }
        }

        private void InitializeComponent()
        {
            this.dgvProductos = new DataGridView();
            this.SuspendLayout();
            // 
            // dgvProductos
            // 
            this.dgvProductos.Location = new Point(12, 12);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.Size = new Size(776, 426);
            this.dgvProductos.TabIndex = 0;
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvProductos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.ReadOnly = true;
            // 
            // frmOrden
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvProductos);
            this.Load += new EventHandler(this.frmOrden_Load);
            this.Name = "frmOrden";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Orden";
            this.ResumeLayout(false);
        }
    }
}
