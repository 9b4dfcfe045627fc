using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Financiero Camiones. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmFinancieroCamiones : Form
    {
        public frmFinancieroCamiones()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmFinancieroCamiones
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmFinancieroCamiones";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Financiero Camiones";
            this.ResumeLayout(false);
        }
    }
}
