using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Base of the small dialogs: labelled fields one under another and buttons below them, with a
    /// fixed border, centred on the screen.
    /// </summary>
    public class frmDialogo : Form
    {
        private int siguienteY = 20;

        protected frmDialogo(string titulo, int ancho, int alto)
        {
            this.ClientSize = new Size(ancho, alto);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = GetType().Name;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = titulo;
        }

        private T agregar<T>(T control, int x, int y, int ancho, int alto) where T : Control
        {
            control.Location = new Point(x, y);
            control.Size = new Size(ancho, alto);
            control.TabIndex = Controls.Count;
            Controls.Add(control);
            return control;
        }

        /// <summary>
        /// The label of the next row, at the left.
        /// </summary>
        protected Label agregarEtiqueta(string nombre, string texto)
        {
            return agregar(new Label { Name = nombre, Text = texto, TextAlign = ContentAlignment.MiddleLeft }, 20, siguienteY, 100, 23);
        }

        /// <summary>
        /// The field of the row, right of its label; the next row goes 35 below.
        /// </summary>
        protected T agregarCampo<T>(T control, int x, int ancho) where T : Control
        {
            agregar(control, x, siguienteY, ancho, 23);
            siguienteY += 35;
            return control;
        }

        protected Button agregarBoton(string nombre, string texto, int x, int y, EventHandler clic)
        {
            Button boton = agregar(new Button { Name = nombre, Text = texto, UseVisualStyleBackColor = true }, x, y, 100, 28);
            boton.Click += clic;
            return boton;
        }
    }
}
