using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Configuración. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmConfiguracion : Form
    {
        public frmConfiguracion()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmConfiguracion
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmConfiguracion";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configuración";
            this.ResumeLayout(false);
        }
    }
}
