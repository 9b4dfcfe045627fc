/*
 * Creates or edits a Uniforme in a modal dialog, and inicializar's return value says whether it
 * was saved. A new uniform starts ACTIVO, with the current user and time as its creator. An
 * existing one is re-read by id, falling back to the passed object when that lookup returns null.
 * Saving checks the product code through ProductoModelo and the uniform code against other
 * uniforms, then copies the fields and calls guardar.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// New (ACTIVO) or existing uniform (read again, so its status is kept): code (not another uniform's),
    /// description, cost and the code of its product (an active product's); inicializar returns true when it was saved.
    /// </summary>
    public class frmAgregarEditarUniforme : frmDialogo
    {
        private TextBox txtCodigo;
        private TextBox txtDescripcion;
        private TextBox txtCosto;
        private TextBox txtCodigoProducto;
        private Uniforme uniforme;
        private bool guardado;

        public frmAgregarEditarUniforme() : base("Uniforme", 410, 210)
        {
            InitializeComponent();
        }

        public bool inicializar(Uniforme uniforme, IWin32Window owner)
        {
            guardado = false;
            // The re-read instance is edited, not the caller's, so fields the dialog does not show
            // come from storage.
            this.uniforme = uniforme == null ? new Uniforme { estatus = EstatusEntidad.ACTIVO, usuarioCreacion = UsuarioLoginCache.username, fechaCreacion = DateTime.Now }
                : new UniformeModelo().uniformePorId(uniforme.idUniforme) ?? uniforme;
            // The title uses the parameter rather than the field, so an edit shows the code the
            // caller passed in.
            Text = uniforme == null ? "Nuevo Uniforme" : string.Format("Editar Uniforme [{0}]", uniforme.codigo);
            txtCodigo.Text = this.uniforme.codigo;
            txtDescripcion.Text = this.uniforme.descripcion;
            txtCosto.Text = this.uniforme.costo.ToString("N2");
            txtCodigoProducto.Text = this.uniforme.codigoProducto;
            ShowDialog(owner);
            return guardado;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            double costo = 0;
            // All four boxes must be non-blank and the cost must parse as a double; a cost of zero
            // or below is accepted.
            if (txtCodigo.Text.Trim().Length == 0 || txtDescripcion.Text.Trim().Length == 0 || !double.TryParse(txtCosto.Text, out costo) || txtCodigoProducto.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar el código, la descripción, el costo y el código del producto", Text);
                return;
            }
            ProductoVenta producto = new ProductoModelo().productoVenta(txtCodigoProducto.Text.Trim().ToUpper());
            if (producto == null)
            {
                Mensajes.alert("El producto especificado no existe", Text);
                return;
            }
            Uniforme mismoCodigo = new UniformeModelo().uniformePorCodigo(txtCodigo.Text.Trim().ToUpper());
            // A match with the same idUniforme is allowed, so an edit can keep its own code; any
            // match with a different id blocks the save.
            if (mismoCodigo != null && mismoCodigo.idUniforme != uniforme.idUniforme)
            {
                Mensajes.alert("El código ya está asignado a otro uniforme", Text);
                return;
            }
            uniforme.codigo = txtCodigo.Text.Trim().ToUpper();
            uniforme.descripcion = txtDescripcion.Text.Trim().ToUpper();
            uniforme.costo = costo;
            // Only the product's id is stored; the typed code is not written back to
            // uniforme.codigoProducto here.
            uniforme.idProducto = producto.idProducto;
            uniforme.usuarioModificacion = UsuarioLoginCache.username;
            uniforme.fechaModificacion = DateTime.Now;
            guardado = new UniformeModelo().guardar(uniforme) > 0;
            // A failed save leaves the dialog open with guardado false and no message.
            if (guardado) { Close(); }
        }

        private void InitializeComponent()
        {
            agregarEtiqueta("lblCodigo", "Código");
            this.txtCodigo = agregarCampo(new TextBox { Name = "txtCodigo" }, 130, 250);
            agregarEtiqueta("lblDescripcion", "Descripción");
            this.txtDescripcion = agregarCampo(new TextBox { Name = "txtDescripcion" }, 130, 250);
            agregarEtiqueta("lblCosto", "Costo");
            this.txtCosto = agregarCampo(new TextBox { Name = "txtCosto" }, 130, 120);
            agregarEtiqueta("lblCodigoProducto", "Cód. Producto");
            this.txtCodigoProducto = agregarCampo(new TextBox { Name = "txtCodigoProducto" }, 130, 250);
            agregarBoton("btnGuardar", "&Guardar", 280, 165, this.btnGuardar_Click);
        }
    }
}
