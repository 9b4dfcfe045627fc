using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Mercancía de Uso Interno. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmMercanciaUsoInterno : Form
    {
        public frmMercanciaUsoInterno()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmMercanciaUsoInterno
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmMercanciaUsoInterno";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Mercancía de Uso Interno";
            this.ResumeLayout(false);
        }
    }
}
