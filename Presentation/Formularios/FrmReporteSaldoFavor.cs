/*
 * Windows Forms window that lists customer balances in favor in a grid and lets the user query,
 * export and open them. The Consultar button calls generarReporte, which sends an empty ReporteDTO
 * to ReporteModelo on the production connection and binds the returned table to the grid. Exportar
 * passes that same bound DataTable to the Excel export. Double-clicking a row opens frmSaldoFavor
 * for that row's customer.
 */
using Common.Cache;
using Common.Utils;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public class frmReporteSaldoFavor : Form
    {
        private Button btnSalir;
        private Button btnConsultar;
        private Button btnExportar;
        private DataGridView dgvSaldoFavor;
        private DataGridViewTextBoxColumn colIdSaldoFavor;
        private DataGridViewTextBoxColumn colIdCliente;
        private DataGridViewTextBoxColumn colCliente;
        private DataGridViewTextBoxColumn colSaldoActual;
        private DataGridViewTextBoxColumn colFechaCreacion;
        private DataGridViewTextBoxColumn conUsuarioCreacion;
        /// <summary>
        /// Reused across queries; generarReporte sets its connection type before every call.
        /// </summary>
        private ReporteModelo reporteModelo = new ReporteModelo();
        private System.ComponentModel.IContainer components = null;

        public frmReporteSaldoFavor()
        {
            InitializeComponent();
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, 0x112, 0xf012, 0);
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is false, so no blank new-row placeholder is counted here.
            if (dgvSaldoFavor.Rows.Count > 0)
            {
                // The cast relies on DataSource having been set to a DataTable by generarReporte.
                System.Data.DataTable tbxSaldoFavor = (System.Data.DataTable)dgvSaldoFavor.DataSource;
                // The file name is VALES_ followed by today's date as day-month-year with dashes
                // inside square brackets.
                Utils.exportarTablaExcel(tbxSaldoFavor, "VALES_[" + String.Format("{0:dd-MM-yyyy}", DateTime.Now) + "]", "Reporte de vales");
            }
            else
            {
                Mensajes.alert("No existen registros para exportar.", Text);
            }
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            // Shows the wait cursor only for the duration of the query.
            Cursor.Current = Cursors.WaitCursor;
            generarReporte();
            Cursor.Current = Cursors.Default;
        }

        private void generarReporte()
        {
            reporteModelo.tipoConexion = Common.ValueObjects.TipoConexion.PRODUCCION;
            Common.Objetos.ReporteDTO reporteDTO = datosReporte();
            // Clearing first means an empty result leaves the grid blank rather than showing the
            // previous query.
            dgvSaldoFavor.DataSource = null;

            reporteDTO = reporteModelo.reporteSaldoFavor(reporteDTO);
            // A null table and a table with zero rows are both reported to the user instead of
            // bound.
            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                dgvSaldoFavor.DataSource = reporteDTO.reporte;
                reporteDTO.reporte.Dispose();
            }
            else
            {
                Mensajes.alert("No se encontró Información para mostrar", this.Text);
            }
        }

        /// <summary>
        /// Returns a DTO with no fields set, so the query is sent without filters.
        /// </summary>
        private Common.Objetos.ReporteDTO datosReporte()
        {
            Common.Objetos.ReporteDTO reporteDTO = new Common.Objetos.ReporteDTO();
            return reporteDTO;
        }

        private void frmReporteCancelaciones_Load(object sender, EventArgs e)
        {
            // With auto-generation off, only the six designer columns appear, each filled from the
            // data column that matches its DataPropertyName.
            dgvSaldoFavor.AutoGenerateColumns = false;
        }

        private void txtFechaInicio_ValueChanged(object sender, EventArgs e)
        {
            // Clearing the grid when a date changes keeps results from one range from appearing
            // under another.
            dgvSaldoFavor.DataSource = null;
        }

        private void txtFechaFin_ValueChanged(object sender, EventArgs e)
        {
            dgvSaldoFavor.DataSource = null;
        }

        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                generarReporte();
            }
        }

        private void txtFechaFin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                generarReporte();
            }
        }

        private void dgvSaldoFavor_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // CurrentRow is null when the grid has no rows.
            if(dgvSaldoFavor.CurrentRow == null)
            {
                return;
            }

            frmSaldoFavor form = new frmSaldoFavor();
            // Cells are read by position: index 1 is the hidden idCliente column and index 2 is
            // the customer name. Reordering the columns changes what is passed. long.Parse throws
            // if the id cell holds no number.
            form.inicializar(long.Parse(dgvSaldoFavor.CurrentRow.Cells[1].Value.ToString()),dgvSaldoFavor.CurrentRow.Cells[2].Value.ToString(),false,this);
        }

        private void dgvSaldoFavor_Leave(object sender, EventArgs e)
        {
            dgvSaldoFavor.ClearSelection();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The id columns stay hidden while still holding data for the double-click handler, and
        /// the saldo column is formatted as currency with two decimals.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloEncabezado = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloFilas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloSaldo = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReporteSaldoFavor));
            this.dgvSaldoFavor = new DataGridView();
            this.colIdSaldoFavor = new DataGridViewTextBoxColumn();
            this.colIdCliente = new DataGridViewTextBoxColumn();
            this.colCliente = new DataGridViewTextBoxColumn();
            this.colSaldoActual = new DataGridViewTextBoxColumn();
            this.colFechaCreacion = new DataGridViewTextBoxColumn();
            this.conUsuarioCreacion = new DataGridViewTextBoxColumn();
            this.btnExportar = new Button();
            this.btnConsultar = new Button();
            this.btnSalir = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaldoFavor)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSaldoFavor
            // 
            this.dgvSaldoFavor.AllowUserToAddRows = false;
            this.dgvSaldoFavor.AllowUserToDeleteRows = false;
            this.dgvSaldoFavor.AllowUserToResizeColumns = false;
            this.dgvSaldoFavor.AllowUserToResizeRows = false;
            this.dgvSaldoFavor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvSaldoFavor.BackgroundColor = Color.Silver;
            this.dgvSaldoFavor.BorderStyle = BorderStyle.None;
            this.dgvSaldoFavor.CellBorderStyle = DataGridViewCellBorderStyle.None;
            estiloEncabezado.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezado.BackColor = SystemColors.HotTrack;
            estiloEncabezado.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezado.ForeColor = Color.White;
            estiloEncabezado.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezado.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezado.WrapMode = DataGridViewTriState.True;
            this.dgvSaldoFavor.ColumnHeadersDefaultCellStyle = estiloEncabezado;
            this.dgvSaldoFavor.ColumnHeadersHeight = 35;
            this.dgvSaldoFavor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSaldoFavor.Columns.AddRange(new DataGridViewColumn[] {
            this.colIdSaldoFavor,
            this.colIdCliente,
            this.colCliente,
            this.colSaldoActual,
            this.colFechaCreacion,
            this.conUsuarioCreacion});
            this.dgvSaldoFavor.EnableHeadersVisualStyles = false;
            this.dgvSaldoFavor.Location = new Point(7, 66);
            this.dgvSaldoFavor.Name = "dgvSaldoFavor";
            this.dgvSaldoFavor.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvSaldoFavor.RowHeadersVisible = false;
            this.dgvSaldoFavor.RowHeadersWidth = 62;
            estiloFilas.BackColor = Color.Silver;
            estiloFilas.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloFilas.ForeColor = Color.Black;
            estiloFilas.SelectionBackColor = Color.CadetBlue;
            estiloFilas.SelectionForeColor = Color.White;
            this.dgvSaldoFavor.RowsDefaultCellStyle = estiloFilas;
            this.dgvSaldoFavor.RowTemplate.Height = 24;
            this.dgvSaldoFavor.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSaldoFavor.Size = new Size(1060, 426);
            this.dgvSaldoFavor.TabIndex = 127;
            this.dgvSaldoFavor.TabStop = false;
            this.dgvSaldoFavor.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgvSaldoFavor_CellMouseDoubleClick);
            this.dgvSaldoFavor.Leave += new EventHandler(this.dgvSaldoFavor_Leave);
            // 
            // colIdSaldoFavor
            // 
            this.colIdSaldoFavor.DataPropertyName = "idSaldoFavor";
            this.colIdSaldoFavor.HeaderText = "idSaldoFavor";
            this.colIdSaldoFavor.MinimumWidth = 8;
            this.colIdSaldoFavor.Name = "colIdSaldoFavor";
            this.colIdSaldoFavor.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIdSaldoFavor.Visible = false;
            this.colIdSaldoFavor.Width = 8;
            // 
            // colIdCliente
            // 
            this.colIdCliente.DataPropertyName = "idCliente";
            this.colIdCliente.HeaderText = "idCliente";
            this.colIdCliente.Name = "colIdCliente";
            this.colIdCliente.ReadOnly = true;
            this.colIdCliente.Visible = false;
            // 
            // colCliente
            // 
            this.colCliente.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colCliente.DataPropertyName = "cliente";
            this.colCliente.HeaderText = "Cliente";
            this.colCliente.MinimumWidth = 8;
            this.colCliente.Name = "colCliente";
            this.colCliente.ReadOnly = true;
            this.colCliente.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colSaldoActual
            // 
            this.colSaldoActual.DataPropertyName = "saldoActual";
            estiloSaldo.Alignment = DataGridViewContentAlignment.MiddleRight;
            estiloSaldo.Format = "C2";
            estiloSaldo.NullValue = null;
            this.colSaldoActual.DefaultCellStyle = estiloSaldo;
            this.colSaldoActual.HeaderText = "Saldo";
            this.colSaldoActual.Name = "colSaldoActual";
            this.colSaldoActual.ReadOnly = true;
            this.colSaldoActual.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colSaldoActual.Width = 150;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "F. Creación";
            this.colFechaCreacion.MinimumWidth = 8;
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFechaCreacion.Width = 150;
            // 
            // conUsuarioCreacion
            // 
            this.conUsuarioCreacion.DataPropertyName = "usuarioCreacion";
            this.conUsuarioCreacion.HeaderText = "U. Creacion";
            this.conUsuarioCreacion.Name = "conUsuarioCreacion";
            this.conUsuarioCreacion.ReadOnly = true;
            this.conUsuarioCreacion.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.conUsuarioCreacion.Width = 150;
            // 
            // btnExportar
            // 
            this.btnExportar.Cursor = Cursors.Hand;
            this.btnExportar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnExportar.Image = ((Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new Point(139, 6);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new Size(126, 54);
            this.btnExportar.TabIndex = 52;
            this.btnExportar.Text = "Exportar";
            this.btnExportar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnExportar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new EventHandler(this.btnExportar_Click);
            // 
            // btnConsultar
            // 
            this.btnConsultar.Cursor = Cursors.Hand;
            this.btnConsultar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnConsultar.Image = ((Image)(resources.GetObject("btnConsultar.Image")));
            this.btnConsultar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnConsultar.Location = new Point(7, 6);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new Size(126, 54);
            this.btnConsultar.TabIndex = 51;
            this.btnConsultar.Text = "Consultar";
            this.btnConsultar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConsultar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnConsultar.UseVisualStyleBackColor = true;
            this.btnConsultar.Click += new EventHandler(this.btnConsultar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Cursor = Cursors.Hand;
            this.btnSalir.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnSalir.Image = ((Image)(resources.GetObject("btnSalir.Image")));
            this.btnSalir.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSalir.Location = new Point(1404, 37);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(87, 54);
            this.btnSalir.TabIndex = 24;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.TextAlign = ContentAlignment.MiddleLeft;
            this.btnSalir.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // frmReporteSaldoFavor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1076, 500);
            this.Controls.Add(this.dgvSaldoFavor);
            this.Controls.Add(this.btnExportar);
            this.Controls.Add(this.btnConsultar);
            this.Controls.Add(this.btnSalir);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmReporteSaldoFavor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte Saldos a Favor";
            this.Load += new EventHandler(this.frmReporteCancelaciones_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaldoFavor)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
