using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Catálogo de Sucursales. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmSucursales : Form
    {
        public frmSucursales()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmSucursales
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmSucursales";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Sucursales";
            this.ResumeLayout(false);
        }
    }
}
