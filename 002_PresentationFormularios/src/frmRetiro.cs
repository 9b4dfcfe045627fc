using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Retiros. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmRetiro : Form
    {
        public frmRetiro()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmRetiro
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmRetiro";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Retiros";
            this.ResumeLayout(false);
        }
    }
}
