using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Parámetros Generales. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmParametrosGenerales : Form
    {
        public frmParametrosGenerales()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmParametrosGenerales
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmParametrosGenerales";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Parámetros Generales";
            this.ResumeLayout(false);
        }
    }
}
