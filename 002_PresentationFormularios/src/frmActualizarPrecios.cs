using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Updates the sale and purchase price of a product found by its code.
    /// </summary>
    public class frmActualizarPrecios : Form
    {
        private Label lblCodigo;
        private TextBox txtCodigo;
        private Label lblPrecioVenta;
        private TextBox txtPrecioVenta;
        private Label lblPrecioCompra;
        private TextBox txtPrecioCompra;
        private Button btnGuardar;
        private ProductoModelo productoModelo = new ProductoModelo();

        public frmActualizarPrecios()
        {
            InitializeComponent();
        }

        public void inicializar(IWin32Window owner)
        {
            ShowDialog(owner);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            double precioVenta = 0, precioCompra = 0;
            if (!double.TryParse(txtPrecioVenta.Text, out precioVenta) || !double.TryParse(txtPrecioCompra.Text, out precioCompra) || precioVenta <= 0)
            {
                Mensajes.alert("Favor de especificar precios válidos", Text);
                return;
            }
            ProductoVenta producto = productoModelo.productoVenta(txtCodigo.Text.Trim().ToUpper());
            if (producto == null) { Mensajes.alert("El producto especificado no existe", Text); return; }
            MovimientoSucursal movimientoSucursal = new MovimientoSucursal { idEntidad = producto.idProducto };
            productoModelo.actualizarPrecioProducto(producto.idProducto, precioVenta, precioCompra, movimientoSucursal);
            Mensajes.alert(string.Format("Se actualizó el precio de [{0}]", producto.descripcion), Text);
            txtCodigo.Clear();
            txtCodigo.Select();
        }

        private void InitializeComponent()
        {
            this.lblCodigo = new Label();
            this.txtCodigo = new TextBox();
            this.lblPrecioVenta = new Label();
            this.txtPrecioVenta = new TextBox();
            this.lblPrecioCompra = new Label();
            this.txtPrecioCompra = new TextBox();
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
            this.txtCodigo.Size = new Size(150, 23);
            this.txtCodigo.TabIndex = 1;
            // 
            // lblPrecioVenta
            // 
            this.lblPrecioVenta.Location = new Point(20, 55);
            this.lblPrecioVenta.Name = "lblPrecioVenta";
            this.lblPrecioVenta.Size = new Size(100, 23);
            this.lblPrecioVenta.TabIndex = 2;
            this.lblPrecioVenta.Text = "Precio venta";
            this.lblPrecioVenta.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtPrecioVenta
            // 
            this.txtPrecioVenta.Location = new Point(130, 55);
            this.txtPrecioVenta.Name = "txtPrecioVenta";
            this.txtPrecioVenta.Size = new Size(150, 23);
            this.txtPrecioVenta.TabIndex = 3;
            // 
            // lblPrecioCompra
            // 
            this.lblPrecioCompra.Location = new Point(20, 90);
            this.lblPrecioCompra.Name = "lblPrecioCompra";
            this.lblPrecioCompra.Size = new Size(100, 23);
            this.lblPrecioCompra.TabIndex = 4;
            this.lblPrecioCompra.Text = "Precio compra";
            this.lblPrecioCompra.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtPrecioCompra
            // 
            this.txtPrecioCompra.Location = new Point(130, 90);
            this.txtPrecioCompra.Name = "txtPrecioCompra";
            this.txtPrecioCompra.Size = new Size(150, 23);
            this.txtPrecioCompra.TabIndex = 5;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new Point(180, 130);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(100, 28);
            this.btnGuardar.TabIndex = 6;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // frmActualizarPrecios
            // 
            this.ClientSize = new Size(310, 175);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.txtPrecioCompra);
            this.Controls.Add(this.lblPrecioCompra);
            this.Controls.Add(this.txtPrecioVenta);
            this.Controls.Add(this.lblPrecioVenta);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblCodigo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmActualizarPrecios";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Actualizar Precios";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
