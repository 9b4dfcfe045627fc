using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Sueldos y Salarios. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmSueldosSalarios : Form
    {
        public frmSueldosSalarios()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmSueldosSalarios
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmSueldosSalarios";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sueldos y Salarios";
            this.ResumeLayout(false);
        }
    }
}
