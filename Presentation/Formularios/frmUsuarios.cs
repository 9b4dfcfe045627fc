using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Catálogo de Usuarios. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmUsuarios : Form
    {
        public frmUsuarios()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmUsuarios
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmUsuarios";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Usuarios";
            this.ResumeLayout(false);
        }
    }
}
