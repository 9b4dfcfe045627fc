using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Base. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmBase : Form
    {
        public frmBase()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmBase
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmBase";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Base";
            this.ResumeLayout(false);
        }
    }
}
