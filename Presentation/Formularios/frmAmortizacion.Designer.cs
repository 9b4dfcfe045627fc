namespace Presentation.Formularios
{
    partial class frmAmortizacion
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvMovimientos;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnOmitir;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdMovimientoPrestamo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdPrestamo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaInicial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaFinal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoInicial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoCobrar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoFinal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeriodoInicial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeriodoFinal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaModificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioModificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModificar;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAmortizacion));
            this.dgvMovimientos = new System.Windows.Forms.DataGridView();
            this.colIdMovimientoPrestamo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdPrestamo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaInicial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaFinal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoInicial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoCobrar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoFinal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPeriodoInicial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPeriodoFinal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModificar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOmitir = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMovimientos)).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvMovimientos
            // 
            this.dgvMovimientos.AllowUserToAddRows = false;
            this.dgvMovimientos.AllowUserToDeleteRows = false;
            this.dgvMovimientos.AllowUserToResizeColumns = false;
            this.dgvMovimientos.AllowUserToResizeRows = false;
            this.dgvMovimientos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMovimientos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvMovimientos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMovimientos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMovimientos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMovimientos.ColumnHeadersHeight = 35;
            this.dgvMovimientos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMovimientos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdMovimientoPrestamo,
            this.colIdPrestamo,
            this.colDescripcion,
            this.colFechaInicial,
            this.colFechaFinal,
            this.colMontoInicial,
            this.colMontoCobrar,
            this.colMontoFinal,
            this.colPeriodoInicial,
            this.colPeriodoFinal,
            this.colUsuarioCreacion,
            this.colFechaCreacion,
            this.colFechaModificacion,
            this.colUsuarioModificacion,
            this.colEstatus,
            this.colModificar});
            this.dgvMovimientos.EnableHeadersVisualStyles = false;
            this.dgvMovimientos.Location = new System.Drawing.Point(9, 51);
            this.dgvMovimientos.MultiSelect = false;
            this.dgvMovimientos.Name = "dgvMovimientos";
            this.dgvMovimientos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvMovimientos.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.dgvMovimientos.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvMovimientos.RowTemplate.Height = 24;
            this.dgvMovimientos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMovimientos.Size = new System.Drawing.Size(876, 331);
            this.dgvMovimientos.TabIndex = 13;
            this.dgvMovimientos.TabStop = false;
            // 
            // colIdMovimientoPrestamo
            // 
            this.colIdMovimientoPrestamo.DataPropertyName = "idMovimiento";
            this.colIdMovimientoPrestamo.HeaderText = "idMovimiento";
            this.colIdMovimientoPrestamo.Name = "colIdMovimientoPrestamo";
            this.colIdMovimientoPrestamo.ReadOnly = true;
            this.colIdMovimientoPrestamo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdMovimientoPrestamo.Visible = false;
            this.colIdMovimientoPrestamo.Width = 110;
            // 
            // colIdPrestamo
            // 
            this.colIdPrestamo.DataPropertyName = "idPrestamo";
            this.colIdPrestamo.HeaderText = "idPrestamo";
            this.colIdPrestamo.Name = "colIdPrestamo";
            this.colIdPrestamo.ReadOnly = true;
            this.colIdPrestamo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdPrestamo.Visible = false;
            this.colIdPrestamo.Width = 5;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.DataPropertyName = "descripcion";
            this.colDescripcion.HeaderText = "Descripcion";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            // 
            // colFechaInicial
            // 
            this.colFechaInicial.DataPropertyName = "fechaInicial";
            dataGridViewCellStyle4.Format = "d";
            this.colFechaInicial.DefaultCellStyle = dataGridViewCellStyle4;
            this.colFechaInicial.HeaderText = "F. Inicial";
            this.colFechaInicial.Name = "colFechaInicial";
            this.colFechaInicial.ReadOnly = true;
            // 
            // colFechaFinal
            // 
            this.colFechaFinal.DataPropertyName = "fechaFinal";
            dataGridViewCellStyle5.Format = "d";
            this.colFechaFinal.DefaultCellStyle = dataGridViewCellStyle5;
            this.colFechaFinal.HeaderText = "F. Final";
            this.colFechaFinal.Name = "colFechaFinal";
            this.colFechaFinal.ReadOnly = true;
            // 
            // colMontoInicial
            // 
            this.colMontoInicial.DataPropertyName = "montoInicial";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "C";
            dataGridViewCellStyle6.NullValue = "0";
            this.colMontoInicial.DefaultCellStyle = dataGridViewCellStyle6;
            this.colMontoInicial.HeaderText = "M. Inicial";
            this.colMontoInicial.Name = "colMontoInicial";
            this.colMontoInicial.ReadOnly = true;
            this.colMontoInicial.Width = 110;
            // 
            // colMontoCobrar
            // 
            this.colMontoCobrar.DataPropertyName = "montoCobrar";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "C";
            dataGridViewCellStyle7.NullValue = "0";
            this.colMontoCobrar.DefaultCellStyle = dataGridViewCellStyle7;
            this.colMontoCobrar.HeaderText = "M. Cobrar";
            this.colMontoCobrar.Name = "colMontoCobrar";
            this.colMontoCobrar.ReadOnly = true;
            this.colMontoCobrar.Width = 110;
            // 
            // colMontoFinal
            // 
            this.colMontoFinal.DataPropertyName = "montoFinal";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "C";
            dataGridViewCellStyle8.NullValue = "0";
            this.colMontoFinal.DefaultCellStyle = dataGridViewCellStyle8;
            this.colMontoFinal.HeaderText = "M. Final";
            this.colMontoFinal.Name = "colMontoFinal";
            this.colMontoFinal.ReadOnly = true;
            this.colMontoFinal.Width = 110;
            // 
            // colPeriodoInicial
            // 
            this.colPeriodoInicial.DataPropertyName = "periodoInicial";
            this.colPeriodoInicial.HeaderText = "P. Inicial";
            this.colPeriodoInicial.Name = "colPeriodoInicial";
            this.colPeriodoInicial.ReadOnly = true;
            this.colPeriodoInicial.Visible = false;
            // 
            // colPeriodoFinal
            // 
            this.colPeriodoFinal.DataPropertyName = "periodoFinal";
            this.colPeriodoFinal.HeaderText = "P. Final";
            this.colPeriodoFinal.Name = "colPeriodoFinal";
            this.colPeriodoFinal.ReadOnly = true;
            this.colPeriodoFinal.Visible = false;
            // 
            // colUsuarioCreacion
            // 
            this.colUsuarioCreacion.DataPropertyName = "usuarioCreacion";
            this.colUsuarioCreacion.HeaderText = "U. Creacion";
            this.colUsuarioCreacion.Name = "colUsuarioCreacion";
            this.colUsuarioCreacion.ReadOnly = true;
            this.colUsuarioCreacion.Visible = false;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "F. Creación";
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.Visible = false;
            // 
            // colFechaModificacion
            // 
            this.colFechaModificacion.DataPropertyName = "fechaModificacion";
            this.colFechaModificacion.HeaderText = "F. Modificación";
            this.colFechaModificacion.Name = "colFechaModificacion";
            this.colFechaModificacion.ReadOnly = true;
            this.colFechaModificacion.Visible = false;
            // 
            // colUsuarioModificacion
            // 
            this.colUsuarioModificacion.DataPropertyName = "usuarioModificacion";
            this.colUsuarioModificacion.HeaderText = "U. Modificación";
            this.colUsuarioModificacion.Name = "colUsuarioModificacion";
            this.colUsuarioModificacion.ReadOnly = true;
            this.colUsuarioModificacion.Visible = false;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "estatus";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            // 
            // colModificar
            // 
            this.colModificar.DataPropertyName = "modificar";
            this.colModificar.HeaderText = "Modificar";
            this.colModificar.Name = "colModificar";
            this.colModificar.ReadOnly = true;
            this.colModificar.Visible = false;
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnOmitir);
            this.layoutBotones.Controls.Add(this.btnRefrescar);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(893, 45);
            this.layoutBotones.TabIndex = 14;
            this.layoutBotones.TabStop = true;
            // 
            // btnOmitir
            // 
            this.btnOmitir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOmitir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnOmitir.Image = ((System.Drawing.Image)(resources.GetObject("btnOmitir.Image")));
            this.btnOmitir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOmitir.Location = new System.Drawing.Point(3, 3);
            this.btnOmitir.Name = "btnOmitir";
            this.btnOmitir.Size = new System.Drawing.Size(195, 39);
            this.btnOmitir.TabIndex = 25;
            this.btnOmitir.TabStop = false;
            this.btnOmitir.Text = "&Omitir Movimiento";
            this.btnOmitir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOmitir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOmitir.UseVisualStyleBackColor = true;
            this.btnOmitir.Click += new System.EventHandler(this.btnOmitir_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Enabled = false;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(204, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 39);
            this.btnRefrescar.TabIndex = 79;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Enabled = false;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(253, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(215, 39);
            this.btnGuardar.TabIndex = 80;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.Text = "&Confirmar y Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // frmAmortizacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(893, 391);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.dgvMovimientos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAmortizacion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tabla de Amortización";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAmortizacion_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMovimientos)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
