using Common.Cache;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Sign-in dialog: login returns true once the user and password are accepted and UsuarioLoginCache
    /// holds the signed-in user.
    /// </summary>
    public class frmLogin : Form
    {
        private Label lblUsuario;
        private TextBox txtUsuario;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnAceptar;
        private Button btnCancelar;
        private UsuarioModelo usuarioModelo = new UsuarioModelo();
        private bool autenticado = false;

        public frmLogin()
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
            if (txtUsuario.Text.Trim().Length == 0 || txtPassword.Text.Length == 0)
            {
                Mensajes.alert("Favor de especificar el usuario y la contraseña.", Text);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            autenticado = usuarioModelo.iniciarSesion(txtUsuario.Text.Trim(), txtPassword.Text);
            Cursor.Current = Cursors.Default;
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
            Close();
        }

        private void InitializeComponent()
        {
            this.lblUsuario = new Label();
            this.txtUsuario = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            // 
            // lblUsuario
            // 
            this.lblUsuario.Location = new Point(20, 20);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new Size(100, 23);
            this.lblUsuario.TabIndex = 0;
            this.lblUsuario.Text = "Usuario";
            this.lblUsuario.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new Point(130, 20);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new Size(180, 23);
            this.txtUsuario.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new Point(20, 55);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(100, 23);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Contraseña";
            this.lblPassword.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(130, 55);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(180, 23);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(100, 95);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(100, 28);
            this.btnAceptar.TabIndex = 4;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new Point(210, 95);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(100, 28);
            this.btnCancelar.TabIndex = 5;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // frmLogin
            // 
            this.ClientSize = new Size(340, 140);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUsuario);
            this.Controls.Add(this.lblUsuario);
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Inicio de Sesión";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
