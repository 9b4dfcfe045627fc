/*
 * Edits one Producto in a dialog. inicializar loads it by id for the current branch, or starts a
 * blank one, then fills the text boxes and catalog combos, shows the dialog modally and returns
 * the guardado flag that the save handler sets. The save handler copies the controls back onto the
 * same Producto and attaches a MovimientoSucursal describing an insert or an update by the current
 * user and branch. It closes only when productoModelo.guardar returns a positive value; otherwise
 * it reports a duplicate code and stays open.
 */
using Common.Cache;
using Common.Entities;
using Common.FacturacionCommon;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// New or existing product: code, description, sale price, (a new one's) location, line, sub-line,
    /// supplier, purchase unit, SAT unit and key and whether IVA applies; saved with its journal entry
    /// unless another product has the code; inicializar returns true when it was saved.
    /// </summary>
    public class frmAgregarEditarProducto : frmDialogo
    {
        private TextBox txtCodigo;
        private TextBox txtDescripcion;
        private TextBox txtPrecioVenta;
        private ComboBox cboUbicacion;
        private ComboBox cboLinea;
        private ComboBox cboSublinea;
        private ComboBox cboProveedor;
        private ComboBox cboUnidadCompra;
        private ComboBox cboUnidad;
        private TextBox txtCodigoFiscal;
        private CheckBox chkAplicaIva;
        private ProductoModelo productoModelo = new ProductoModelo();
        /// <summary>
        /// Loaded or created in inicializar and changed in place by btnGuardar_Click; its
        /// idProducto decides between insert and update.
        /// </summary>
        private Producto producto;
        private bool guardado;

        public frmAgregarEditarProducto() : base("Producto", 410, 455)
        {
            InitializeComponent();
        }

        public bool inicializar(long idProducto, string nombre, IWin32Window owner)
        {
            // Reset on each call so a reused dialog reports only the outcome of this session.
            guardado = false;
            // Ids above zero load the existing product for the current branch; any other id edits
            // a new, empty Producto.
            producto = idProducto > 0 ? productoModelo.productoPorId(idProducto, UsuarioLoginCache.sucursalActual.idSucursal) : new Producto();
            Text = idProducto > 0 ? string.Format("Editar Producto [{0}]", nombre) : "Nuevo Producto";
            txtCodigo.Text = producto.codigoInterno;
            txtDescripcion.Text = producto.descripcion;
            // Shown with two decimals and group separators, for example 1234.5 as 1,234.50 in a
            // culture using those symbols; decimal.TryParse on save accepts that form back.
            txtPrecioVenta.Text = producto.precioVenta.ToString("N2");
            cboUbicacion.DataSource = new UbicacionModelo().catalogo(false);
            // Location is chosen only for a new product; on edit the combo is disabled and
            // btnGuardar_Click leaves producto.ubicacion as it was loaded.
            cboUbicacion.Enabled = idProducto == 0;
            cboLinea.DataSource = productoModelo.catalogoLinea(false);
            cboSublinea.DataSource = productoModelo.catalogoSublinea(false);
            cboProveedor.DataSource = new ProveedorModelo().catalogo(false);
            cboUnidadCompra.DataSource = productoModelo.catalogoUnidadCompra(false);
            cboUnidad.DataSource = new CatalogosFacturacionModelo().catalogoUnidad(false);
            // Catalog selections are restored only on edit; a new product keeps whatever each
            // combo selects after binding.
            if (idProducto > 0)
            {
                // Set even though the combo is disabled, so the loaded location is displayed.
                cboUbicacion.SelectedValue = producto.ubicacion.idUbicacion;
                cboLinea.SelectedValue = producto.idLinea;
                cboSublinea.SelectedValue = producto.idSublinea;
                cboProveedor.SelectedValue = producto.idProveedor;
                cboUnidadCompra.SelectedValue = producto.idUnidadCompra;
                cboUnidad.SelectedValue = producto.unidad.idUnidad;
            }
            txtCodigoFiscal.Text = producto.codigoFiscal;
            chkAplicaIva.Checked = producto.aplicaIva;
            ShowDialog(owner);
            return guardado;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            decimal precioVenta = 0;
            // Code and description must be non-blank and the price must parse; the combos are not
            // checked, and an unselected one reaches Convert.ToInt64 as null, which gives 0.
            if (txtCodigo.Text.Trim().Length == 0 || txtDescripcion.Text.Trim().Length == 0 || !decimal.TryParse(txtPrecioVenta.Text, out precioVenta))
            {
                Mensajes.alert("Favor de especificar el código, la descripción y el precio", Text);
                return;
            }
            // Code and description are stored trimmed and upper-cased; the SAT key is only
            // trimmed.
            producto.codigoInterno = txtCodigo.Text.Trim().ToUpper();
            producto.descripcion = txtDescripcion.Text.Trim().ToUpper();
            producto.precioVenta = precioVenta;
            if (producto.idProducto == 0) { producto.ubicacion = (Ubicacion)cboUbicacion.SelectedItem; }
            producto.idLinea = Convert.ToInt64(cboLinea.SelectedValue);
            producto.idSublinea = Convert.ToInt64(cboSublinea.SelectedValue);
            producto.idProveedor = Convert.ToInt64(cboProveedor.SelectedValue);
            producto.idUnidadCompra = Convert.ToInt64(cboUnidadCompra.SelectedValue);
            producto.unidad = (CfdiUnidad)cboUnidad.SelectedItem;
            producto.codigoFiscal = txtCodigoFiscal.Text.Trim();
            producto.aplicaIva = chkAplicaIva.Checked;
            // CODIGO_MODELO is parsed from a string to int. idProducto 0 gives INSERTAR with
            // "Registro de Producto"; any other id gives ACTUALIZACION with "Modificación de
            // Producto".
            producto.movimientoSucursal = new MovimientoSucursal { tipoMovimiento = producto.idProducto == 0 ? TipoMovimiento.INSERTAR : TipoMovimiento.ACTUALIZACION, codigoModelo = int.Parse(producto.CODIGO_MODELO),
                descripcion = (producto.idProducto == 0 ? "Registro" : "Modificación") + " de Producto", idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal,
                usuarioCreacion = UsuarioLoginCache.username, usuarioModificacion = UsuarioLoginCache.username, fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now };
            // A result of zero or less is reported as a code already used by another product; the
            // dialog stays open and the edits remain in producto.
            guardado = productoModelo.guardar(producto) > 0;
            if (guardado) { Close(); }
            else { Mensajes.alert("Ya existe otro producto con el código " + producto.codigoInterno, Text); }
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
            agregarEtiqueta("lblLinea", "Línea");
            this.cboLinea = agregarCampo(new ComboBox { Name = "cboLinea", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "descripcion", ValueMember = "idLinea" }, 130, 250);
            agregarEtiqueta("lblSublinea", "Sublínea");
            this.cboSublinea = agregarCampo(new ComboBox { Name = "cboSublinea", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "descripcion", ValueMember = "idSubLinea" }, 130, 250);
            agregarEtiqueta("lblProveedor", "Proveedor");
            this.cboProveedor = agregarCampo(new ComboBox { Name = "cboProveedor", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "proveedor", ValueMember = "idProveedor" }, 130, 250);
            agregarEtiqueta("lblUnidadCompra", "Unidad compra");
            this.cboUnidadCompra = agregarCampo(new ComboBox { Name = "cboUnidadCompra", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "descripcion", ValueMember = "idUnidadCompra" }, 130, 250);
            agregarEtiqueta("lblUnidad", "Unidad SAT");
            this.cboUnidad = agregarCampo(new ComboBox { Name = "cboUnidad", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "descripcion", ValueMember = "idUnidad" }, 130, 250);
            agregarEtiqueta("lblCodigoFiscal", "Clave SAT");
            this.txtCodigoFiscal = agregarCampo(new TextBox { Name = "txtCodigoFiscal" }, 130, 120);
            agregarEtiqueta("lblAplicaIva", "Aplica IVA");
            this.chkAplicaIva = agregarCampo(new CheckBox { Name = "chkAplicaIva" }, 130, 120);
            agregarBoton("btnGuardar", "&Guardar", 280, 410, this.btnGuardar_Click);
        }
    }
}
