using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Catálogo de Municipios. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmMunicipios : Form
    {
        public frmMunicipios()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmMunicipios
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmMunicipios";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Municipios";
            this.ResumeLayout(false);
        }
    }
}
