/*
 * Shows a caller-supplied message in large, dark-red, centered text under a caller-supplied title,
 * and blocks until Aceptar closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Modal alert with a message and a title.
    /// </summary>
    public class frmAlerta : frmDialogo
    {
        private Label lblMensaje;

        public frmAlerta() : base("Alerta", 400, 135)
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

        /// <summary>
        /// Making Aceptar the AcceptButton lets Enter close the alert as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMensaje = agregarCampo(new Label { Name = "lblMensaje", Font = new Font("Arial", 14F, FontStyle.Bold), ForeColor = Color.DarkRed, TextAlign = ContentAlignment.MiddleCenter }, 20, 360);
            this.lblMensaje.Height = 60;
            this.AcceptButton = agregarBoton("btnAceptar", "&Aceptar", 150, 95, this.btnAceptar_Click);
        }
    }
}
