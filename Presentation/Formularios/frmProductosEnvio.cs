/*
 * Loads the remisión's product lines into an editable grid and defaults each unset quantity to
 * send to the full sold quantity. On Aceptar it writes the lines with a positive quantity into
 * envio.productosEnvio and recomputes envio.total from them. inicializar shows the form modally
 * and returns the aceptado flag, which only btnAceptar_Click sets.
 */
using Common.Cache;
using Common.Entities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Products of the shipment's remisión with the quantity to send; accepting sets the shipment's
    /// products and total.
    /// </summary>
    public class frmProductosEnvio : Form
    {
        private Button btnAceptar;
        private DataGridView dgvProductos;
        private Envio envio;
        private List<ProductoRemision> productos = new List<ProductoRemision>();
        private bool aceptado;

        public frmProductosEnvio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false when cancelled or when the remisión has no products.
        /// </summary>
        public bool inicializar(Envio envio, IWin32Window owner)
        {
            this.envio = envio;
            aceptado = false;
            if (envio == null || envio.remision == null || envio.remision.productosRemision == null || envio.remision.productosRemision.Count() == 0)
            {
                Mensajes.alert("La remisión no tiene productos para enviar.", Text);
                return false;
            }
            // The new list holds the remisión's own line objects, so grid edits change them
            // directly.
            productos = envio.remision.productosRemision.ToList();
            // Only zero quantities are defaulted, so a value set earlier is kept; for example, a
            // line sold 10 with 0 to send shows 10.
            foreach (ProductoRemision producto in productos.Where(p => p.cantidadEnviar == 0)) { producto.cantidadEnviar = producto.cantidad; }
            dgvProductos.DataSource = productos;
            ShowDialog(owner);
            return aceptado;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Commits the cell still being typed so the check below sees its value.
            dgvProductos.EndEdit();
            // Sold 5 and typed 7 is rejected, as is any negative value.
            if (productos.Any(p => p.cantidadEnviar < 0 || p.cantidadEnviar > p.cantidad)) { Mensajes.alert("La cantidad a enviar no puede exceder la cantidad vendida.", Text); return; }
            envio.productosEnvio = productos.Where(p => p.cantidadEnviar > 0).ToList();
            // Lines of 3 × 100 and 2 × 50 give a total of 400.
            envio.total = envio.productosEnvio.Sum(p => p.cantidadEnviar * p.precio);
            // With every quantity at 0 the form still closes and returns false, but productosEnvio
            // has already been set to an empty list and total to 0.
            aceptado = envio.productosEnvio.Count() > 0;
            Close();
        }

        /// <summary>Only the quantity to send is typed (the binding leaves every column read-only under Mono).</summary>
        private void dgvProductos_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // The column's DataPropertyName decides which column is editable, not its header or
            // position.
            foreach (DataGridViewColumn columna in dgvProductos.Columns) { columna.ReadOnly = columna.DataPropertyName != "cantidadEnviar"; }
        }

        private void InitializeComponent()
        {
            this.btnAceptar = new Button();
            this.dgvProductos = new DataGridView();
            this.SuspendLayout();
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(688, 12);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(100, 28);
            this.btnAceptar.TabIndex = 0;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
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
            this.dgvProductos.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvProductos_DataBindingComplete);
            // 
            // frmProductosEnvio
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.btnAceptar);
            this.Name = "frmProductosEnvio";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Productos del Envío";
            this.ResumeLayout(false);
        }
    }
}
