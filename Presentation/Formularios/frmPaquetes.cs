using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Catálogo de Paquetes. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmPaquetes : Form
    {
        public frmPaquetes()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmPaquetes
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmPaquetes";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Paquetes";
            this.ResumeLayout(false);
        }
    }
}
