using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Modal alert with a message and a title.
    /// </summary>
    public class frmAlerta : Form
    {
        private Label lblMensaje;
        private Button btnAceptar;

        public frmAlerta()
        {
            InitializeComponent();
        }

        public void inicializar(string mensaje, string titulo, IWin32Window owner)
        {
            Text = titulo;
            lblMensaje.Text = mensaje;
            ShowDialog(owner);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblMensaje = new Label();
            this.btnAceptar = new Button();
            this.SuspendLayout();
            // 
            // lblMensaje
            // 
            this.lblMensaje.Location = new Point(20, 20);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new Size(360, 60);
            this.lblMensaje.TabIndex = 0;
            this.lblMensaje.Text = "";
            this.lblMensaje.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblMensaje.ForeColor = Color.DarkRed;
            this.lblMensaje.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(150, 95);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(100, 28);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // frmAlerta
            // 
            this.ClientSize = new Size(400, 135);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.lblMensaje);
            this.AcceptButton = this.btnAceptar;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlerta";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Alerta";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
