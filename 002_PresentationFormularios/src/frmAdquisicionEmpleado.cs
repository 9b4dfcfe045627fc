using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Adquisiciones de Empleados. Only its window is here: the screen's code is not part of this
    /// source.
    /// </summary>
    public class frmAdquisicionEmpleado : Form
    {
        public frmAdquisicionEmpleado()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmAdquisicionEmpleado
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmAdquisicionEmpleado";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Adquisiciones de Empleados";
            this.ResumeLayout(false);
        }
    }
}
