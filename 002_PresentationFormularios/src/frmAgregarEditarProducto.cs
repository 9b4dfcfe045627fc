using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// New or existing product: code, description and sale price; inicializar returns true when it was
    /// saved.
    /// </summary>
    public class frmAgregarEditarProducto : Form
    {
        private Label lblCodigo;
        private TextBox txtCodigo;
        private Label lblDescripcion;
        private TextBox txtDescripcion;
        private Label lblPrecioVenta;
        private TextBox txtPrecioVenta;
        private Button btnGuardar;
        private ProductoModelo productoModelo = new ProductoModelo();
        private Producto producto;
        private bool guardado;

        public frmAgregarEditarProducto()
        {
            InitializeComponent();
        }

        public bool inicializar(long idProducto, string nombre, IWin32Window owner)
        {
            guardado = false;
            producto = idProducto > 0 ? productoModelo.productoPorId(idProducto, UsuarioLoginCache.sucursalActual.idSucursal) : new Producto();
            Text = idProducto > 0 ? string.Format("Editar Producto [{0}]", nombre) : "Nuevo Producto";
            txtCodigo.Text = producto.codigoInterno;
            txtDescripcion.Text = producto.descripcion;
            txtPrecioVenta.Text = producto.precioVenta.ToString("N2");
            ShowDialog(owner);
            return guardado;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            decimal precioVenta = 0;
            if (txtCodigo.Text.Trim().Length == 0 || txtDescripcion.Text.Trim().Length == 0 || !decimal.TryParse(txtPrecioVenta.Text, out precioVenta))
            {
                Mensajes.alert("Favor de especificar el código, la descripción y el precio", Text);
                return;
            }
            producto.codigoInterno = txtCodigo.Text.Trim().ToUpper();
            producto.descripcion = txtDescripcion.Text.Trim().ToUpper();
            producto.precioVenta = precioVenta;
            guardado = productoModelo.guardar(producto) > 0;
            if (guardado) { Close(); }
        }

        private void InitializeComponent()
        {
            this.lblCodigo = new Label();
            this.txtCodigo = new TextBox();
            this.lblDescripcion = new Label();
            this.txtDescripcion = new TextBox();
            this.lblPrecioVenta = new Label();
            this.txtPrecioVenta = new TextBox();
            this.btnGuardar = new Button();
            this.SuspendLayout();
            // 
            // lblCodigo
            // 
            this.lblCodigo.Location = new Point(20, 20);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new Size(100, 23);
            this.lblCodigo.TabIndex = 0;
            this.lblCodigo.Text = "Código";
            this.lblCodigo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new Point(130, 20);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new Size(250, 23);
            this.txtCodigo.TabIndex = 1;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.Location = new Point(20, 55);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new Size(100, 23);
            this.lblDescripcion.TabIndex = 2;
            this.lblDescripcion.Text = "Descripción";
            this.lblDescripcion.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Location = new Point(130, 55);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new Size(250, 23);
            this.txtDescripcion.TabIndex = 3;
            // 
            // lblPrecioVenta
            // 
            this.lblPrecioVenta.Location = new Point(20, 90);
            this.lblPrecioVenta.Name = "lblPrecioVenta";
            this.lblPrecioVenta.Size = new Size(100, 23);
            this.lblPrecioVenta.TabIndex = 4;
            this.lblPrecioVenta.Text = "Precio venta";
            this.lblPrecioVenta.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtPrecioVenta
            // 
            this.txtPrecioVenta.Location = new Point(130, 90);
            this.txtPrecioVenta.Name = "txtPrecioVenta";
            this.txtPrecioVenta.Size = new Size(120, 23);
            this.txtPrecioVenta.TabIndex = 5;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new Point(280, 130);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(100, 28);
            this.btnGuardar.TabIndex = 6;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // frmAgregarEditarProducto
            // 
            this.ClientSize = new Size(410, 175);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.txtPrecioVenta);
            this.Controls.Add(this.lblPrecioVenta);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblCodigo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAgregarEditarProducto";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Producto";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
