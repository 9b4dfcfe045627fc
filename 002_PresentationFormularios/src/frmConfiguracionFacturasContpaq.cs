using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Configuración de Facturas Contpaq. Only its window is here: the screen's code is not part of
    /// this source.
    /// </summary>
    public class frmConfiguracionFacturasContpaq : Form
    {
        public frmConfiguracionFacturasContpaq()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmConfiguracionFacturasContpaq
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmConfiguracionFacturasContpaq";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configuración de Facturas Contpaq";
            this.ResumeLayout(false);
        }
    }
}
