using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Validar Configuración Contpaqi. Only its window is here: the screen's code is not part of this
    /// source.
    /// </summary>
    public class frmValidarContpaq : Form
    {
        public frmValidarContpaq()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmValidarContpaq
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmValidarContpaq";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Validar Configuración Contpaqi";
            this.ResumeLayout(false);
        }
    }
}
