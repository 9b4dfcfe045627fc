/*
 * Takes the current, new and confirmation passwords, checks the new one on the form and then asks
 * UsuarioModelo to change the signed-in user's password, closing with OK only when the model
 * accepts it.
 */
using Common.Cache;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Changes the signed-in user's password; the dialog result is OK when it was changed.
    /// </summary>
    public class frmCambiarPassword : frmDialogo
    {
        private TextBox txtActual;
        private TextBox txtNuevo;
        private TextBox txtConfirmar;

        public frmCambiarPassword() : base("Cambiar Contraseña", 360, 175)
        {
            InitializeComponent();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // An empty new password, or a confirmation that differs, stops here before any call to
            // the model.
            if (txtNuevo.Text.Length == 0 || txtNuevo.Text != txtConfirmar.Text) { Mensajes.alert("La nueva contraseña y su confirmación no coinciden", Text); return; }
            if (!new UsuarioModelo().cambiarPassword(UsuarioLoginCache.username, txtActual.Text, txtNuevo.Text)) { Mensajes.alert("La contraseña actual no es correcta", Text); return; }
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            agregarEtiqueta("lblActual", "Actual");
            this.txtActual = agregarCampo(new TextBox { Name = "txtActual", UseSystemPasswordChar = true }, 150, 180);
            agregarEtiqueta("lblNuevo", "Nueva");
            this.txtNuevo = agregarCampo(new TextBox { Name = "txtNuevo", UseSystemPasswordChar = true }, 150, 180);
            agregarEtiqueta("lblConfirmar", "Confirmar");
            this.txtConfirmar = agregarCampo(new TextBox { Name = "txtConfirmar", UseSystemPasswordChar = true }, 150, 180);
            this.AcceptButton = agregarBoton("btnAceptar", "&Aceptar", 230, 130, this.btnAceptar_Click);
        }
    }
}
