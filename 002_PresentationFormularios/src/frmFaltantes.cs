using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Faltantes. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmFaltantes : Form
    {
        public frmFaltantes()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmFaltantes
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmFaltantes";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Faltantes";
            this.ResumeLayout(false);
        }
    }
}
