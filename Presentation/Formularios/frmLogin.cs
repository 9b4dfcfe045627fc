/*
 * Asks for user and password and lets UsuarioModelo.iniciarSesion decide; the dialog stays open
 * after a failed attempt, and the result is read from autenticado once it closes.
 */
using Common.Cache;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Sign-in dialog: login returns true once the user and password are accepted and UsuarioLoginCache
    /// holds the signed-in user.
    /// </summary>
    public class frmLogin : frmDialogo
    {
        private TextBox txtUsuario;
        private TextBox txtPassword;
        private Button btnAceptar;
        private UsuarioModelo usuarioModelo = new UsuarioModelo();
        /// <summary>
        /// Set only by a successful iniciarSesion; reset at each login call so an earlier success
        /// is not reused.
        /// </summary>
        private bool autenticado = false;

        public frmLogin() : base("Inicio de Sesión", 340, 140)
        {
            InitializeComponent();
        }

        /// <summary>
        /// UsuarioModelo.iniciarSesion checks the credentials and fills UsuarioLoginCache (username,
        /// nombreUsuario, permisos, sucursalActual...); closing the dialog signs nobody in.
        /// </summary>
        public bool login(IWin32Window owner)
        {
            autenticado = false;
            ShowDialog(owner);
            return autenticado;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // The user is checked after trimming but the password as typed, so a password of
            // spaces passes this check.
            if (txtUsuario.Text.Trim().Length == 0 || txtPassword.Text.Length == 0)
            {
                Mensajes.alert("Favor de especificar el usuario y la contraseña.", Text);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            autenticado = usuarioModelo.iniciarSesion(txtUsuario.Text.Trim(), txtPassword.Text);
            Cursor.Current = Cursors.Default;
            // On failure only the password is cleared and focused, so the user name stays for a
            // retry.
            if (!autenticado)
            {
                Mensajes.alert("Usuario o contraseña incorrectos.", Text);
                txtPassword.Clear();
                txtPassword.Select();
                return;
            }

            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Closing here leaves autenticado false.
            Close();
        }

        private void InitializeComponent()
        {
            agregarEtiqueta("lblUsuario", "Usuario");
            this.txtUsuario = agregarCampo(new TextBox { Name = "txtUsuario" }, 130, 180);
            agregarEtiqueta("lblPassword", "Contraseña");
            this.txtPassword = agregarCampo(new TextBox { Name = "txtPassword", UseSystemPasswordChar = true }, 130, 180);
            this.btnAceptar = agregarBoton("btnAceptar", "&Aceptar", 100, 95, this.btnAceptar_Click);
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = agregarBoton("btnCancelar", "&Cancelar", 210, 95, this.btnCancelar_Click);
        }
    }
}
