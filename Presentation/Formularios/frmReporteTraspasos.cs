/*
 * Lists transfers (traspasos) of the current branch between two dates in dgvTraspasos. Loading the
 * form, pressing Consultar or pressing Enter in either date picker runs generarReporte.
 * generarReporte builds a ReporteDTO from the cached branch and the two pickers, then asks
 * reporteModelo for a table to bind. Changing a date empties the grid until the query runs again.
 * Double-clicking a row opens frmTraspaso for that row's folio.
 */
using Common.Cache;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public class frmReporteTraspasos : Form
    {
        private Button btnSalir;
        private FlowLayoutPanel flowLayoutPanel1;
        private DateTimePicker txtFechaInicio;
        private DateTimePicker txtFechaFin;
        private Label lblFechaInicio;
        private Label lblFechaFin;
        private DataGridView dgvTraspasos;
        private DataGridViewTextBoxColumn colIdTraspaso;
        /// <summary>
        /// Shows consecutivo padded with the "00000" format, so 42 appears as 00042.
        /// </summary>
        private DataGridViewTextBoxColumn colConsecutivo;
        private DataGridViewTextBoxColumn colNumeroOrden;
        private DataGridViewTextBoxColumn colOrigen;
        private DataGridViewTextBoxColumn colDestino;
        private DataGridViewTextBoxColumn colMonto;
        private DataGridViewTextBoxColumn colUsuarioCreacion;
        private DataGridViewTextBoxColumn colFechaCreacion;
        private DataGridViewTextBoxColumn conUsuarioCancelacion;
        private DataGridViewTextBoxColumn colFechaCancelaicon;
        private DataGridViewTextBoxColumn colMotivoCancelacion;
        private DataGridViewTextBoxColumn colEstatus;
        private Panel panel3;
        private Button btnConsultar;
        /// <summary>
        /// Shared by every query; its tipoConexion is set again on each run.
        /// </summary>
        ReporteModelo reporteModelo = new ReporteModelo();
        private IContainer components = null;

        public frmReporteTraspasos()
        {
            InitializeComponent();
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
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
            Common.Utils.Utils.ReleaseCapture();
            Common.Utils.Utils.SendMessage(Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// btnSalir is also wired to this handler.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmPresupuestos_Load(object sender, EventArgs e)
        {
            // Set before the first bind, so only the designer columns appear, each matched by
            // DataPropertyName; other columns in the table stay hidden.
            dgvTraspasos.AutoGenerateColumns = false;
            generarReporte();
        }

        /// <summary>
        /// Fills only the branch id, taken from UsuarioLoginCache.sucursalActual; generarReporte
        /// adds the dates.
        /// </summary>
        private Common.Objetos.ReporteDTO datosReporte()
        {
            ReporteDTO reporteDTO = new ReporteDTO();
            reporteDTO.sucursal = new Common.Entities.Sucursal
            {
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal
            };
            return reporteDTO;
        }

        private void generarReporte()
        {
            reporteModelo.tipoConexion = TipoConexion.Local;
            ReporteDTO reporteDTO = datosReporte();
            reporteDTO.fechaInicio = txtFechaInicio.Value;
            reporteDTO.fechaFin = txtFechaFin.Value;

            // Unbinding first means a null or empty result leaves the grid blank instead of
            // showing the previous rows.
            dgvTraspasos.DataSource = null;
            reporteDTO = reporteModelo.reporteTraspasos(reporteDTO);

            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                dgvTraspasos.DataSource = reporteDTO.reporte;
                reporteDTO.reporte.Dispose();
            }
        }

        private void frmPresupuestos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Clearing the grid here keeps rows from one date range from being read as results for
        /// another.
        /// </summary>
        private void txtFechaInicio_ValueChanged(object sender, EventArgs e)
        {
            dgvTraspasos.DataSource = null;
        }

        private void txtFechaFin_ValueChanged(object sender, EventArgs e)
        {
            dgvTraspasos.DataSource = null;
        }

        /// <summary>
        /// Enter reruns the query without leaving the picker, and txtFechaFin_KeyDown does the
        /// same.
        /// </summary>
        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                generarReporte();
            }
        }

        private void txtFechaFin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                generarReporte();
            }
        }

        private void dgvTraspasos_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvTraspasos.Rows.Count == 0)
            {
                return;
            }

            // Reads CurrentRow rather than the clicked cell, so a double-click on a header still
            // opens the selected row.
            DataGridViewRow row = dgvTraspasos.CurrentRow;
            frmTraspaso form = new frmTraspaso();
            form.vieneDeReporte = true;
            // Index 1 is colConsecutivo, because hidden colIdTraspaso sits at 0. The raw value is
            // passed, so 42 is sent as "42", not "00042". Reordering the columns changes what is
            // sent.
            form.tmpConsecutivoReporte = row.Cells[1].Value.ToString();
            form.Show();
        }

        private void dgvTraspasos_Leave(object sender, EventArgs e)
        {
            // Leaving the grid drops its selection.
            dgvTraspasos.ClearSelection();
        }

        private void frmReporteTraspasos_Shown(object sender, EventArgs e)
        {
            if (dgvTraspasos.Rows.Count == 0)
            {
                dgvTraspasos.PerformLayout();
            }
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            // The wait cursor covers only the query, because generarReporte runs on the UI thread.
            Cursor.Current = Cursors.WaitCursor;
            generarReporte();
            Cursor.Current = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReporteTraspasos));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.btnSalir = new Button();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.panel3 = new Panel();
            this.txtFechaInicio = new DateTimePicker();
            this.txtFechaFin = new DateTimePicker();
            this.lblFechaFin = new Label();
            this.lblFechaInicio = new Label();
            this.btnConsultar = new Button();
            this.dgvTraspasos = new DataGridView();
            this.colIdTraspaso = new DataGridViewTextBoxColumn();
            this.colConsecutivo = new DataGridViewTextBoxColumn();
            this.colNumeroOrden = new DataGridViewTextBoxColumn();
            this.colOrigen = new DataGridViewTextBoxColumn();
            this.colDestino = new DataGridViewTextBoxColumn();
            this.colMonto = new DataGridViewTextBoxColumn();
            this.colUsuarioCreacion = new DataGridViewTextBoxColumn();
            this.colFechaCreacion = new DataGridViewTextBoxColumn();
            this.conUsuarioCancelacion = new DataGridViewTextBoxColumn();
            this.colFechaCancelaicon = new DataGridViewTextBoxColumn();
            this.colMotivoCancelacion = new DataGridViewTextBoxColumn();
            this.colEstatus = new DataGridViewTextBoxColumn();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.dgvTraspasos)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSalir
            // 
            this.btnSalir.Cursor = Cursors.Hand;
            this.btnSalir.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnSalir.Image = ((Image)(resources.GetObject("btnSalir.Image")));
            this.btnSalir.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSalir.Location = new Point(455, 3);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(116, 39);
            this.btnSalir.TabIndex = 3;
            this.btnSalir.Text = "Salir";
            this.btnSalir.TextAlign = ContentAlignment.MiddleLeft;
            this.btnSalir.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Controls.Add(this.btnConsultar);
            this.flowLayoutPanel1.Controls.Add(this.btnSalir);
            this.flowLayoutPanel1.Dock = DockStyle.Top;
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(1265, 46);
            this.flowLayoutPanel1.TabIndex = 25;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtFechaInicio);
            this.panel3.Controls.Add(this.txtFechaFin);
            this.panel3.Controls.Add(this.lblFechaFin);
            this.panel3.Controls.Add(this.lblFechaInicio);
            this.panel3.Location = new Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(314, 39);
            this.panel3.TabIndex = 0;
            this.panel3.TabStop = true;
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.Font = new Font("Microsoft Sans Serif", 11F);
            this.txtFechaInicio.Format = DateTimePickerFormat.Short;
            this.txtFechaInicio.Location = new Point(53, 8);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new Size(107, 24);
            this.txtFechaInicio.TabIndex = 0;
            this.txtFechaInicio.ValueChanged += new EventHandler(this.txtFechaInicio_ValueChanged);
            this.txtFechaInicio.KeyDown += new KeyEventHandler(this.txtFechaInicio_KeyDown);
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.Font = new Font("Microsoft Sans Serif", 11F);
            this.txtFechaFin.Format = DateTimePickerFormat.Short;
            this.txtFechaFin.Location = new Point(201, 8);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new Size(107, 24);
            this.txtFechaFin.TabIndex = 1;
            this.txtFechaFin.ValueChanged += new EventHandler(this.txtFechaFin_ValueChanged);
            this.txtFechaFin.KeyDown += new KeyEventHandler(this.txtFechaFin_KeyDown);
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.BackColor = Color.Transparent;
            this.lblFechaFin.Location = new Point(166, 13);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new Size(33, 13);
            this.lblFechaFin.TabIndex = 114;
            this.lblFechaFin.Text = "F. Fin";
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.BackColor = Color.Transparent;
            this.lblFechaInicio.Location = new Point(5, 13);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new Size(44, 13);
            this.lblFechaInicio.TabIndex = 113;
            this.lblFechaInicio.Text = "F. Inicio";
            // 
            // btnConsultar
            // 
            this.btnConsultar.Cursor = Cursors.Hand;
            this.btnConsultar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnConsultar.Image = ((Image)(resources.GetObject("btnConsultar.Image")));
            this.btnConsultar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnConsultar.Location = new Point(323, 3);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new Size(126, 39);
            this.btnConsultar.TabIndex = 67;
            this.btnConsultar.Text = "Consultar";
            this.btnConsultar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConsultar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnConsultar.UseVisualStyleBackColor = true;
            this.btnConsultar.Click += new EventHandler(this.btnConsultar_Click);
            // 
            // dgvTraspasos
            // 
            this.dgvTraspasos.AllowUserToAddRows = false;
            this.dgvTraspasos.AllowUserToDeleteRows = false;
            this.dgvTraspasos.AllowUserToResizeColumns = false;
            this.dgvTraspasos.AllowUserToResizeRows = false;
            this.dgvTraspasos.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvTraspasos.BackgroundColor = Color.Silver;
            this.dgvTraspasos.BorderStyle = BorderStyle.None;
            this.dgvTraspasos.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvTraspasos.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvTraspasos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTraspasos.ColumnHeadersHeight = 35;
            this.dgvTraspasos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTraspasos.Columns.AddRange(new DataGridViewColumn[] {
            this.colIdTraspaso,
            this.colConsecutivo,
            this.colNumeroOrden,
            this.colOrigen,
            this.colDestino,
            this.colMonto,
            this.colUsuarioCreacion,
            this.colFechaCreacion,
            this.conUsuarioCancelacion,
            this.colFechaCancelaicon,
            this.colMotivoCancelacion,
            this.colEstatus});
            this.dgvTraspasos.EnableHeadersVisualStyles = false;
            this.dgvTraspasos.Location = new Point(7, 50);
            this.dgvTraspasos.Name = "dgvTraspasos";
            this.dgvTraspasos.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvTraspasos.RowHeadersVisible = false;
            this.dgvTraspasos.RowHeadersWidth = 51;
            dataGridViewCellStyle2.BackColor = Color.Silver;
            dataGridViewCellStyle2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = Color.White;
            this.dgvTraspasos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTraspasos.RowTemplate.Height = 24;
            this.dgvTraspasos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvTraspasos.Size = new Size(1246, 487);
            this.dgvTraspasos.TabIndex = 0;
            this.dgvTraspasos.TabStop = false;
            this.dgvTraspasos.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgvTraspasos_CellMouseDoubleClick);
            this.dgvTraspasos.Leave += new EventHandler(this.dgvTraspasos_Leave);
            // 
            // colIdTraspaso
            // 
            this.colIdTraspaso.DataPropertyName = "idTraspaso";
            this.colIdTraspaso.HeaderText = "idTraspaso";
            this.colIdTraspaso.MinimumWidth = 6;
            this.colIdTraspaso.Name = "colIdTraspaso";
            this.colIdTraspaso.ReadOnly = true;
            this.colIdTraspaso.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIdTraspaso.Visible = false;
            this.colIdTraspaso.Width = 125;
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.DataPropertyName = "consecutivo";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "00000";
            this.colConsecutivo.DefaultCellStyle = dataGridViewCellStyle3;
            this.colConsecutivo.HeaderText = "FOLIO";
            this.colConsecutivo.MinimumWidth = 6;
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colConsecutivo.Width = 70;
            // 
            // colNumeroOrden
            // 
            this.colNumeroOrden.DataPropertyName = "numeroOrden";
            this.colNumeroOrden.HeaderText = "ORDEN";
            this.colNumeroOrden.MinimumWidth = 6;
            this.colNumeroOrden.Name = "colNumeroOrden";
            this.colNumeroOrden.ReadOnly = true;
            this.colNumeroOrden.Width = 90;
            // 
            // colOrigen
            // 
            this.colOrigen.DataPropertyName = "origen";
            this.colOrigen.HeaderText = "ORIGEN";
            this.colOrigen.MinimumWidth = 6;
            this.colOrigen.Name = "colOrigen";
            this.colOrigen.ReadOnly = true;
            this.colOrigen.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colOrigen.Width = 125;
            // 
            // colDestino
            // 
            this.colDestino.DataPropertyName = "destino";
            this.colDestino.HeaderText = "DESTINO";
            this.colDestino.MinimumWidth = 6;
            this.colDestino.Name = "colDestino";
            this.colDestino.ReadOnly = true;
            this.colDestino.Width = 125;
            // 
            // colMonto
            // 
            this.colMonto.DataPropertyName = "total";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "C2";
            dataGridViewCellStyle4.NullValue = "0.00";
            this.colMonto.DefaultCellStyle = dataGridViewCellStyle4;
            this.colMonto.HeaderText = "TOTAL";
            this.colMonto.MinimumWidth = 6;
            this.colMonto.Name = "colMonto";
            this.colMonto.ReadOnly = true;
            this.colMonto.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colMonto.Width = 125;
            // 
            // colUsuarioCreacion
            // 
            this.colUsuarioCreacion.DataPropertyName = "usuarioCreacion";
            this.colUsuarioCreacion.HeaderText = "USUARIO";
            this.colUsuarioCreacion.MinimumWidth = 6;
            this.colUsuarioCreacion.Name = "colUsuarioCreacion";
            this.colUsuarioCreacion.ReadOnly = true;
            this.colUsuarioCreacion.Width = 90;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            dataGridViewCellStyle5.Format = "g";
            dataGridViewCellStyle5.NullValue = null;
            this.colFechaCreacion.DefaultCellStyle = dataGridViewCellStyle5;
            this.colFechaCreacion.HeaderText = "FECHA";
            this.colFechaCreacion.MinimumWidth = 6;
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.Width = 145;
            // 
            // conUsuarioCancelacion
            // 
            this.conUsuarioCancelacion.DataPropertyName = "usuarioCancelacion";
            this.conUsuarioCancelacion.HeaderText = "U. CANC.";
            this.conUsuarioCancelacion.MinimumWidth = 6;
            this.conUsuarioCancelacion.Name = "conUsuarioCancelacion";
            this.conUsuarioCancelacion.ReadOnly = true;
            this.conUsuarioCancelacion.Width = 90;
            // 
            // colFechaCancelaicon
            // 
            this.colFechaCancelaicon.DataPropertyName = "fechaCancelacion";
            dataGridViewCellStyle6.Format = "g";
            this.colFechaCancelaicon.DefaultCellStyle = dataGridViewCellStyle6;
            this.colFechaCancelaicon.HeaderText = "FECHA CANC.";
            this.colFechaCancelaicon.MinimumWidth = 6;
            this.colFechaCancelaicon.Name = "colFechaCancelaicon";
            this.colFechaCancelaicon.ReadOnly = true;
            this.colFechaCancelaicon.Width = 145;
            // 
            // colMotivoCancelacion
            // 
            this.colMotivoCancelacion.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colMotivoCancelacion.DataPropertyName = "motivoCancelacion";
            this.colMotivoCancelacion.HeaderText = "MOTIVO CANC.";
            this.colMotivoCancelacion.MinimumWidth = 6;
            this.colMotivoCancelacion.Name = "colMotivoCancelacion";
            this.colMotivoCancelacion.ReadOnly = true;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "estatus";
            this.colEstatus.HeaderText = "ESTATUS";
            this.colEstatus.MinimumWidth = 6;
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            this.colEstatus.Width = 90;
            // 
            // frmReporteTraspasos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1265, 545);
            this.Controls.Add(this.dgvTraspasos);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmReporteTraspasos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Listado de Traspasos";
            this.Load += new EventHandler(this.frmPresupuestos_Load);
            this.Shown += new EventHandler(this.frmReporteTraspasos_Shown);
            this.KeyDown += new KeyEventHandler(this.frmPresupuestos_KeyDown);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize)(this.dgvTraspasos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
