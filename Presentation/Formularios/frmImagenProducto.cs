/*
 * Shows one product's image in a zoomed PictureBox and, through the opener's IOpenerImagenes,
 * moves the opener's grid selection back or forward and loads the image of the product it returns.
 * inicializar must run first: it sets the arrows from the row count and position, then opens the
 * form without blocking the opener.
 */
using Common.Contracts;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Image of a product; the arrows step through the opener's grid rows (iOpenerImagenes) and show
    /// the image of each product.
    /// </summary>
    public class frmImagenProducto : Form
    {
        private Button btnAnterior;
        private Button btnSiguiente;
        private PictureBox pbImagen;
        public IOpenerImagenes iOpenerImagenes;
        private ProductoModelo productoModelo = new ProductoModelo();

        public frmImagenProducto()
        {
            InitializeComponent();
        }

        public void inicializar(bool permiteNavegar, long idProducto, string codigo, string descripcion, string ubicacion, int filas, int indice, IWin32Window owner)
        {
            // Arrows appear only when navigation is allowed and there are at least two rows; with
            // filas 3 and indice 0 both show, "<" disabled and ">" enabled.
            btnAnterior.Visible = permiteNavegar && filas > 1;
            btnSiguiente.Visible = permiteNavegar && filas > 1;
            btnAnterior.Enabled = indice > 0;
            btnSiguiente.Enabled = indice < filas - 1;
            Text = string.Format("Imagen del Producto {0} {1}", codigo, descripcion).Trim();
            cargarImagen(idProducto);
            Show(owner);
        }

        private void cargarImagen(long idProducto)
        {
            // An id of zero or less clears the picture instead of querying.
            pbImagen.Image = idProducto > 0 ? productoModelo.imagenProducto(idProducto) : null;
        }

        private void moverRegistro(bool esDerecha)
        {
            if (iOpenerImagenes == null) { return; }
            // The opener receives both buttons and returns the id now selected.
            cargarImagen(iOpenerImagenes.seleccionarRegistroGrid(esDerecha, btnSiguiente, btnAnterior));
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            moverRegistro(false);
        }

        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            moverRegistro(true);
        }

        private void InitializeComponent()
        {
            this.btnAnterior = new Button();
            this.btnSiguiente = new Button();
            this.pbImagen = new PictureBox();
            this.SuspendLayout();
            // 
            // btnAnterior
            // 
            this.btnAnterior.Location = new Point(12, 12);
            this.btnAnterior.Name = "btnAnterior";
            this.btnAnterior.Size = new Size(50, 28);
            this.btnAnterior.TabIndex = 0;
            this.btnAnterior.Text = "<";
            this.btnAnterior.UseVisualStyleBackColor = true;
            this.btnAnterior.Click += new EventHandler(this.btnAnterior_Click);
            // 
            // btnSiguiente
            // 
            this.btnSiguiente.Location = new Point(538, 12);
            this.btnSiguiente.Name = "btnSiguiente";
            this.btnSiguiente.Size = new Size(50, 28);
            this.btnSiguiente.TabIndex = 1;
            this.btnSiguiente.Text = ">";
            this.btnSiguiente.UseVisualStyleBackColor = true;
            this.btnSiguiente.Click += new EventHandler(this.btnSiguiente_Click);
            // 
            // pbImagen
            // 
            this.pbImagen.Location = new Point(12, 48);
            this.pbImagen.Name = "pbImagen";
            this.pbImagen.Size = new Size(576, 390);
            this.pbImagen.TabIndex = 2;
            this.pbImagen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pbImagen.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // frmImagenProducto
            // 
            this.ClientSize = new Size(600, 450);
            this.Controls.Add(this.pbImagen);
            this.Controls.Add(this.btnSiguiente);
            this.Controls.Add(this.btnAnterior);
            this.Name = "frmImagenProducto";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Imagen del Producto";
            this.ResumeLayout(false);
        }
    }
}
