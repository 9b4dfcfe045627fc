using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Catálogo de Ubicaciones. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmUbicacion : Form
    {
        public frmUbicacion()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmUbicacion
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmUbicacion";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Ubicaciones";
            this.ResumeLayout(false);
        }
    }
}
