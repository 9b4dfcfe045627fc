using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// New or existing product: code, description and sale price; inicializar returns true when it was
    /// saved.
    /// </summary>
    public class frmAgregarEditarProducto : frmDialogo
    {
        private TextBox txtCodigo;
        private TextBox txtDescripcion;
        private TextBox txtPrecioVenta;
        private ProductoModelo productoModelo = new ProductoModelo();
        private Producto producto;
        private bool guardado;

        public frmAgregarEditarProducto() : base("Producto", 410, 175)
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
            agregarEtiqueta("lblCodigo", "Código");
            this.txtCodigo = agregarCampo(new TextBox { Name = "txtCodigo" }, 130, 250);
            agregarEtiqueta("lblDescripcion", "Descripción");
            this.txtDescripcion = agregarCampo(new TextBox { Name = "txtDescripcion" }, 130, 250);
            agregarEtiqueta("lblPrecioVenta", "Precio venta");
            this.txtPrecioVenta = agregarCampo(new TextBox { Name = "txtPrecioVenta" }, 130, 120);
            agregarBoton("btnGuardar", "&Guardar", 280, 130, this.btnGuardar_Click);
        }
    }
}
