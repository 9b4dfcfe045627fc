using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Catálogo de Áreas. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmAreas : Form
    {
        public frmAreas()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmAreas
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmAreas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Áreas";
            this.ResumeLayout(false);
        }
    }
}
