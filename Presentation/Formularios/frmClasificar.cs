using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Clasificación de Productos. Only its window is here: the screen's code is not part of this
    /// source.
    /// </summary>
    public class frmClasificar : Form
    {
        public frmClasificar()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmClasificar
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmClasificar";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Clasificación de Productos";
            this.ResumeLayout(false);
        }
    }
}
