using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Movimientos de Almacén. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmMovimientosAlmacen : Form
    {
        public frmMovimientosAlmacen()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmMovimientosAlmacen
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmMovimientosAlmacen";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Movimientos de Almacén";
            this.ResumeLayout(false);
        }
    }
}
