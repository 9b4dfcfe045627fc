using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Material Dañado. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmMaterialDañado : Form
    {
        public frmMaterialDañado()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmMaterialDañado
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmMaterialDañado";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Material Dañado";
            this.ResumeLayout(false);
        }
    }
}
