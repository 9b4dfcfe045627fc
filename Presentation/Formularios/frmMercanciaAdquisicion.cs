/*
 * Edits a list of product lines held in lineas: the caller's lines are loaded, btnAgregar looks up
 * a product by code and appends it at its sale price, btnEliminar drops the selected row, and the
 * list goes back only if Aceptar closed the dialog. The two agregarProductos overloads differ only
 * in line type and both run through mostrar; lineas starts empty just once per instance, and
 * frmMercanciaUsoInterno creates a new form for each call.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Products of an employee consumption or of a voucher: products are added by code and quantity;
    /// agregarProductos returns the list, or null when cancelled.
    /// </summary>
    public class frmMercanciaAdquisicion : Form
    {
        private Label lblCodigo;
        private TextBox txtCodigo;
        private Label lblCantidad;
        private TextBox txtCantidad;
        private Button btnAgregar;
        private Button btnEliminar;
        private Button btnAceptar;
        private DataGridView dgvProductos;
        private List<ProductoVale> lineas = new List<ProductoVale>();
        private bool aceptado;

        public frmMercanciaAdquisicion()
        {
            InitializeComponent();
        }

        public List<ProductoConsumo> agregarProductos(List<ProductoConsumo> productos, string concepto, IWin32Window owner)
        {
            Text = string.Format("Mercancía [{0}]", concepto);
            // ProductoConsumo carries decimal prices while ProductoVale uses double, so only code,
            // description, quantity, price and amount cross over, in each direction.
            if (productos != null) { lineas.AddRange(productos.Select(p => new ProductoVale { codigoInterno = p.codigoInterno, descripcion = p.descripcion, cantidad = p.cantidad, precio = (double)p.precio, importe = (double)p.importe })); }
            if (!mostrar(owner)) { return null; }
            return lineas.Select(p => new ProductoConsumo { codigoInterno = p.codigoInterno, descripcion = p.descripcion, cantidad = p.cantidad, precio = (decimal)p.precio, importe = (decimal)p.importe }).ToList();
        }

        public List<ProductoVale> agregarProductos(List<ProductoVale> productos, OrigenMovimientoFinanciero origen, IWin32Window owner)
        {
            Text = string.Format("Mercancía [{0}]", origen);
            if (productos != null) { lineas.AddRange(productos); }
            return mostrar(owner) ? lineas.ToList() : null;
        }

        private bool mostrar(IWin32Window owner)
        {
            aceptado = false;
            refrescar();
            ShowDialog(owner);
            // Any close other than Aceptar, such as the window's X, leaves aceptado false, so the
            // callers return null.
            return aceptado;
        }

        private void refrescar()
        {
            dgvProductos.DataSource = lineas.Select(p => new { p.codigoInterno, p.descripcion, p.cantidad, p.precio, p.importe }).ToList();
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            double cantidad = 0;
            // The quantity must parse in the current culture and be above zero.
            if (!double.TryParse(txtCantidad.Text, out cantidad) || cantidad <= 0) { Mensajes.alert("Favor de especificar una cantidad válida", Text); return; }
            // Codes are looked up trimmed and upper-cased; a null result means no such product.
            ProductoVenta producto = new ProductoModelo().productoVenta(txtCodigo.Text.Trim().ToUpper());
            if (producto == null) { Mensajes.alert("El producto especificado no existe", Text); return; }
            // The amount is the sale price times the quantity: 12.5 by 2 gives 25.
            lineas.Add(new ProductoVale { idProducto = producto.idProducto, codigoInterno = producto.codigoInterno, descripcion = producto.descripcion, cantidad = cantidad, cantidadVenta = producto.cantidadVenta, precio = producto.precioVenta, importe = producto.precioVenta * cantidad, productoReferencia = producto.productoReferencia });
            txtCodigo.Clear();
            txtCantidad.Text = "1";
            refrescar();
            txtCodigo.Select();
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (dgvProductos.CurrentRow == null) { return; }
            // refrescar rebuilds the grid from lineas in order, so the row index is the list
            // index.
            lineas.RemoveAt(dgvProductos.CurrentRow.Index);
            refrescar();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            aceptado = true;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblCodigo = new Label();
            this.txtCodigo = new TextBox();
            this.lblCantidad = new Label();
            this.txtCantidad = new TextBox();
            this.btnAgregar = new Button();
            this.btnEliminar = new Button();
            this.btnAceptar = new Button();
            this.dgvProductos = new DataGridView();
            this.SuspendLayout();
            // 
            // lblCodigo
            // 
            this.lblCodigo.Location = new Point(12, 14);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new Size(50, 23);
            this.lblCodigo.TabIndex = 0;
            this.lblCodigo.Text = "Código";
            this.lblCodigo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new Point(65, 14);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new Size(120, 23);
            this.txtCodigo.TabIndex = 1;
            // 
            // lblCantidad
            // 
            this.lblCantidad.Location = new Point(195, 14);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Size = new Size(60, 23);
            this.lblCantidad.TabIndex = 2;
            this.lblCantidad.Text = "Cantidad";
            this.lblCantidad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtCantidad
            // 
            this.txtCantidad.Location = new Point(258, 14);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new Size(60, 23);
            this.txtCantidad.TabIndex = 3;
            this.txtCantidad.Text = "1";
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new Point(330, 12);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new Size(100, 28);
            this.btnAgregar.TabIndex = 4;
            this.btnAgregar.Text = "&Agregar";
            this.btnAgregar.UseVisualStyleBackColor = true;
            this.btnAgregar.Click += new EventHandler(this.btnAgregar_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new Point(436, 12);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new Size(100, 28);
            this.btnEliminar.TabIndex = 5;
            this.btnEliminar.Text = "&Eliminar";
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.Click += new EventHandler(this.btnEliminar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(688, 12);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(100, 28);
            this.btnAceptar.TabIndex = 6;
            this.btnAceptar.Text = "A&ceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // dgvProductos
            // 
            this.dgvProductos.Location = new Point(12, 48);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.Size = new Size(776, 390);
            this.dgvProductos.TabIndex = 7;
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvProductos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.ReadOnly = true;
            // 
            // frmMercanciaAdquisicion
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.txtCantidad);
            this.Controls.Add(this.lblCantidad);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblCodigo);
            this.AcceptButton = this.btnAgregar;
            this.Name = "frmMercanciaAdquisicion";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Mercancía";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
