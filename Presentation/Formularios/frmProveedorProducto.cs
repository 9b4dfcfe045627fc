/*
 * Lists the suppliers linked to one product and lets the user link another from a combo of the
 * supplier catalog. Each successful add saves a ProveedorProducto and then queries the grid again
 * from the model. inicializar must run first because it sets idProducto, which every add and
 * reload use.
 */
using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Suppliers of a product; a supplier picked in the list is added unless it already supplies
    /// the product.
    /// </summary>
    public class frmProveedorProducto : Form
    {
        private ComboBox cboProveedor;
        private Button btnAgregar;
        private DataGridView dgvProveedores;
        private ProveedorProductoModelo proveedorProductoModelo = new ProveedorProductoModelo();
        private long idProducto;

        public frmProveedorProducto()
        {
            InitializeComponent();
        }

        public void inicializar(long idProducto, string descripcion, IWin32Window owner)
        {
            this.idProducto = idProducto;
            Text = string.Format("Proveedores de [{0}]", descripcion);
            cboProveedor.DataSource = new ProveedorModelo().catalogo(true);
            cboProveedor.DisplayMember = "proveedor";
            // Makes SelectedValue return idProveedor, which btnAgregar_Click reads.
            cboProveedor.ValueMember = "idProveedor";
            dgvProveedores.DataSource = proveedorProductoModelo.proveedoresProducto(idProducto);
            ShowDialog(owner);
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            // An empty combo yields -1, so it fails the same positive-id test as an invalid
            // selection.
            long idProveedor = cboProveedor.SelectedValue == null ? -1 : Convert.ToInt64(cboProveedor.SelectedValue);
            if (idProveedor <= 0) { Mensajes.alert("Favor de seleccionar un proveedor", Text); return; }
            ProveedorProducto proveedorProducto = new ProveedorProducto { idProveedor = idProveedor, idProducto = idProducto, fechaCreacion = DateTime.Now };
            // The duplicate check runs before saving, so a supplier is linked to the product at
            // most once through this form.
            if (proveedorProductoModelo.validarProveedorExistente(proveedorProducto))
            {
                Mensajes.alert("El proveedor ya está registrado para el producto", Text);
                return;
            }
            proveedorProductoModelo.guardar(proveedorProducto);
            // The grid is queried again instead of having the new row appended, so it shows what
            // the model returns.
            dgvProveedores.DataSource = proveedorProductoModelo.proveedoresProducto(idProducto);
        }

        private void InitializeComponent()
        {
            this.cboProveedor = new ComboBox();
            this.btnAgregar = new Button();
            this.dgvProveedores = new DataGridView();
            this.SuspendLayout();
            // 
            // cboProveedor
            // 
            this.cboProveedor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboProveedor.Location = new Point(12, 14);
            this.cboProveedor.Name = "cboProveedor";
            this.cboProveedor.Size = new Size(350, 23);
            this.cboProveedor.TabIndex = 0;
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new Point(368, 12);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new Size(100, 28);
            this.btnAgregar.TabIndex = 1;
            this.btnAgregar.Text = "&Agregar";
            this.btnAgregar.UseVisualStyleBackColor = true;
            this.btnAgregar.Click += new EventHandler(this.btnAgregar_Click);
            // 
            // dgvProveedores
            // 
            this.dgvProveedores.Location = new Point(12, 48);
            this.dgvProveedores.Name = "dgvProveedores";
            this.dgvProveedores.Size = new Size(676, 290);
            this.dgvProveedores.TabIndex = 2;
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
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.cboProveedor);
            this.Name = "frmProveedorProducto";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Proveedores del Producto";
            this.ResumeLayout(false);
        }
    }
}
