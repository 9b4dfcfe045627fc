using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Gráfica Web. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmGraficaWeb : Form
    {
        public frmGraficaWeb()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmGraficaWeb
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmGraficaWeb";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Gráfica Web";
            this.ResumeLayout(false);
        }
    }
}
