using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Programar Factura. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmProgramarFactura : Form
    {
        public frmProgramarFactura()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmProgramarFactura
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmProgramarFactura";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Programar Factura";
            this.ResumeLayout(false);
        }
    }
}
