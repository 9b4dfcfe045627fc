/*
 * Modal bar chart of a table. crearGrafica stores the DataTable and opens the window. The panel's
 * Paint handler draws one bar per row, labelled with the first column's text and with the value
 * written above the bar. Escape closes the window; KeyPreview lets the form see that key before
 * its controls do.
 */
using Common.Objetos;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Chart of a report: one bar a row, labelled by the first column and sized by the last numeric
    /// column.
    /// </summary>
    public class frmGrafica : Form
    {
        private Label lblTitulo;
        private Panel panelGrafica;
        private DataTable datos;

        public frmGrafica()
        {
            InitializeComponent();
        }

        public void crearGrafica(ReporteDTO reporteDTO, IWin32Window owner, string titulo)
        {
            crearGrafica(owner, titulo, reporteDTO.reporte);
        }

        public void crearGrafica(IWin32Window owner, string titulo, DataTable datos)
        {
            this.datos = datos;
            lblTitulo.Text = titulo;
            ShowDialog(owner);
        }

        /// <summary>
        /// Bars are scaled to the largest value; a table without a numeric column draws nothing.
        /// </summary>
        private void panelGrafica_Paint(object sender, PaintEventArgs e)
        {
            if (datos == null || datos.Rows.Count == 0) { return; }
            // Only int, long, decimal and double columns count, and the last one of them is used.
            // For example, with columns Mes, Piezas (int) and Importe (decimal), Importe is
            // charted.
            DataColumn columnaValor = datos.Columns.Cast<DataColumn>().LastOrDefault(c => c.DataType == typeof(int) || c.DataType == typeof(long) || c.DataType == typeof(decimal) || c.DataType == typeof(double));
            if (columnaValor == null) { return; }

            // Null cells count as 0, and the largest value sets the scale for every bar.
            double maximo = datos.Rows.Cast<DataRow>().Select(r => r[columnaValor] == DBNull.Value ? 0d : Convert.ToDouble(r[columnaValor])).DefaultIfEmpty(0).Max();
            // The width is split equally among the rows, and each bar leaves 4 px on each side.
            // Ten rows on an 800 px panel give 80 px slots with 72 px bars.
            float ancho = (float)panelGrafica.Width / datos.Rows.Count;
            // 40 px are kept for text: 20 above the top for the values and 20 below the base line
            // for the row labels.
            float alto = panelGrafica.Height - 40;
            for (int i = 0; i < datos.Rows.Count; i++)
            {
                double valor = datos.Rows[i][columnaValor] == DBNull.Value ? 0d : Convert.ToDouble(datos.Rows[i][columnaValor]);
                // For example, with a maximum of 200 and alto of 380, a value of 50 draws a 95 px
                // bar. A maximum of 0 or less draws no bars, but the labels are still written.
                float altura = maximo > 0 ? (float)(valor / maximo * alto) : 0;
                // Bars grow upward from the base line at y = alto + 20.
                e.Graphics.FillRectangle(Brushes.SteelBlue, i * ancho + 4, alto - altura + 20, ancho - 8, altura);
                e.Graphics.DrawString(datos.Rows[i][0].ToString(), Font, Brushes.Black, i * ancho + 4, alto + 22);
                e.Graphics.DrawString(valor.ToString("N0"), Font, Brushes.Black, i * ancho + 4, alto - altura + 4);
            }
        }

        private void frmGrafica_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { Close(); }
        }

        private void InitializeComponent()
        {
            this.lblTitulo = new Label();
            this.panelGrafica = new Panel();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Location = new Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new Size(800, 30);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "";
            this.lblTitulo.Dock = DockStyle.Top;
            this.lblTitulo.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblTitulo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelGrafica
            // 
            this.panelGrafica.Location = new Point(0, 30);
            this.panelGrafica.Name = "panelGrafica";
            this.panelGrafica.Size = new Size(800, 420);
            this.panelGrafica.TabIndex = 1;
            this.panelGrafica.Dock = DockStyle.Fill;
            this.panelGrafica.BackColor = Color.White;
            this.panelGrafica.Paint += new PaintEventHandler(this.panelGrafica_Paint);
            // 
            // frmGrafica
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.panelGrafica);
            this.Controls.Add(this.lblTitulo);
            this.Name = "frmGrafica";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Gráfica";
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.frmGrafica_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
