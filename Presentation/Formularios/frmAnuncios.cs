/*
 * Displays a notification's text in a read-only multi-line box whose title names the user, and
 * closes on Aceptar.
 */
using Common.Entities;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Shows one notice to the user who just signed in.
    /// </summary>
    public class frmAnuncios : frmDialogo
    {
        private TextBox txtMensaje;

        public frmAnuncios() : base("Anuncio", 500, 235)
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

        /// <summary>
        /// The message box is read-only, so the notice can be scrolled but not edited, and Enter
        /// triggers Aceptar through AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtMensaje = agregarCampo(new TextBox { Name = "txtMensaje", Multiline = true, ReadOnly = true, Font = new Font("Arial", 12F) }, 20, 460);
            this.txtMensaje.Height = 160;
            this.AcceptButton = agregarBoton("btnAceptar", "&Aceptar", 200, 195, this.btnAceptar_Click);
        }
    }
}
