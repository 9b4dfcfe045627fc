using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Presupuestos. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmPresupuestos : Form
    {
        public frmPresupuestos()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmPresupuestos
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmPresupuestos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Presupuestos";
            this.ResumeLayout(false);
        }
    }
}
