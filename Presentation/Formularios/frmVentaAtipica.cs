using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Venta Atípica. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmVentaAtipica : Form
    {
        public frmVentaAtipica()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmVentaAtipica
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmVentaAtipica";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Venta Atípica";
            this.ResumeLayout(false);
        }
    }
}
