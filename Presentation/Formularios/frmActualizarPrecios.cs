/*
 * Reads a product code and one or two prices, looks the product up by its upper-cased code, and
 * writes either both prices together with a branch movement record or only the purchase price. The
 * dialog stays open after each save, clearing and refocusing the code box so the next product can
 * be entered.
 */
using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Updates the sale and purchase price of a product found by its code; with the sale price left
    /// empty only the purchase price changes.
    /// </summary>
    public class frmActualizarPrecios : frmDialogo
    {
        private TextBox txtCodigo;
        private TextBox txtPrecioVenta;
        private TextBox txtPrecioCompra;
        private ProductoModelo productoModelo = new ProductoModelo();

        public frmActualizarPrecios() : base("Actualizar Precios", 310, 175)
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
            // A blank sale price box selects the purchase-only path, and the sale price is then
            // neither parsed nor checked.
            bool soloCompra = txtPrecioVenta.Text.Trim().Length == 0;
            // The sale price must parse and be above zero unless it is skipped, but the purchase
            // price only has to parse, so 0 or a negative value passes; sale "" with purchase
            // "12.5" gives soloCompra true and precioCompra 12.5.
            if ((!soloCompra && (!double.TryParse(txtPrecioVenta.Text, out precioVenta) || precioVenta <= 0)) || !double.TryParse(txtPrecioCompra.Text, out precioCompra))
            {
                Mensajes.alert("Favor de especificar precios válidos", Text);
                return;
            }
            ProductoVenta producto = productoModelo.productoVenta(txtCodigo.Text.Trim().ToUpper());
            if (producto == null) { Mensajes.alert("El producto especificado no existe", Text); return; }
            if (soloCompra)
            {
                productoModelo.actualizarPrecioCompraProducto(producto.idProducto, precioCompra);
            }
            else
            {
                // Only idEntidad is set on the movement record that travels with the two prices.
                MovimientoSucursal movimientoSucursal = new MovimientoSucursal { idEntidad = producto.idProducto };
                productoModelo.actualizarPrecioProducto(producto.idProducto, precioVenta, precioCompra, movimientoSucursal);
            }
            Mensajes.alert(string.Format("Se actualizó el precio de [{0}]", producto.descripcion), Text);
            // Clearing and reselecting the code box readies the dialog for another product without
            // closing it.
            txtCodigo.Clear();
            txtCodigo.Select();
        }

        private void InitializeComponent()
        {
            agregarEtiqueta("lblCodigo", "Código");
            this.txtCodigo = agregarCampo(new TextBox { Name = "txtCodigo" }, 130, 150);
            agregarEtiqueta("lblPrecioVenta", "Precio venta");
            this.txtPrecioVenta = agregarCampo(new TextBox { Name = "txtPrecioVenta" }, 130, 150);
            agregarEtiqueta("lblPrecioCompra", "Precio compra");
            this.txtPrecioCompra = agregarCampo(new TextBox { Name = "txtPrecioCompra" }, 130, 150);
            agregarBoton("btnGuardar", "&Guardar", 180, 130, this.btnGuardar_Click);
        }
    }
}
