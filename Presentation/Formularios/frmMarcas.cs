using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Catálogo de Marcas. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmMarcas : Form
    {
        public frmMarcas()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmMarcas
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmMarcas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Marcas";
            this.ResumeLayout(false);
        }
    }
}
