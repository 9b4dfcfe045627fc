using Common.Cache;
using Common.Objetos;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Authorisation of an action by a user who holds its permission: user and password, and a reason
    /// when the caller requires one.
    /// </summary>
    public class frmConfirmarAccion : Form
    {
        private Label lblUsuario;
        private TextBox txtUsuario;
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblComentarios;
        private TextBox txtComentarios;
        private Button btnAceptar;
        private Button btnCancelar;
        private CancelacionDTO cancelacionDTO = new CancelacionDTO();
        private string permiso;
        private bool requiereComentarios;

        public frmConfirmarAccion()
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
            cancelacionDTO = new CancelacionDTO { autorizado = false, usuario = "", motivo = "" };
            lblComentarios.Visible = requiereComentarios;
            txtComentarios.Visible = requiereComentarios;
            ShowDialog(owner);
            return cancelacionDTO;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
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
                txtPassword.Clear();
                return;
            }

            cancelacionDTO = new CancelacionDTO { autorizado = true, usuario = txtUsuario.Text.Trim(), motivo = txtComentarios.Text.Trim() };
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
            this.lblComentarios = new Label();
            this.txtComentarios = new TextBox();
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
            this.txtUsuario.Size = new Size(220, 23);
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
            this.txtPassword.Size = new Size(220, 23);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblComentarios
            // 
            this.lblComentarios.Location = new Point(20, 90);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.Size = new Size(100, 23);
            this.lblComentarios.TabIndex = 4;
            this.lblComentarios.Text = "Motivo";
            this.lblComentarios.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtComentarios
            // 
            this.txtComentarios.Location = new Point(130, 90);
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new Size(220, 23);
            this.txtComentarios.TabIndex = 5;
            this.txtComentarios.Multiline = true;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(140, 160);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(100, 28);
            this.btnAceptar.TabIndex = 6;
            this.btnAceptar.Text = "&Autorizar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new Point(250, 160);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(100, 28);
            this.btnCancelar.TabIndex = 7;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // frmConfirmarAccion
            // 
            this.ClientSize = new Size(380, 200);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.txtComentarios);
            this.Controls.Add(this.lblComentarios);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUsuario);
            this.Controls.Add(this.lblUsuario);
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfirmarAccion";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Autorización";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
