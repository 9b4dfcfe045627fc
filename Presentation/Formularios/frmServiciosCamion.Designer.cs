namespace Presentation.Formularios
{
    partial class frmServiciosCamion
    {
        private System.Windows.Forms.DataGridView dgvServicios;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Label lblServicio;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.Label lblPeriodicidad;
        private System.Windows.Forms.TextBox txtPeriodicidad;
        private System.Windows.Forms.Button btnPartes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdServicioCamion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdCamion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeriodicidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaModificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioModificacion;
        private System.Windows.Forms.DataGridView dgvRefacciones;
        private System.Windows.Forms.Label lblParteServicio;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdRefaccionServicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn coluIdServicioCamion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdRefaccion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn coluDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;

        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServiciosCamion));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvServicios = new System.Windows.Forms.DataGridView();
            this.colIdServicioCamion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdCamion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPeriodicidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnPartes = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.lblServicio = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.lblPeriodicidad = new System.Windows.Forms.Label();
            this.txtPeriodicidad = new System.Windows.Forms.TextBox();
            this.dgvRefacciones = new System.Windows.Forms.DataGridView();
            this.colIdRefaccionServicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coluIdServicioCamion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdRefaccion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coluDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblParteServicio = new System.Windows.Forms.Label();

            ((System.ComponentModel.ISupportInitialize)(this.dgvServicios)).BeginInit();
            this.layoutBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRefacciones)).BeginInit();
            this.SuspendLayout();

            // dgvServicios
            this.dgvServicios.AllowUserToAddRows = false;
            this.dgvServicios.AllowUserToDeleteRows = false;
            this.dgvServicios.AllowUserToResizeColumns = false;
            this.dgvServicios.AllowUserToResizeRows = false;
            this.dgvServicios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.dgvServicios.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvServicios.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvServicios.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvServicios.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvServicios.ColumnHeadersHeight = 35;
            this.dgvServicios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvServicios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
            {
                this.colIdServicioCamion,
                this.colIdCamion,
                this.colDescripcion,
                this.colPeriodicidad,
                this.colFechaCreacion,
                this.colUsuarioCreacion,
                this.colFechaModificacion,
                this.colUsuarioModificacion
            });
            this.dgvServicios.EnableHeadersVisualStyles = false;
            this.dgvServicios.Location = new System.Drawing.Point(9, 93);
            this.dgvServicios.MultiSelect = false;
            this.dgvServicios.Name = "dgvServicios";
            this.dgvServicios.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvServicios.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.dgvServicios.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvServicios.RowTemplate.Height = 24;
            this.dgvServicios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvServicios.Size = new System.Drawing.Size(1007, 181);
            this.dgvServicios.TabIndex = 13;
            this.dgvServicios.TabStop = false;
            this.dgvServicios.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvServicios_CellClick);
            this.dgvServicios.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvServicios_MouseDoubleClick);

            // colIdServicioCamion
            this.colIdServicioCamion.DataPropertyName = "idServicioCamion";
            this.colIdServicioCamion.HeaderText = "idServicioCamion";
            this.colIdServicioCamion.Name = "colIdServicioCamion";
            this.colIdServicioCamion.ReadOnly = true;
            this.colIdServicioCamion.Visible = false;

            // colIdCamion
            this.colIdCamion.DataPropertyName = "idCamion";
            this.colIdCamion.HeaderText = "idCamion";
            this.colIdCamion.Name = "colIdCamion";
            this.colIdCamion.ReadOnly = true;
            this.colIdCamion.Visible = false;

            // colDescripcion
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.DataPropertyName = "descripcion";
            this.colDescripcion.HeaderText = "Descripción";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;

            // colPeriodicidad
            this.colPeriodicidad.DataPropertyName = "periodicidad";
            this.colPeriodicidad.HeaderText = "Periodicidad";
            this.colPeriodicidad.Name = "colPeriodicidad";
            this.colPeriodicidad.ReadOnly = true;
            this.colPeriodicidad.Width = 120;

            // colFechaCreacion
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "F. Creación";
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.Visible = false;

            // colUsuarioCreacion
            this.colUsuarioCreacion.DataPropertyName = "usuarioCreacion";
            this.colUsuarioCreacion.HeaderText = "U. Creacion";
            this.colUsuarioCreacion.Name = "colUsuarioCreacion";
            this.colUsuarioCreacion.ReadOnly = true;
            this.colUsuarioCreacion.Visible = false;

            // colFechaModificacion
            this.colFechaModificacion.DataPropertyName = "fechaModificacion";
            this.colFechaModificacion.HeaderText = "F. Modificación";
            this.colFechaModificacion.Name = "colFechaModificacion";
            this.colFechaModificacion.ReadOnly = true;
            this.colFechaModificacion.Visible = false;

            // colUsuarioModificacion
            this.colUsuarioModificacion.DataPropertyName = "usuarioModificacion";
            this.colUsuarioModificacion.HeaderText = "U. Modificación";
            this.colUsuarioModificacion.Name = "colUsuarioModificacion";
            this.colUsuarioModificacion.ReadOnly = true;
            this.colUsuarioModificacion.Visible = false;

            // layoutBotones
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnPartes);
            this.layoutBotones.Controls.Add(this.btnRefrescar);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1023, 45);
            this.layoutBotones.TabIndex = 14;
            this.layoutBotones.TabStop = true;

            // btnGuardar
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(3, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(112, 39);
            this.btnGuardar.TabIndex = 2;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);

            // btnPartes
            this.btnPartes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPartes.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnPartes.Image = ((System.Drawing.Image)(resources.GetObject("btnPartes.Image")));
            this.btnPartes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPartes.Location = new System.Drawing.Point(121, 3);
            this.btnPartes.Name = "btnPartes";
            this.btnPartes.Size = new System.Drawing.Size(102, 39);
            this.btnPartes.TabIndex = 3;
            this.btnPartes.Text = "&Partes";
            this.btnPartes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPartes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPartes.UseVisualStyleBackColor = true;
            this.btnPartes.Click += new System.EventHandler(this.btnPartes_Click);

            // btnRefrescar
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(229, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 39);
            this.btnRefrescar.TabIndex = 4;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);

            // lblServicio
            this.lblServicio.AutoSize = true;
            this.lblServicio.BackColor = System.Drawing.Color.Transparent;
            this.lblServicio.Location = new System.Drawing.Point(6, 49);
            this.lblServicio.Name = "lblServicio";
            this.lblServicio.Size = new System.Drawing.Size(83, 13);
            this.lblServicio.TabIndex = 115;
            this.lblServicio.Text = "Nombre servicio";

            // txtDescripcion
            this.txtDescripcion.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtDescripcion.Location = new System.Drawing.Point(9, 63);
            this.txtDescripcion.MaxLength = 150;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(881, 24);
            this.txtDescripcion.TabIndex = 0;

            // lblPeriodicidad
            this.lblPeriodicidad.AutoSize = true;
            this.lblPeriodicidad.BackColor = System.Drawing.Color.Transparent;
            this.lblPeriodicidad.Location = new System.Drawing.Point(893, 49);
            this.lblPeriodicidad.Name = "lblPeriodicidad";
            this.lblPeriodicidad.Size = new System.Drawing.Size(108, 13);
            this.lblPeriodicidad.TabIndex = 117;
            this.lblPeriodicidad.Text = "Periodicidad (en dias)";

            // txtPeriodicidad
            this.txtPeriodicidad.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtPeriodicidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtPeriodicidad.Location = new System.Drawing.Point(896, 63);
            this.txtPeriodicidad.MaxLength = 4;
            this.txtPeriodicidad.Name = "txtPeriodicidad";
            this.txtPeriodicidad.Size = new System.Drawing.Size(115, 24);
            this.txtPeriodicidad.TabIndex = 1;
            this.txtPeriodicidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPeriodicidad_KeyPress);

            // dgvRefacciones
            this.dgvRefacciones.AllowUserToAddRows = false;
            this.dgvRefacciones.AllowUserToDeleteRows = false;
            this.dgvRefacciones.AllowUserToResizeColumns = false;
            this.dgvRefacciones.AllowUserToResizeRows = false;
            this.dgvRefacciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRefacciones.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvRefacciones.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRefacciones.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRefacciones.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvRefacciones.ColumnHeadersHeight = 35;
            this.dgvRefacciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRefacciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
            {
                this.colIdRefaccionServicio,
                this.coluIdServicioCamion,
                this.colIdRefaccion,
                this.colCodigo,
                this.coluDescripcion,
                this.colCantidad
            });
            this.dgvRefacciones.EnableHeadersVisualStyles = false;
            this.dgvRefacciones.Location = new System.Drawing.Point(9, 311);
            this.dgvRefacciones.MultiSelect = false;
            this.dgvRefacciones.Name = "dgvRefacciones";
            this.dgvRefacciones.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvRefacciones.RowHeadersVisible = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            this.dgvRefacciones.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvRefacciones.RowTemplate.Height = 24;
            this.dgvRefacciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRefacciones.Size = new System.Drawing.Size(1007, 377);
            this.dgvRefacciones.TabIndex = 118;
            this.dgvRefacciones.TabStop = false;
            this.dgvRefacciones.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvRefacciones_CellBeginEdit);
            this.dgvRefacciones.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRefacciones_CellEndEdit);
            this.dgvRefacciones.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvRefacciones_EditingControlShowing);
            this.dgvRefacciones.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvRefacciones_KeyDown);

            // colIdRefaccionServicio
            this.colIdRefaccionServicio.DataPropertyName = "idRefaccionServicio";
            this.colIdRefaccionServicio.HeaderText = "idRefaccionServicio";
            this.colIdRefaccionServicio.Name = "colIdRefaccionServicio";
            this.colIdRefaccionServicio.ReadOnly = true;
            this.colIdRefaccionServicio.Visible = false;
            // coluIdServicioCamion
            this.coluIdServicioCamion.DataPropertyName = "idServicioCamion";
            this.coluIdServicioCamion.HeaderText = "idServicioCamion";
            this.coluIdServicioCamion.Name = "coluIdServicioCamion";
            this.coluIdServicioCamion.ReadOnly = true;
            this.coluIdServicioCamion.Visible = false;

            // colIdRefaccion
            this.colIdRefaccion.DataPropertyName = "idRefaccion";
            this.colIdRefaccion.HeaderText = "idRefaccion";
            this.colIdRefaccion.Name = "colIdRefaccion";
            this.colIdRefaccion.ReadOnly = true;
            this.colIdRefaccion.Visible = false;

            // colCodigo
            this.colCodigo.DataPropertyName = "codigo";
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;

            // coluDescripcion
            this.coluDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.coluDescripcion.DataPropertyName = "descripcion";
            this.coluDescripcion.HeaderText = "Descripción";
            this.coluDescripcion.Name = "coluDescripcion";
            this.coluDescripcion.ReadOnly = true;

            // colCantidad
            this.colCantidad.DataPropertyName = "cantidad";
            this.colCantidad.HeaderText = "Cantidad";
            this.colCantidad.Name = "colCantidad";

            // lblParteServicio
            this.lblParteServicio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblParteServicio.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.lblParteServicio.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold);
            this.lblParteServicio.Location = new System.Drawing.Point(9, 282);
            this.lblParteServicio.Name = "lblParteServicio";
            this.lblParteServicio.Size = new System.Drawing.Size(1007, 23);
            this.lblParteServicio.TabIndex = 119;
            this.lblParteServicio.Text = "Partes de servicios";
            this.lblParteServicio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // Form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1023, 700);
            this.Controls.Add(this.lblParteServicio);
            this.Controls.Add(this.dgvRefacciones);
            this.Controls.Add(this.lblPeriodicidad);
            this.Controls.Add(this.txtPeriodicidad);
            this.Controls.Add(this.lblServicio);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.dgvServicios);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmServiciosCamion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Servicios de camiones";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmServiciosCamion_KeyDown);

            ((System.ComponentModel.ISupportInitialize)(this.dgvServicios)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRefacciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
