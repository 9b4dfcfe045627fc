using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Catálogo de Sublíneas. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmSublineas : Form
    {
        public frmSublineas()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmSublineas
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmSublineas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Sublíneas";
            this.ResumeLayout(false);
        }
    }
}
