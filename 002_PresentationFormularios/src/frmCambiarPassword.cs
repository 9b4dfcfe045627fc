using Common.Cache;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Changes the signed-in user's password; the dialog result is OK when it was changed.
    /// </summary>
    public class frmCambiarPassword : Form
    {
        private Label lblActual;
        private TextBox txtActual;
        private Label lblNuevo;
        private TextBox txtNuevo;
        private Label lblConfirmar;
        private TextBox txtConfirmar;
        private Button btnAceptar;

        public frmCambiarPassword()
        {
            InitializeComponent();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (txtNuevo.Text.Length == 0 || txtNuevo.Text != txtConfirmar.Text) { Mensajes.alert("La nueva contraseña y su confirmación no coinciden", Text); return; }
            if (!new UsuarioModelo().cambiarPassword(UsuarioLoginCache.username, txtActual.Text, txtNuevo.Text)) { Mensajes.alert("La contraseña actual no es correcta", Text); return; }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblActual = new Label();
            this.txtActual = new TextBox();
            this.lblNuevo = new Label();
            this.txtNuevo = new TextBox();
            this.lblConfirmar = new Label();
            this.txtConfirmar = new TextBox();
            this.btnAceptar = new Button();
            this.SuspendLayout();
            // 
            // lblActual
            // 
            this.lblActual.Location = new Point(20, 20);
            this.lblActual.Name = "lblActual";
            this.lblActual.Size = new Size(100, 23);
            this.lblActual.TabIndex = 0;
            this.lblActual.Text = "Actual";
            this.lblActual.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtActual
            // 
            this.txtActual.Location = new Point(150, 20);
            this.txtActual.Name = "txtActual";
            this.txtActual.Size = new Size(180, 23);
            this.txtActual.TabIndex = 1;
            this.txtActual.UseSystemPasswordChar = true;
            // 
            // lblNuevo
            // 
            this.lblNuevo.Location = new Point(20, 55);
            this.lblNuevo.Name = "lblNuevo";
            this.lblNuevo.Size = new Size(100, 23);
            this.lblNuevo.TabIndex = 2;
            this.lblNuevo.Text = "Nueva";
            this.lblNuevo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtNuevo
            // 
            this.txtNuevo.Location = new Point(150, 55);
            this.txtNuevo.Name = "txtNuevo";
            this.txtNuevo.Size = new Size(180, 23);
            this.txtNuevo.TabIndex = 3;
            this.txtNuevo.UseSystemPasswordChar = true;
            // 
            // lblConfirmar
            // 
            this.lblConfirmar.Location = new Point(20, 90);
            this.lblConfirmar.Name = "lblConfirmar";
            this.lblConfirmar.Size = new Size(100, 23);
            this.lblConfirmar.TabIndex = 4;
            this.lblConfirmar.Text = "Confirmar";
            this.lblConfirmar.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtConfirmar
            // 
            this.txtConfirmar.Location = new Point(150, 90);
            this.txtConfirmar.Name = "txtConfirmar";
            this.txtConfirmar.Size = new Size(180, 23);
            this.txtConfirmar.TabIndex = 5;
            this.txtConfirmar.UseSystemPasswordChar = true;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(230, 130);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(100, 28);
            this.btnAceptar.TabIndex = 6;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // frmCambiarPassword
            // 
            this.ClientSize = new Size(360, 175);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.txtConfirmar);
            this.Controls.Add(this.lblConfirmar);
            this.Controls.Add(this.txtNuevo);
            this.Controls.Add(this.lblNuevo);
            this.Controls.Add(this.txtActual);
            this.Controls.Add(this.lblActual);
            this.AcceptButton = this.btnAceptar;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCambiarPassword";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cambiar Contraseña";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
