using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Listado de Facturas Contpaqi. Only its window is here: the screen's code is not part of this
    /// source.
    /// </summary>
    public class frmListadoFacturasContpaqi : Form
    {
        public frmListadoFacturasContpaqi()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmListadoFacturasContpaqi
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmListadoFacturasContpaqi";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Listado de Facturas Contpaqi";
            this.ResumeLayout(false);
        }
    }
}
