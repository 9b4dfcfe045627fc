/*
 * Builds the ticket as a list of sale lines, shown in a grid with its running total. The main
 * window hands over its code box and message label through activarControlesInicioSesion, then
 * calls buscarProducto for each code. Each call looks the product up in ProductoModelo, merges it
 * with any line of the same product, recomputes amount and tax, and redraws. Eliminar drops the
 * current row. Convertir passes a copy of the lines to iOpenerCoversion and empties the ticket
 * only when that call left a new form open.
 */
using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.Utils;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Tickets tab of the main window and its IOpener: the main window's code box sends each product
    /// code ("cantidadxcodigo" for package lines) here, it is looked up and added to the ticket, and
    /// the ticket can be converted through the main window's convertirElemento.
    /// </summary>
    public class frmTickets : Form, IOpener
    {
        private Button btnEliminar;
        private Button btnConvertir;
        private Label lblTotal;
        private DataGridView dgvProductos;
        public IOpenerPrincipal iOpenerPrincipal;
        public IOpenerConversion iOpenerCoversion;
        private TextBox txtCodigo;
        private Label lblMensaje;
        private ProductoModelo productoModelo = new ProductoModelo();
        private List<ProductoVenta> productos = new List<ProductoVenta>();

        public frmTickets()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Until this runs, txtCodigo and lblMensaje are null, so buscarProducto shows no message
        /// and clears no box. Every session also starts with an empty ticket.
        /// </summary>
        public void activarControlesInicioSesion(TextBox codigo, Label mensaje)
        {
            txtCodigo = codigo;
            lblMensaje = mensaje;
            limpiarControlesCerrarSesion();
        }

        public void limpiarControlesCerrarSesion()
        {
            productos.Clear();
            mostrarProductos();
        }

        /// <summary>
        /// A code may carry its quantity as "2x1234"; an existing line of the same product adds up.
        /// </summary>
        public void buscarProducto(string codigo, bool vieneDeRegreso, bool vieneDePaquete)
        {
            double cantidad = 1;
            string codigoInterno = codigo.Trim().ToUpper();
            // Upper-casing first lets a lowercase x separate too, and separador > 0 needs
            // something before it. For example, "3x750" gives cantidad 3 and code "750".
            int separador = codigoInterno.IndexOf('X');
            if (separador > 0 && double.TryParse(codigoInterno.Substring(0, separador), out cantidad))
            {
                codigoInterno = codigoInterno.Substring(separador + 1);
            }
            else
            {
                // A failed TryParse leaves cantidad at 0, so it is put back to 1. "AX12" stays a
                // whole code with quantity 1.
                cantidad = 1;
            }

            ProductoVenta producto = productoModelo.productoVenta(codigoInterno);
            if (producto == null)
            {
                if (lblMensaje != null) { Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El producto especificado no existe.", Color.DarkRed); }
                return;
            }

            ProductoVenta existente = productos.FirstOrDefault(p => p.idProducto == producto.idProducto);
            if (existente != null)
            {
                // The old line's quantity is added, for example 2 + 3 = 5. The old object is
                // replaced by the new one at the end of the list, so the line moves to the bottom.
                cantidad += existente.cantidadVenta;
                productos.Remove(existente);
            }
            producto.cantidadVenta = cantidad;
            producto.cantidad = cantidad;
            // The amount is price times quantity. A product whose iva is 0 stays untaxed;
            // otherwise the tax is taken out of the gross amount. For example, an amount of 125 at
            // a rate of 0.25 gives 125 − 100 = 25.
            producto.importe = (decimal)(producto.precioVenta * cantidad);
            producto.iva = producto.iva == 0 ? 0 : Math.Round((double)producto.importe - (double)producto.importe / (1 + Utils.TASA_IVA), 2);
            productos.Add(producto);
            mostrarProductos();
            // A package's code ("PAQ-...") is cleared too once its lines are in.
            if (txtCodigo != null) { txtCodigo.Clear(); }
        }

        private void mostrarProductos()
        {
            dgvProductos.DataSource = productos.Select(p => new { p.codigoInterno, p.descripcion, cantidad = p.cantidadVenta, precio = p.precioVenta, p.importe }).ToList();
            lblTotal.Text = productos.Sum(p => p.importe).ToString("N2");
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (dgvProductos.CurrentRow == null) { return; }
            // Row index equals list index because mostrarProductos rebuilds the grid from
            // productos in order.
            productos.RemoveAt(dgvProductos.CurrentRow.Index);
            mostrarProductos();
        }

        private void btnConvertir_Click(object sender, EventArgs e)
        {
            if (productos.Count == 0 || iOpenerCoversion == null) { return; }
            // The open-form count before and after the call is the only sign that a conversion
            // window was opened.
            int formasAbiertas = Application.OpenForms.Count;
            // ToList hands over a separate list, so clearing productos afterwards leaves the
            // receiver's lines intact.
            iOpenerCoversion.convertirElemento(productos.ToList());
            // Nothing opened (Escape in the conversion dialog): the ticket stays.
            if (Application.OpenForms.Count == formasAbiertas) { return; }
            limpiarControlesCerrarSesion();
            if (iOpenerPrincipal != null && txtCodigo != null) { iOpenerPrincipal.seleccionarControl(txtCodigo); }
        }

        private void InitializeComponent()
        {
            this.btnEliminar = new Button();
            this.btnConvertir = new Button();
            this.lblTotal = new Label();
            this.dgvProductos = new DataGridView();
            this.SuspendLayout();
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new Point(12, 12);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new Size(100, 28);
            this.btnEliminar.TabIndex = 0;
            this.btnEliminar.Text = "&Eliminar";
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.Click += new EventHandler(this.btnEliminar_Click);
            // 
            // btnConvertir
            // 
            this.btnConvertir.Location = new Point(118, 12);
            this.btnConvertir.Name = "btnConvertir";
            this.btnConvertir.Size = new Size(100, 28);
            this.btnConvertir.TabIndex = 1;
            this.btnConvertir.Text = "Con&vertir";
            this.btnConvertir.UseVisualStyleBackColor = true;
            this.btnConvertir.Click += new EventHandler(this.btnConvertir_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new Point(588, 12);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(200, 28);
            this.lblTotal.TabIndex = 2;
            this.lblTotal.Text = "0.00";
            this.lblTotal.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblTotal.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblTotal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dgvProductos
            // 
            this.dgvProductos.Location = new Point(12, 48);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.Size = new Size(776, 390);
            this.dgvProductos.TabIndex = 3;
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvProductos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.ReadOnly = true;
            // 
            // frmTickets
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnConvertir);
            this.Controls.Add(this.btnEliminar);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmTickets";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tickets";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
