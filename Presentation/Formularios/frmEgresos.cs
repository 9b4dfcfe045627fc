using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Egresos. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmEgresos : Form
    {
        public frmEgresos()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmEgresos
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmEgresos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Egresos";
            this.ResumeLayout(false);
        }
    }
}
