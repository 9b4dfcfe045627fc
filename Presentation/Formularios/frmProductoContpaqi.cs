/*
 * Shows a product's code, description and unit in a dialog built on frmDialogo and lets only the
 * description be edited. The aceptado flag decides what ValidarAltaProducto returns: it is reset
 * before ShowDialog and set only by btnAceptar_Click, so closing by Cancelar or the window returns
 * null.
 */
using Common.Cache;
using Common.Entities;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Confirms a product before it is sent to the accounting program; ValidarAltaProducto returns it
    /// with the edited description, or null when cancelled.
    /// </summary>
    public class frmProductoContpaqi : frmDialogo
    {
        private TextBox txtCodigo;
        private TextBox txtDescripcion;
        private TextBox txtUnidad;
        private Producto producto;
        private bool aceptado;

        public frmProductoContpaqi() : base("Producto Contpaqi", 420, 175)
        {
            InitializeComponent();
        }

        public Producto ValidarAltaProducto(Producto producto, IWin32Window owner)
        {
            this.producto = producto;
            txtCodigo.Text = producto.codigoInterno;
            txtDescripcion.Text = producto.descripcion;
            // A product without a unit shows a blank field instead of failing.
            txtUnidad.Text = producto.unidad != null ? producto.unidad.unidad : "";
            // Reset on every call, so reusing the same instance never returns a product from an
            // earlier acceptance.
            aceptado = false;
            ShowDialog(owner);
            return aceptado ? this.producto : null;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only description keeps the dialog open.
            if (txtDescripcion.Text.Trim().Length == 0) { Mensajes.alert("Favor de especificar la descripción", Text); return; }
            // The caller's own object is changed in place, with the trimmed text.
            producto.descripcion = txtDescripcion.Text.Trim();
            aceptado = true;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            agregarEtiqueta("lblCodigo", "Código");
            this.txtCodigo = agregarCampo(new TextBox { Name = "txtCodigo", ReadOnly = true }, 130, 260);
            agregarEtiqueta("lblDescripcion", "Descripción");
            this.txtDescripcion = agregarCampo(new TextBox { Name = "txtDescripcion" }, 130, 260);
            agregarEtiqueta("lblUnidad", "Unidad");
            this.txtUnidad = agregarCampo(new TextBox { Name = "txtUnidad", ReadOnly = true }, 130, 260);
            this.AcceptButton = agregarBoton("btnAceptar", "&Aceptar", 180, 130, this.btnAceptar_Click);
            this.CancelButton = agregarBoton("btnCancelar", "&Cancelar", 290, 130, this.btnCancelar_Click);
        }
    }
}
