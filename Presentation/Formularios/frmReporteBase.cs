using Common.Cache;
using Common.Objetos;
using CrystalDecisions.CrystalReports.Engine;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Base of the report screens: two dates (unless a screen has none), then each screen's own filters
    /// and buttons in one row, and a grid where a button's query is shown.
    /// </summary>
    public class frmReporteBase : Form
    {
        protected DateTimePicker txtFechaInicio;
        protected DateTimePicker txtFechaFin;
        protected DataGridView dgvReporte;
        protected ReporteModelo reporteModelo = new ReporteModelo();
        private int siguienteX = 12;

        protected frmReporteBase(string titulo, bool conFechas = true)
        {
            this.ClientSize = new Size(800, 450);
            this.Name = GetType().Name;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = titulo;
            this.dgvReporte = new DataGridView();
            this.dgvReporte.Location = new Point(12, 45);
            this.dgvReporte.Name = "dgvReporte";
            this.dgvReporte.Size = new Size(776, 393);
            this.dgvReporte.AllowUserToAddRows = false;
            this.dgvReporte.AllowUserToDeleteRows = false;
            this.dgvReporte.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvReporte.ReadOnly = true;
            this.dgvReporte.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Controls.Add(this.dgvReporte);
            if (!conFechas) return;
            this.txtFechaInicio = agregar(new DateTimePicker { Name = "txtFechaInicio", Format = DateTimePickerFormat.Short }, 110);
            this.txtFechaFin = agregar(new DateTimePicker { Name = "txtFechaFin", Format = DateTimePickerFormat.Short }, 110);
        }

        /// <summary>
        /// Places a control next in the row of filters; the grid stays last in the tab order.
        /// </summary>
        protected T agregar<T>(T control, int ancho) where T : Control
        {
            bool esBoton = control is Button;
            control.Location = new Point(siguienteX, esBoton ? 11 : 12);
            control.Size = new Size(ancho, esBoton ? 25 : 23);
            control.TabIndex = dgvReporte.TabIndex++;
            siguienteX += ancho + 6;
            this.Controls.Add(control);
            return control;
        }

        protected Button agregarBoton(string nombre, string texto, Func<ReporteDTO> consulta)
        {
            return agregarBoton(nombre, texto, (sender, e) => mostrar(consulta()));
        }

        protected Button agregarBoton(string nombre, string texto, EventHandler clic)
        {
            Button boton = agregar(new Button { Name = nombre, Text = texto, UseVisualStyleBackColor = true }, 100);
            boton.Click += clic;
            return boton;
        }

        protected Button agregarConsultar(Func<ReporteDTO> consulta)
        {
            return agregarBoton("btnConsultar", "&Consultar", consulta);
        }

        /// <summary>
        /// Prints with its report what the query gives, or says there is nothing to print.
        /// </summary>
        protected Button agregarImprimir(Func<ReporteDTO> consulta, Func<DataTable, DataSet> informacion, ReportClass reporte)
        {
            return agregarBoton("btnImprimir", "&Imprimir", (sender, e) =>
            {
                DataTable datos = consulta().reporte;
                if (datos.Rows.Count == 0) { Mensajes.alert("No se encontró Información para imprimir", Text); return; }
                ImpresionReporte.imprimir(reporte, informacion(datos), Text);
            });
        }

        protected ReporteDTO filtros()
        {
            return new ReporteDTO { fechaInicio = txtFechaInicio.Value.Date, fechaFin = txtFechaFin.Value.Date, sucursal = UsuarioLoginCache.sucursalActual };
        }

        protected static long numero(TextBox texto)
        {
            long valor = 0;
            long.TryParse(texto.Text.Trim(), out valor);
            return valor;
        }

        protected void mostrar(ReporteDTO reporteDTO)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Mono keeps the old query's horizontal scroll over the next one's columns: the grid goes
            // back to its first cell, and its old binding is cleared, before a new one.
            if (dgvReporte.Rows.Count > 0) dgvReporte.CurrentCell = dgvReporte.Rows[0].Cells[0];
            dgvReporte.DataSource = null;
            dgvReporte.DataSource = reporteDTO != null ? reporteDTO.reporte : null;
            Cursor.Current = Cursors.Default;
            if (dgvReporte.Rows.Count == 0)
            {
                Mensajes.alert("No se encontró Información para mostrar", Text);
            }
        }
    }
}
