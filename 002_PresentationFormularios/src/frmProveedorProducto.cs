using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Suppliers of a product.
    /// </summary>
    public class frmProveedorProducto : Form
    {
        private DataGridView dgvProveedores;

        public frmProveedorProducto()
        {
            InitializeComponent();
        }

        public void inicializar(long idProducto, string descripcion, IWin32Window owner)
        {
            Text = string.Format("Proveedores de [{0}]", descripcion);
            dgvProveedores.DataSource = new ProveedorProductoModelo().proveedoresProducto(idProducto);
            ShowDialog(owner);
        }

        private void InitializeComponent()
        {
            this.dgvProveedores = new DataGridView();
            this.SuspendLayout();
            // 
            // dgvProveedores
            // 
            this.dgvProveedores.Location = new Point(12, 12);
            this.dgvProveedores.Name = "dgvProveedores";
            this.dgvProveedores.Size = new Size(676, 326);
            this.dgvProveedores.TabIndex = 0;
            this.dgvProveedores.AllowUserToAddRows = false;
            this.dgvProveedores.AllowUserToDeleteRows = false;
            this.dgvProveedores.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvProveedores.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProveedores.MultiSelect = false;
            this.dgvProveedores.ReadOnly = true;
            // 
            // frmProveedorProducto
            // 
            this.ClientSize = new Size(700, 350);
            this.Controls.Add(this.dgvProveedores);
            this.Name = "frmProveedorProducto";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Proveedores del Producto";
            this.ResumeLayout(false);
        }
    }
}
