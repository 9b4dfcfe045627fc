using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Cobros. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmReporteCobros : Form
    {
        public frmReporteCobros()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmReporteCobros
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmReporteCobros";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte de Cobros";
            this.ResumeLayout(false);
        }
    }
}
