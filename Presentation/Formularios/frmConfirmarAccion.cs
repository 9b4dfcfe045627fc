/*
 * Asks for the credentials of a user who holds a given permission and, optionally, a reason.
 * confirmarAccion resets the result, shows or hides the reason fields and blocks in ShowDialog.
 * Autorizar replaces the result only after UsuarioModelo.validarPermiso accepts the user, password
 * and permission. Any other way of closing returns the unauthorised result.
 */
using Common.Cache;
using Common.Objetos;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Authorisation of an action by a user who holds its permission: user and password, and a reason
    /// when the caller requires one.
    /// </summary>
    public class frmConfirmarAccion : frmDialogo
    {
        private TextBox txtUsuario;
        private TextBox txtPassword;
        private Label lblComentarios;
        private TextBox txtComentarios;
        private CancelacionDTO cancelacionDTO = new CancelacionDTO();
        private string permiso;
        private bool requiereComentarios;

        public frmConfirmarAccion() : base("Autorización", 380, 200)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The result says whether the action was authorised, by whom (usuario) and why (motivo);
        /// closing the dialog leaves autorizado false.
        /// </summary>
        public CancelacionDTO confirmarAccion(string permiso, bool requiereComentarios, IWin32Window owner)
        {
            this.permiso = permiso;
            this.requiereComentarios = requiereComentarios;
            // Reset on each call so a form reused after a success does not report the earlier
            // authorisation.
            cancelacionDTO = new CancelacionDTO { autorizado = false, usuario = "", motivo = "" };
            lblComentarios.Visible = requiereComentarios;
            txtComentarios.Visible = requiereComentarios;
            ShowDialog(owner);
            return cancelacionDTO;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // The user name is trimmed, but the password is checked and sent exactly as typed.
            if (txtUsuario.Text.Trim().Length == 0 || txtPassword.Text.Length == 0)
            {
                Mensajes.alert("Favor de especificar el usuario y la contraseña.", Text);
                return;
            }
            if (requiereComentarios && txtComentarios.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar el motivo.", Text);
                return;
            }
            if (!new UsuarioModelo().validarPermiso(txtUsuario.Text.Trim(), txtPassword.Text, permiso))
            {
                Mensajes.alert("El usuario no está autorizado para realizar esta acción.", Text);
                // On refusal only the password is cleared, and the dialog stays open for another
                // try.
                txtPassword.Clear();
                return;
            }

            // motivo is the trimmed reason text, or an empty string when none was typed.
            cancelacionDTO = new CancelacionDTO { autorizado = true, usuario = txtUsuario.Text.Trim(), motivo = txtComentarios.Text.Trim() };
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            agregarEtiqueta("lblUsuario", "Usuario");
            this.txtUsuario = agregarCampo(new TextBox { Name = "txtUsuario" }, 130, 220);
            agregarEtiqueta("lblPassword", "Contraseña");
            this.txtPassword = agregarCampo(new TextBox { Name = "txtPassword", UseSystemPasswordChar = true }, 130, 220);
            this.lblComentarios = agregarEtiqueta("lblComentarios", "Motivo");
            this.txtComentarios = agregarCampo(new TextBox { Name = "txtComentarios", Multiline = true }, 130, 220);
            this.AcceptButton = agregarBoton("btnAceptar", "&Autorizar", 140, 160, this.btnAceptar_Click);
            this.CancelButton = agregarBoton("btnCancelar", "&Cancelar", 250, 160, this.btnCancelar_Click);
        }
    }
}
