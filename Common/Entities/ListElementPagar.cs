/*
 * A 300x40 WinForms row control. It has a status image on the left, folio and date stacked beside
 * it, and a right-aligned amount. Its properties read and write the child controls directly, so
 * setting one changes the display at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Common.Entities
{
    /// <summary>One pending element on the payments board: status image, folio, date and amount.</summary>
    public class ListElementPagar : UserControl
    {
        public PictureBox ImagenEstatus { get; } = new PictureBox();
        public Label lblConsecutivo { get; } = new Label();
        private readonly Label lblMonto = new Label();
        private readonly Label lblFecha = new Label();

        /// <summary>
        /// Positions are fixed pixel bounds, so resizing the row does not move the children.
        /// </summary>
        public ListElementPagar()
        {
            Size = new Size(300, 40);
            ImagenEstatus.SetBounds(2, 4, 32, 32);
            ImagenEstatus.SizeMode = PictureBoxSizeMode.Zoom;
            lblConsecutivo.SetBounds(40, 2, 120, 18);
            lblFecha.SetBounds(40, 20, 120, 18);
            lblMonto.SetBounds(165, 10, 130, 20);
            lblMonto.TextAlign = ContentAlignment.MiddleRight;
            Controls.AddRange(new Control[] { ImagenEstatus, lblConsecutivo, lblFecha, lblMonto });
        }

        public string Consecutivo { get { return lblConsecutivo.Text; } set { lblConsecutivo.Text = value; } }
        public string FechaElemento { get { return lblFecha.Text; } set { lblFecha.Text = value; } }
        public string Monto { get { return lblMonto.Text; } set { lblMonto.Text = value; } }
        public Image Imagen { get { return ImagenEstatus.Image; } set { ImagenEstatus.Image = value; } }
        /// <summary>
        /// Tag is cast to string, so a non-string tag throws InvalidCastException when read, while
        /// a null tag reads as null.
        /// </summary>
        public string TagImagen { get { return (string)ImagenEstatus.Tag; } set { ImagenEstatus.Tag = value; } }
        public string TagConsecutivo { get { return (string)lblConsecutivo.Tag; } set { lblConsecutivo.Tag = value; } }
        /// <summary>
        /// A stored flag only; it changes nothing on screen.
        /// </summary>
        public bool Imprimir { get; set; }
        /// <summary>
        /// Partial state is kept as the amount label's color. Setting true paints it DarkOrange,
        /// and setting false copies the row's own ForeColor back. Reading it compares the label
        /// color with DarkOrange.
        /// </summary>
        public bool Parcial { get { return lblMonto.ForeColor == Color.DarkOrange; } set { lblMonto.ForeColor = value ? Color.DarkOrange : ForeColor; } }
    }
}
