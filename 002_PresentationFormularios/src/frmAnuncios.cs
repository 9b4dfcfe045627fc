using Common.Entities;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Shows one notice to the user who just signed in.
    /// </summary>
    public class frmAnuncios : Form
    {
        private TextBox txtMensaje;
        private Button btnAceptar;

        public frmAnuncios()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null notice shows nothing.
        /// </summary>
        public void inicializar(string username, Notificacion notificacion, IWin32Window owner)
        {
            if (notificacion == null)
            {
                return;
            }
            Text = string.Format("Anuncio para [{0}]", username);
            txtMensaje.Text = notificacion.mensaje;
            ShowDialog(owner);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.txtMensaje = new TextBox();
            this.btnAceptar = new Button();
            this.SuspendLayout();
            // 
            // txtMensaje
            // 
            this.txtMensaje.Location = new Point(20, 20);
            this.txtMensaje.Name = "txtMensaje";
            this.txtMensaje.Size = new Size(460, 23);
            this.txtMensaje.TabIndex = 0;
            this.txtMensaje.Multiline = true;
            this.txtMensaje.ReadOnly = true;
            this.txtMensaje.Size = new Size(460, 160);
            this.txtMensaje.Font = new Font("Arial", 12F);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(200, 195);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(100, 28);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // frmAnuncios
            // 
            this.ClientSize = new Size(500, 235);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.txtMensaje);
            this.AcceptButton = this.btnAceptar;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAnuncios";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Anuncio";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
