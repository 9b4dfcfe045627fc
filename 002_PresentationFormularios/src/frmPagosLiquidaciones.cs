using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Pagos y Liquidaciones. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmPagosLiquidaciones : Form
    {
        public frmPagosLiquidaciones()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmPagosLiquidaciones
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmPagosLiquidaciones";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pagos y Liquidaciones";
            this.ResumeLayout(false);
        }
    }
}
