using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Agregar Colonia Contpaqi. Only its window is here: the screen's code is not part of this source.
    /// </summary>
    public class frmColoniaContpaqi : Form
    {
        public frmColoniaContpaqi()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmColoniaContpaqi
            // 
            this.ClientSize = new Size(800, 450);
            this.Name = "frmColoniaContpaqi";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Agregar Colonia Contpaqi";
            this.ResumeLayout(false);
        }
    }
}
