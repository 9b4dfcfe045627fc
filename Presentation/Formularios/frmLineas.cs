using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Catálogo de Líneas. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmLineas : Form
    {
        public frmLineas()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmLineas
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmLineas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Líneas";
            this.ResumeLayout(false);
        }
    }
}
