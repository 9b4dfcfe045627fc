/*
 * Shows the supplier catalog in a read-only grid. Nuevo and Editar both go through
 * registrarActualizarProveedor, which opens the edit dialog and reloads the grid only when that
 * dialog returns true. Nuevo passes id 0 and a blank name.
 */
using Common.Cache;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Supplier catalog; new and selected suppliers open in frmAgregarEditarProveedor, and the list is
    /// reloaded after a save.
    /// </summary>
    public class frmProveedores : Form
    {
        private Button btnNuevo;
        private Button btnEditar;
        private DataGridView dgvProveedores;
        private ProveedorModelo proveedorModelo = new ProveedorModelo();

        public frmProveedores()
        {
            InitializeComponent();
        }

        private void frmProveedores_Load(object sender, EventArgs e)
        {
            cargarProveedores();
        }

        private void cargarProveedores()
        {
            // Used both on Load and after each save, so the grid always shows a fresh query.
            dgvProveedores.DataSource = proveedorModelo.catalogo(false);
        }

        private void registrarActualizarProveedor(long idProveedor, string nombre)
        {
            // A false result, such as a cancelled dialog, leaves the grid as it was.
            if (new frmAgregarEditarProveedor().inicializar(idProveedor, nombre, this))
            {
                cargarProveedores();
            }
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            registrarActualizarProveedor(0, "");
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (dgvProveedores.CurrentRow == null) { Mensajes.alert("Favor de seleccionar un proveedor", Text); return; }
            // Reads the bound columns named idProveedor and proveedor from the current row.
            registrarActualizarProveedor(long.Parse(dgvProveedores.CurrentRow.Cells["idProveedor"].Value.ToString()), dgvProveedores.CurrentRow.Cells["proveedor"].Value.ToString());
        }

        private void InitializeComponent()
        {
            this.btnNuevo = new Button();
            this.btnEditar = new Button();
            this.dgvProveedores = new DataGridView();
            this.SuspendLayout();
            // 
            // btnNuevo
            // 
            this.btnNuevo.Location = new Point(582, 12);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new Size(100, 28);
            this.btnNuevo.TabIndex = 0;
            this.btnNuevo.Text = "&Nuevo";
            this.btnNuevo.UseVisualStyleBackColor = true;
            this.btnNuevo.Click += new EventHandler(this.btnNuevo_Click);
            // 
            // btnEditar
            // 
            this.btnEditar.Location = new Point(688, 12);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new Size(100, 28);
            this.btnEditar.TabIndex = 1;
            this.btnEditar.Text = "&Editar";
            this.btnEditar.UseVisualStyleBackColor = true;
            this.btnEditar.Click += new EventHandler(this.btnEditar_Click);
            // 
            // dgvProveedores
            // 
            this.dgvProveedores.Location = new Point(12, 48);
            this.dgvProveedores.Name = "dgvProveedores";
            this.dgvProveedores.Size = new Size(776, 390);
            this.dgvProveedores.TabIndex = 2;
            this.dgvProveedores.AllowUserToAddRows = false;
            this.dgvProveedores.AllowUserToDeleteRows = false;
            this.dgvProveedores.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvProveedores.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProveedores.MultiSelect = false;
            this.dgvProveedores.ReadOnly = true;
            // 
            // frmProveedores
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvProveedores);
            this.Controls.Add(this.btnEditar);
            this.Controls.Add(this.btnNuevo);
            this.Load += new EventHandler(this.frmProveedores_Load);
            this.Name = "frmProveedores";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Proveedores";
            this.ResumeLayout(false);
        }
    }
}
