using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// New or existing product: code, description, sale price and (a new one's) location; saved with its
    /// journal entry; inicializar returns true when it was saved.
    /// </summary>
    public class frmAgregarEditarProducto : frmDialogo
    {
        private TextBox txtCodigo;
        private TextBox txtDescripcion;
        private TextBox txtPrecioVenta;
        private ComboBox cboUbicacion;
        private ProductoModelo productoModelo = new ProductoModelo();
        private Producto producto;
        private bool guardado;

        public frmAgregarEditarProducto() : base("Producto", 410, 210)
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
            cboUbicacion.DataSource = new UbicacionModelo().catalogo(false);
            cboUbicacion.Enabled = idProducto == 0;
            if (idProducto > 0) { cboUbicacion.SelectedValue = producto.ubicacion.idUbicacion; }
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
            if (producto.idProducto == 0) { producto.ubicacion = (Ubicacion)cboUbicacion.SelectedItem; }
            producto.movimientoSucursal = new MovimientoSucursal { tipoMovimiento = producto.idProducto == 0 ? TipoMovimiento.INSERTAR : TipoMovimiento.ACTUALIZACION, codigoModelo = int.Parse(producto.CODIGO_MODELO),
                descripcion = (producto.idProducto == 0 ? "Registro" : "Modificación") + " de Producto", idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal,
                usuarioCreacion = UsuarioLoginCache.username, usuarioModificacion = UsuarioLoginCache.username, fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now };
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
            agregarEtiqueta("lblUbicacion", "Ubicación");
            this.cboUbicacion = agregarCampo(new ComboBox { Name = "cboUbicacion", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "textMostrar", ValueMember = "idUbicacion" }, 130, 250);
            agregarBoton("btnGuardar", "&Guardar", 280, 165, this.btnGuardar_Click);
        }
    }
}
