using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Despago. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmDespago : Form
    {
        public frmDespago()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmDespago
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmDespago";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Despago";
            this.ResumeLayout(false);
        }
    }
}
