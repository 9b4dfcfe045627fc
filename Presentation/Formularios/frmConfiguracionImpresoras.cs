using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Configuración de Impresoras. Only its window is here: the screen's code is not part of this
    /// source.
    /// </summary>
    public class frmConfiguracionImpresoras : Form
    {
        public frmConfiguracionImpresoras()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmConfiguracionImpresoras
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmConfiguracionImpresoras";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configuración de Impresoras";
            this.ResumeLayout(false);
        }
    }
}
