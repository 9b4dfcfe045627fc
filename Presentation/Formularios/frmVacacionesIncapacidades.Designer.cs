namespace Presentation.Formularios
{
    partial class frmVacacionesIncapacidades
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVacacionesIncapacidades));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnAprovarPrestamo = new System.Windows.Forms.Button();
            this.btnCancelarPrestamo = new System.Windows.Forms.Button();
            this.btnReincorporar = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.panelColumnas = new System.Windows.Forms.Panel();
            this.chkComentarios = new System.Windows.Forms.CheckBox();
            this.chkFechaPago = new System.Windows.Forms.CheckBox();
            this.chkFechaSolicitud = new System.Windows.Forms.CheckBox();
            this.chkMonto = new System.Windows.Forms.CheckBox();
            this.chkUsuarioModificacion = new System.Windows.Forms.CheckBox();
            this.chkFechaModificacion = new System.Windows.Forms.CheckBox();
            this.chkUsuarioCreacion = new System.Windows.Forms.CheckBox();
            this.chkFechaCreacion = new System.Windows.Forms.CheckBox();
            this.lblEmpleado = new System.Windows.Forms.Label();
            this.txtCodigoInterno = new System.Windows.Forms.TextBox();
            this.txtEmpleado = new System.Windows.Forms.TextBox();
            this.dgvRegistros = new System.Windows.Forms.DataGridView();
            this.dtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtMonto = new System.Windows.Forms.TextBox();
            this.lblMonto = new System.Windows.Forms.Label();
            this.txtAutoriza = new System.Windows.Forms.TextBox();
            this.lblAutoriza = new System.Windows.Forms.Label();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.dtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.dtFechaSolicitud = new System.Windows.Forms.DateTimePicker();
            this.lblFechaPrestamo = new System.Windows.Forms.Label();
            this.cboModo = new System.Windows.Forms.ComboBox();
            this.lblModo = new System.Windows.Forms.Label();
            this.cboEstatus = new System.Windows.Forms.ComboBox();
            this.lblEstatusPrestamo = new System.Windows.Forms.Label();
            this.btnSeleccionarEmpleado = new System.Windows.Forms.Button();
            this.cboConcepto = new System.Windows.Forms.ComboBox();
            this.lblConcepto = new System.Windows.Forms.Label();
            this.dtFechaPago = new System.Windows.Forms.DateTimePicker();
            this.lblFechaPago = new System.Windows.Forms.Label();
            this.dtFechaReincorporacion = new System.Windows.Forms.DateTimePicker();
            this.lblFechaReincorporacion = new System.Windows.Forms.Label();
            this.colIdVacacionesIncapacidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConcepto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaFin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAutoriza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComentarios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaReincorporacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layoutBotones.SuspendLayout();
            this.panelColumnas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistros)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnAprovarPrestamo);
            this.layoutBotones.Controls.Add(this.btnCancelarPrestamo);
            this.layoutBotones.Controls.Add(this.btnReincorporar);
            this.layoutBotones.Controls.Add(this.btnRefrescar);
            this.layoutBotones.Controls.Add(this.panelColumnas);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1279, 45);
            this.layoutBotones.TabIndex = 0;
            this.layoutBotones.TabStop = true;
            // 
            // btnNueva
            // 
            this.btnNueva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNueva.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNueva.Image = ((System.Drawing.Image)(resources.GetObject("btnNueva.Image")));
            this.btnNueva.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.Location = new System.Drawing.Point(3, 3);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new System.Drawing.Size(99, 41);
            this.btnNueva.TabIndex = 0;
            this.btnNueva.TabStop = false;
            this.btnNueva.Text = "&Nuevo";
            this.btnNueva.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNueva.UseVisualStyleBackColor = true;
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(108, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(116, 41);
            this.btnGuardar.TabIndex = 0;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click_1);
            // 
            // btnAprovarPrestamo
            // 
            this.btnAprovarPrestamo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAprovarPrestamo.Enabled = false;
            this.btnAprovarPrestamo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAprovarPrestamo.Image = ((System.Drawing.Image)(resources.GetObject("btnAprovarPrestamo.Image")));
            this.btnAprovarPrestamo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAprovarPrestamo.Location = new System.Drawing.Point(230, 3);
            this.btnAprovarPrestamo.Name = "btnAprovarPrestamo";
            this.btnAprovarPrestamo.Size = new System.Drawing.Size(117, 41);
            this.btnAprovarPrestamo.TabIndex = 140;
            this.btnAprovarPrestamo.TabStop = false;
            this.btnAprovarPrestamo.Text = "&Aprobar";
            this.btnAprovarPrestamo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAprovarPrestamo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAprovarPrestamo.UseVisualStyleBackColor = true;
            this.btnAprovarPrestamo.Click += new System.EventHandler(this.btnAprovarPrestamo_Click);
            // 
            // btnCancelarPrestamo
            // 
            this.btnCancelarPrestamo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelarPrestamo.Enabled = false;
            this.btnCancelarPrestamo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancelarPrestamo.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelarPrestamo.Image")));
            this.btnCancelarPrestamo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelarPrestamo.Location = new System.Drawing.Point(353, 3);
            this.btnCancelarPrestamo.Name = "btnCancelarPrestamo";
            this.btnCancelarPrestamo.Size = new System.Drawing.Size(120, 41);
            this.btnCancelarPrestamo.TabIndex = 138;
            this.btnCancelarPrestamo.TabStop = false;
            this.btnCancelarPrestamo.Text = "&Cancelar";
            this.btnCancelarPrestamo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelarPrestamo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelarPrestamo.UseVisualStyleBackColor = true;
            this.btnCancelarPrestamo.Click += new System.EventHandler(this.btnCancelarPrestamo_Click);
            // 
            // btnReincorporar
            // 
            this.btnReincorporar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReincorporar.Enabled = false;
            this.btnReincorporar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnReincorporar.Image = ((System.Drawing.Image)(resources.GetObject("btnReincorporar.Image")));
            this.btnReincorporar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReincorporar.Location = new System.Drawing.Point(479, 3);
            this.btnReincorporar.Name = "btnReincorporar";
            this.btnReincorporar.Size = new System.Drawing.Size(150, 41);
            this.btnReincorporar.TabIndex = 141;
            this.btnReincorporar.TabStop = false;
            this.btnReincorporar.Text = "&Reincorporar";
            this.btnReincorporar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReincorporar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReincorporar.UseVisualStyleBackColor = true;
            this.btnReincorporar.Click += new System.EventHandler(this.btnReincorporar_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(635, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 41);
            this.btnRefrescar.TabIndex = 78;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // panelColumnas
            // 
            this.panelColumnas.Controls.Add(this.chkComentarios);
            this.panelColumnas.Controls.Add(this.chkFechaPago);
            this.panelColumnas.Controls.Add(this.chkFechaSolicitud);
            this.panelColumnas.Controls.Add(this.chkMonto);
            this.panelColumnas.Controls.Add(this.chkUsuarioModificacion);
            this.panelColumnas.Controls.Add(this.chkFechaModificacion);
            this.panelColumnas.Controls.Add(this.chkUsuarioCreacion);
            this.panelColumnas.Controls.Add(this.chkFechaCreacion);
            this.panelColumnas.Location = new System.Drawing.Point(684, 3);
            this.panelColumnas.Name = "panelColumnas";
            this.panelColumnas.Size = new System.Drawing.Size(515, 39);
            this.panelColumnas.TabIndex = 137;
            // 
            // chkComentarios
            // 
            this.chkComentarios.AutoSize = true;
            this.chkComentarios.Checked = true;
            this.chkComentarios.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkComentarios.Location = new System.Drawing.Point(351, 2);
            this.chkComentarios.Name = "chkComentarios";
            this.chkComentarios.Size = new System.Drawing.Size(84, 17);
            this.chkComentarios.TabIndex = 7;
            this.chkComentarios.TabStop = false;
            this.chkComentarios.Tag = "colComentarios";
            this.chkComentarios.Text = "Comentarios";
            this.chkComentarios.UseVisualStyleBackColor = true;
            this.chkComentarios.CheckedChanged += new System.EventHandler(this.chkUsuarioCreacion_CheckedChanged);
            // 
            // chkFechaPago
            // 
            this.chkFechaPago.AutoSize = true;
            this.chkFechaPago.Location = new System.Drawing.Point(351, 20);
            this.chkFechaPago.Name = "chkFechaPago";
            this.chkFechaPago.Size = new System.Drawing.Size(84, 17);
            this.chkFechaPago.TabIndex = 6;
            this.chkFechaPago.TabStop = false;
            this.chkFechaPago.Tag = "colFechaPago";
            this.chkFechaPago.Text = "Fecha Pago";
            this.chkFechaPago.UseVisualStyleBackColor = true;
            this.chkFechaPago.CheckedChanged += new System.EventHandler(this.chkUsuarioCreacion_CheckedChanged);
            // 
            // chkFechaSolicitud
            // 
            this.chkFechaSolicitud.AutoSize = true;
            this.chkFechaSolicitud.Location = new System.Drawing.Point(246, 2);
            this.chkFechaSolicitud.Name = "chkFechaSolicitud";
            this.chkFechaSolicitud.Size = new System.Drawing.Size(99, 17);
            this.chkFechaSolicitud.TabIndex = 5;
            this.chkFechaSolicitud.TabStop = false;
            this.chkFechaSolicitud.Tag = "colFechaSolicitud";
            this.chkFechaSolicitud.Text = "Fecha Solicitud";
            this.chkFechaSolicitud.UseVisualStyleBackColor = true;
            this.chkFechaSolicitud.CheckedChanged += new System.EventHandler(this.chkUsuarioCreacion_CheckedChanged);
            // 
            // chkMonto
            // 
            this.chkMonto.AutoSize = true;
            this.chkMonto.Location = new System.Drawing.Point(246, 20);
            this.chkMonto.Name = "chkMonto";
            this.chkMonto.Size = new System.Drawing.Size(56, 17);
            this.chkMonto.TabIndex = 4;
            this.chkMonto.TabStop = false;
            this.chkMonto.Tag = "colMonto";
            this.chkMonto.Text = "Monto";
            this.chkMonto.UseVisualStyleBackColor = true;
            this.chkMonto.CheckedChanged += new System.EventHandler(this.chkUsuarioCreacion_CheckedChanged);
            // 
            // chkUsuarioModificacion
            // 
            this.chkUsuarioModificacion.AutoSize = true;
            this.chkUsuarioModificacion.Location = new System.Drawing.Point(113, 2);
            this.chkUsuarioModificacion.Name = "chkUsuarioModificacion";
            this.chkUsuarioModificacion.Size = new System.Drawing.Size(125, 17);
            this.chkUsuarioModificacion.TabIndex = 3;
            this.chkUsuarioModificacion.TabStop = false;
            this.chkUsuarioModificacion.Tag = "colUsuarioModificacion";
            this.chkUsuarioModificacion.Text = "Usuario Modificación";
            this.chkUsuarioModificacion.UseVisualStyleBackColor = true;
            this.chkUsuarioModificacion.CheckedChanged += new System.EventHandler(this.chkUsuarioCreacion_CheckedChanged);
            // 
            // chkFechaModificacion
            // 
            this.chkFechaModificacion.AutoSize = true;
            this.chkFechaModificacion.Location = new System.Drawing.Point(113, 20);
            this.chkFechaModificacion.Name = "chkFechaModificacion";
            this.chkFechaModificacion.Size = new System.Drawing.Size(119, 17);
            this.chkFechaModificacion.TabIndex = 2;
            this.chkFechaModificacion.TabStop = false;
            this.chkFechaModificacion.Tag = "colFechaModificacion";
            this.chkFechaModificacion.Text = "Fecha Modificación";
            this.chkFechaModificacion.UseVisualStyleBackColor = true;
            this.chkFechaModificacion.CheckedChanged += new System.EventHandler(this.chkUsuarioCreacion_CheckedChanged);
            // 
            // chkUsuarioCreacion
            // 
            this.chkUsuarioCreacion.AutoSize = true;
            this.chkUsuarioCreacion.Location = new System.Drawing.Point(2, 2);
            this.chkUsuarioCreacion.Name = "chkUsuarioCreacion";
            this.chkUsuarioCreacion.Size = new System.Drawing.Size(107, 17);
            this.chkUsuarioCreacion.TabIndex = 1;
            this.chkUsuarioCreacion.TabStop = false;
            this.chkUsuarioCreacion.Tag = "colUsuarioCreacion";
            this.chkUsuarioCreacion.Text = "Usuario Creación";
            this.chkUsuarioCreacion.UseVisualStyleBackColor = true;
            this.chkUsuarioCreacion.CheckedChanged += new System.EventHandler(this.chkUsuarioCreacion_CheckedChanged);
            // 
            // chkFechaCreacion
            // 
            this.chkFechaCreacion.AutoSize = true;
            this.chkFechaCreacion.Location = new System.Drawing.Point(2, 20);
            this.chkFechaCreacion.Name = "chkFechaCreacion";
            this.chkFechaCreacion.Size = new System.Drawing.Size(101, 17);
            this.chkFechaCreacion.TabIndex = 0;
            this.chkFechaCreacion.TabStop = false;
            this.chkFechaCreacion.Tag = "colFechaCreacion";
            this.chkFechaCreacion.Text = "Fecha Creación";
            this.chkFechaCreacion.UseVisualStyleBackColor = true;
            this.chkFechaCreacion.CheckedChanged += new System.EventHandler(this.chkUsuarioCreacion_CheckedChanged);
            // 
            // lblEmpleado
            // 
            this.lblEmpleado.AutoSize = true;
            this.lblEmpleado.BackColor = System.Drawing.Color.Transparent;
            this.lblEmpleado.Location = new System.Drawing.Point(41, 50);
            this.lblEmpleado.Name = "lblEmpleado";
            this.lblEmpleado.Size = new System.Drawing.Size(54, 13);
            this.lblEmpleado.TabIndex = 135;
            this.lblEmpleado.Text = "Empleado";
            // 
            // txtCodigoInterno
            // 
            this.txtCodigoInterno.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCodigoInterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCodigoInterno.Location = new System.Drawing.Point(44, 66);
            this.txtCodigoInterno.MaxLength = 6;
            this.txtCodigoInterno.Name = "txtCodigoInterno";
            this.txtCodigoInterno.ReadOnly = true;
            this.txtCodigoInterno.Size = new System.Drawing.Size(125, 24);
            this.txtCodigoInterno.TabIndex = 0;
            // 
            // txtEmpleado
            // 
            this.txtEmpleado.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtEmpleado.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtEmpleado.Location = new System.Drawing.Point(167, 66);
            this.txtEmpleado.MaxLength = 6;
            this.txtEmpleado.Name = "txtEmpleado";
            this.txtEmpleado.ReadOnly = true;
            this.txtEmpleado.Size = new System.Drawing.Size(818, 24);
            this.txtEmpleado.TabIndex = 1;
            // 
            // dgvRegistros
            // 
            this.dgvRegistros.AllowUserToAddRows = false;
            this.dgvRegistros.AllowUserToDeleteRows = false;
            this.dgvRegistros.AllowUserToResizeColumns = false;
            this.dgvRegistros.AllowUserToResizeRows = false;
            this.dgvRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRegistros.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvRegistros.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRegistros.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRegistros.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRegistros.ColumnHeadersHeight = 35;
            this.dgvRegistros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRegistros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdVacacionesIncapacidad,
            this.colEmpleado,
            this.colConcepto,
            this.colFechaSolicitud,
            this.colFechaPago,
            this.colFechaInicio,
            this.colFechaFin,
            this.colMonto,
            this.colModo,
            this.colAutoriza,
            this.colComentarios,
            this.colEstatus,
            this.colUsuarioCreacion,
            this.colFechaCreacion,
            this.colFechaModificacion,
            this.colUsuarioModificacion,
            this.colFechaReincorporacion});
            this.dgvRegistros.EnableHeadersVisualStyles = false;
            this.dgvRegistros.Location = new System.Drawing.Point(6, 190);
            this.dgvRegistros.MultiSelect = false;
            this.dgvRegistros.Name = "dgvRegistros";
            this.dgvRegistros.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvRegistros.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvRegistros.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRegistros.RowTemplate.Height = 24;
            this.dgvRegistros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRegistros.Size = new System.Drawing.Size(1267, 419);
            this.dgvRegistros.TabIndex = 138;
            this.dgvRegistros.TabStop = false;
            this.dgvRegistros.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRegistros_CellMouseDoubleClick);
            // 
            // dtFechaInicio
            // 
            this.dtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaInicio.Location = new System.Drawing.Point(653, 111);
            this.dtFechaInicio.Name = "dtFechaInicio";
            this.dtFechaInicio.Size = new System.Drawing.Size(100, 24);
            this.dtFechaInicio.TabIndex = 6;
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaInicio.Location = new System.Drawing.Point(650, 95);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(65, 13);
            this.lblFechaInicio.TabIndex = 144;
            this.lblFechaInicio.Text = "Fecha Inicio";
            // 
            // txtComentarios
            // 
            this.txtComentarios.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtComentarios.Location = new System.Drawing.Point(6, 160);
            this.txtComentarios.MaxLength = 150;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(1267, 24);
            this.txtComentarios.TabIndex = 10;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.BackColor = System.Drawing.Color.Transparent;
            this.lblDescripcion.Location = new System.Drawing.Point(6, 144);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(65, 13);
            this.lblDescripcion.TabIndex = 146;
            this.lblDescripcion.Text = "Comentarios";
            // 
            // txtMonto
            // 
            this.txtMonto.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtMonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtMonto.Location = new System.Drawing.Point(869, 111);
            this.txtMonto.MaxLength = 10;
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Size = new System.Drawing.Size(116, 24);
            this.txtMonto.TabIndex = 8;
            this.txtMonto.Text = "0.00";
            this.txtMonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMonto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMonto_KeyPress);
            this.txtMonto.Leave += new System.EventHandler(this.txtMonto_Leave);
            // 
            // lblMonto
            // 
            this.lblMonto.AutoSize = true;
            this.lblMonto.BackColor = System.Drawing.Color.Transparent;
            this.lblMonto.Location = new System.Drawing.Point(869, 95);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Size = new System.Drawing.Size(37, 13);
            this.lblMonto.TabIndex = 148;
            this.lblMonto.Text = "Monto";
            // 
            // txtAutoriza
            // 
            this.txtAutoriza.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtAutoriza.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtAutoriza.Location = new System.Drawing.Point(994, 111);
            this.txtAutoriza.MaxLength = 100;
            this.txtAutoriza.Name = "txtAutoriza";
            this.txtAutoriza.Size = new System.Drawing.Size(279, 24);
            this.txtAutoriza.TabIndex = 9;
            // 
            // lblAutoriza
            // 
            this.lblAutoriza.AutoSize = true;
            this.lblAutoriza.BackColor = System.Drawing.Color.Transparent;
            this.lblAutoriza.Location = new System.Drawing.Point(991, 95);
            this.lblAutoriza.Name = "lblAutoriza";
            this.lblAutoriza.Size = new System.Drawing.Size(45, 13);
            this.lblAutoriza.TabIndex = 150;
            this.lblAutoriza.Text = "Autoriza";
            // 
            // lblEstatus
            // 
            this.lblEstatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEstatus.BackColor = System.Drawing.Color.SeaGreen;
            this.lblEstatus.Font = new System.Drawing.Font("Arial Black", 11F, System.Drawing.FontStyle.Bold);
            this.lblEstatus.ForeColor = System.Drawing.Color.White;
            this.lblEstatus.Location = new System.Drawing.Point(6, 616);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(1267, 26);
            this.lblEstatus.TabIndex = 151;
            this.lblEstatus.Text = "ESTATUS";
            this.lblEstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstatus.Visible = false;
            // 
            // dtFechaFin
            // 
            this.dtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaFin.Location = new System.Drawing.Point(763, 111);
            this.dtFechaFin.Name = "dtFechaFin";
            this.dtFechaFin.Size = new System.Drawing.Size(100, 24);
            this.dtFechaFin.TabIndex = 7;
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaFin.Location = new System.Drawing.Point(760, 95);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(54, 13);
            this.lblFechaFin.TabIndex = 161;
            this.lblFechaFin.Text = "Fecha Fin";
            // 
            // dtFechaSolicitud
            // 
            this.dtFechaSolicitud.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaSolicitud.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaSolicitud.Location = new System.Drawing.Point(431, 111);
            this.dtFechaSolicitud.Name = "dtFechaSolicitud";
            this.dtFechaSolicitud.Size = new System.Drawing.Size(100, 24);
            this.dtFechaSolicitud.TabIndex = 4;
            // 
            // lblFechaPrestamo
            // 
            this.lblFechaPrestamo.AutoSize = true;
            this.lblFechaPrestamo.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaPrestamo.Location = new System.Drawing.Point(428, 95);
            this.lblFechaPrestamo.Name = "lblFechaPrestamo";
            this.lblFechaPrestamo.Size = new System.Drawing.Size(80, 13);
            this.lblFechaPrestamo.TabIndex = 163;
            this.lblFechaPrestamo.Text = "Fecha Solicitud";
            // 
            // cboModo
            // 
            this.cboModo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboModo.FormattingEnabled = true;
            this.cboModo.Location = new System.Drawing.Point(278, 111);
            this.cboModo.Name = "cboModo";
            this.cboModo.Size = new System.Drawing.Size(143, 24);
            this.cboModo.TabIndex = 8;
            // 
            // lblModo
            // 
            this.lblModo.AutoSize = true;
            this.lblModo.BackColor = System.Drawing.Color.Transparent;
            this.lblModo.Location = new System.Drawing.Point(275, 95);
            this.lblModo.Name = "lblModo";
            this.lblModo.Size = new System.Drawing.Size(34, 13);
            this.lblModo.TabIndex = 165;
            this.lblModo.Text = "Modo";
            // 
            // cboEstatus
            // 
            this.cboEstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstatus.Enabled = false;
            this.cboEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboEstatus.FormattingEnabled = true;
            this.cboEstatus.Location = new System.Drawing.Point(994, 66);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new System.Drawing.Size(153, 24);
            this.cboEstatus.TabIndex = 0;
            this.cboEstatus.TabStop = false;
            this.cboEstatus.SelectedValueChanged += new System.EventHandler(this.cboEstatus_SelectedValueChanged);
            // 
            // lblEstatusPrestamo
            // 
            this.lblEstatusPrestamo.AutoSize = true;
            this.lblEstatusPrestamo.BackColor = System.Drawing.Color.Transparent;
            this.lblEstatusPrestamo.Location = new System.Drawing.Point(991, 50);
            this.lblEstatusPrestamo.Name = "lblEstatusPrestamo";
            this.lblEstatusPrestamo.Size = new System.Drawing.Size(42, 13);
            this.lblEstatusPrestamo.TabIndex = 167;
            this.lblEstatusPrestamo.Text = "Estatus";
            // 
            // btnSeleccionarEmpleado
            // 
            this.btnSeleccionarEmpleado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeleccionarEmpleado.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSeleccionarEmpleado.Image = ((System.Drawing.Image)(resources.GetObject("btnSeleccionarEmpleado.Image")));
            this.btnSeleccionarEmpleado.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSeleccionarEmpleado.Location = new System.Drawing.Point(6, 51);
            this.btnSeleccionarEmpleado.Name = "btnSeleccionarEmpleado";
            this.btnSeleccionarEmpleado.Size = new System.Drawing.Size(37, 41);
            this.btnSeleccionarEmpleado.TabIndex = 0;
            this.btnSeleccionarEmpleado.TabStop = false;
            this.btnSeleccionarEmpleado.Text = " ";
            this.btnSeleccionarEmpleado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSeleccionarEmpleado.UseVisualStyleBackColor = true;
            this.btnSeleccionarEmpleado.Click += new System.EventHandler(this.btnSeleccionarEmpleado_Click);
            // 
            // cboConcepto
            // 
            this.cboConcepto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConcepto.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboConcepto.FormattingEnabled = true;
            this.cboConcepto.Location = new System.Drawing.Point(10, 111);
            this.cboConcepto.Name = "cboConcepto";
            this.cboConcepto.Size = new System.Drawing.Size(258, 24);
            this.cboConcepto.TabIndex = 170;
            this.cboConcepto.SelectedValueChanged += new System.EventHandler(this.cboConcepto_SelectedValueChanged);
            // 
            // lblConcepto
            // 
            this.lblConcepto.AutoSize = true;
            this.lblConcepto.BackColor = System.Drawing.Color.Transparent;
            this.lblConcepto.Location = new System.Drawing.Point(7, 95);
            this.lblConcepto.Name = "lblConcepto";
            this.lblConcepto.Size = new System.Drawing.Size(53, 13);
            this.lblConcepto.TabIndex = 171;
            this.lblConcepto.Text = "Concepto";
            // 
            // dtFechaPago
            // 
            this.dtFechaPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaPago.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaPago.Location = new System.Drawing.Point(543, 111);
            this.dtFechaPago.Name = "dtFechaPago";
            this.dtFechaPago.Size = new System.Drawing.Size(100, 24);
            this.dtFechaPago.TabIndex = 5;
            // 
            // lblFechaPago
            // 
            this.lblFechaPago.AutoSize = true;
            this.lblFechaPago.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaPago.Location = new System.Drawing.Point(540, 95);
            this.lblFechaPago.Name = "lblFechaPago";
            this.lblFechaPago.Size = new System.Drawing.Size(65, 13);
            this.lblFechaPago.TabIndex = 173;
            this.lblFechaPago.Text = "Fecha Pago";
            // 
            // dtFechaReincorporacion
            // 
            this.dtFechaReincorporacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaReincorporacion.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaReincorporacion.Location = new System.Drawing.Point(1153, 66);
            this.dtFechaReincorporacion.Name = "dtFechaReincorporacion";
            this.dtFechaReincorporacion.Size = new System.Drawing.Size(120, 24);
            this.dtFechaReincorporacion.TabIndex = 174;
            this.dtFechaReincorporacion.Visible = false;
            // 
            // lblFechaReincorporacion
            // 
            this.lblFechaReincorporacion.AutoSize = true;
            this.lblFechaReincorporacion.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaReincorporacion.Location = new System.Drawing.Point(1150, 50);
            this.lblFechaReincorporacion.Name = "lblFechaReincorporacion";
            this.lblFechaReincorporacion.Size = new System.Drawing.Size(118, 13);
            this.lblFechaReincorporacion.TabIndex = 175;
            this.lblFechaReincorporacion.Text = "Fecha Reincorporación";
            this.lblFechaReincorporacion.Visible = false;
            // 
            // colIdVacacionesIncapacidad
            // 
            this.colIdVacacionesIncapacidad.DataPropertyName = "idVacacionesIncapacidad";
            this.colIdVacacionesIncapacidad.HeaderText = "idVacacionesIncapacidad";
            this.colIdVacacionesIncapacidad.Name = "colIdVacacionesIncapacidad";
            this.colIdVacacionesIncapacidad.ReadOnly = true;
            this.colIdVacacionesIncapacidad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdVacacionesIncapacidad.Visible = false;
            // 
            // colEmpleado
            // 
            this.colEmpleado.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEmpleado.DataPropertyName = "empleadoStr";
            this.colEmpleado.HeaderText = "Empleado";
            this.colEmpleado.Name = "colEmpleado";
            this.colEmpleado.ReadOnly = true;
            this.colEmpleado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colConcepto
            // 
            this.colConcepto.DataPropertyName = "concepto";
            this.colConcepto.HeaderText = "Concepto";
            this.colConcepto.Name = "colConcepto";
            this.colConcepto.ReadOnly = true;
            this.colConcepto.Width = 150;
            // 
            // colFechaSolicitud
            // 
            this.colFechaSolicitud.DataPropertyName = "fechaSolicitud";
            dataGridViewCellStyle3.Format = "d";
            this.colFechaSolicitud.DefaultCellStyle = dataGridViewCellStyle3;
            this.colFechaSolicitud.HeaderText = "F. Solicitud";
            this.colFechaSolicitud.Name = "colFechaSolicitud";
            this.colFechaSolicitud.ReadOnly = true;
            this.colFechaSolicitud.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaSolicitud.Visible = false;
            this.colFechaSolicitud.Width = 110;
            // 
            // colFechaPago
            // 
            this.colFechaPago.DataPropertyName = "fechaPago";
            dataGridViewCellStyle4.Format = "d";
            this.colFechaPago.DefaultCellStyle = dataGridViewCellStyle4;
            this.colFechaPago.HeaderText = "F. Pago";
            this.colFechaPago.Name = "colFechaPago";
            this.colFechaPago.ReadOnly = true;
            this.colFechaPago.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaPago.Visible = false;
            this.colFechaPago.Width = 85;
            // 
            // colFechaInicio
            // 
            this.colFechaInicio.DataPropertyName = "fechaInicio";
            dataGridViewCellStyle5.Format = "d";
            dataGridViewCellStyle5.NullValue = null;
            this.colFechaInicio.DefaultCellStyle = dataGridViewCellStyle5;
            this.colFechaInicio.HeaderText = "F. Inicio";
            this.colFechaInicio.Name = "colFechaInicio";
            this.colFechaInicio.ReadOnly = true;
            this.colFechaInicio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaInicio.Width = 80;
            // 
            // colFechaFin
            // 
            this.colFechaFin.DataPropertyName = "fechaFin";
            dataGridViewCellStyle6.Format = "d";
            this.colFechaFin.DefaultCellStyle = dataGridViewCellStyle6;
            this.colFechaFin.HeaderText = "F. Fin";
            this.colFechaFin.Name = "colFechaFin";
            this.colFechaFin.ReadOnly = true;
            this.colFechaFin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaFin.Width = 80;
            // 
            // colMonto
            // 
            this.colMonto.DataPropertyName = "monto";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "C";
            dataGridViewCellStyle7.NullValue = "0";
            this.colMonto.DefaultCellStyle = dataGridViewCellStyle7;
            this.colMonto.HeaderText = "Monto";
            this.colMonto.Name = "colMonto";
            this.colMonto.ReadOnly = true;
            this.colMonto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMonto.Visible = false;
            this.colMonto.Width = 90;
            // 
            // colModo
            // 
            this.colModo.DataPropertyName = "modo";
            this.colModo.HeaderText = "Modo";
            this.colModo.Name = "colModo";
            this.colModo.ReadOnly = true;
            this.colModo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colModo.Width = 130;
            // 
            // colAutoriza
            // 
            this.colAutoriza.DataPropertyName = "autoriza";
            this.colAutoriza.HeaderText = "Autoriza";
            this.colAutoriza.Name = "colAutoriza";
            this.colAutoriza.ReadOnly = true;
            this.colAutoriza.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAutoriza.Visible = false;
            // 
            // colComentarios
            // 
            this.colComentarios.DataPropertyName = "comentarios";
            this.colComentarios.HeaderText = "Comentarios";
            this.colComentarios.Name = "colComentarios";
            this.colComentarios.ReadOnly = true;
            this.colComentarios.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colComentarios.Width = 250;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "estatus";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            this.colEstatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEstatus.Width = 130;
            // 
            // colUsuarioCreacion
            // 
            this.colUsuarioCreacion.DataPropertyName = "usuarioCreacion";
            this.colUsuarioCreacion.HeaderText = "U. Creación";
            this.colUsuarioCreacion.Name = "colUsuarioCreacion";
            this.colUsuarioCreacion.ReadOnly = true;
            this.colUsuarioCreacion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUsuarioCreacion.Visible = false;
            this.colUsuarioCreacion.Width = 105;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "F. Creación";
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaCreacion.Visible = false;
            // 
            // colFechaModificacion
            // 
            this.colFechaModificacion.DataPropertyName = "fechaModificacion";
            this.colFechaModificacion.HeaderText = "F. Estatus";
            this.colFechaModificacion.Name = "colFechaModificacion";
            this.colFechaModificacion.ReadOnly = true;
            this.colFechaModificacion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaModificacion.Visible = false;
            this.colFechaModificacion.Width = 145;
            // 
            // colUsuarioModificacion
            // 
            this.colUsuarioModificacion.DataPropertyName = "usuarioModificacion";
            this.colUsuarioModificacion.HeaderText = "U. Estatus";
            this.colUsuarioModificacion.Name = "colUsuarioModificacion";
            this.colUsuarioModificacion.ReadOnly = true;
            this.colUsuarioModificacion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUsuarioModificacion.Visible = false;
            this.colUsuarioModificacion.Width = 110;
            // 
            // colFechaReincorporacion
            // 
            this.colFechaReincorporacion.DataPropertyName = "fechaReincorporacionStr";
            this.colFechaReincorporacion.HeaderText = "F. Reinc.";
            this.colFechaReincorporacion.Name = "colFechaReincorporacion";
            this.colFechaReincorporacion.ReadOnly = true;
            this.colFechaReincorporacion.Width = 80;
            // 
            // frmVacacionesIncapacidades
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1279, 648);
            this.Controls.Add(this.dtFechaReincorporacion);
            this.Controls.Add(this.lblFechaReincorporacion);
            this.Controls.Add(this.dtFechaPago);
            this.Controls.Add(this.lblFechaPago);
            this.Controls.Add(this.cboConcepto);
            this.Controls.Add(this.lblConcepto);
            this.Controls.Add(this.cboEstatus);
            this.Controls.Add(this.lblEstatusPrestamo);
            this.Controls.Add(this.cboModo);
            this.Controls.Add(this.lblModo);
            this.Controls.Add(this.dtFechaSolicitud);
            this.Controls.Add(this.lblFechaPrestamo);
            this.Controls.Add(this.dtFechaFin);
            this.Controls.Add(this.lblFechaFin);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.txtAutoriza);
            this.Controls.Add(this.lblAutoriza);
            this.Controls.Add(this.txtMonto);
            this.Controls.Add(this.lblMonto);
            this.Controls.Add(this.txtComentarios);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.dtFechaInicio);
            this.Controls.Add(this.lblFechaInicio);
            this.Controls.Add(this.dgvRegistros);
            this.Controls.Add(this.txtEmpleado);
            this.Controls.Add(this.btnSeleccionarEmpleado);
            this.Controls.Add(this.lblEmpleado);
            this.Controls.Add(this.txtCodigoInterno);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmVacacionesIncapacidades";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vacaciones e Incapacidades";
            this.Load += new System.EventHandler(this.frmCalcularNomina_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCalcularNomina_KeyDown);
            this.layoutBotones.ResumeLayout(false);
            this.panelColumnas.ResumeLayout(false);
            this.panelColumnas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistros)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnSeleccionarEmpleado;
        private System.Windows.Forms.Label lblEmpleado;
        private System.Windows.Forms.TextBox txtCodigoInterno;
        private System.Windows.Forms.TextBox txtEmpleado;
        private System.Windows.Forms.DataGridView dgvRegistros;
        private System.Windows.Forms.DateTimePicker dtFechaInicio;
        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.TextBox txtComentarios;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.TextBox txtMonto;
        private System.Windows.Forms.Label lblMonto;
        private System.Windows.Forms.TextBox txtAutoriza;
        private System.Windows.Forms.Label lblAutoriza;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.DateTimePicker dtFechaFin;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.DateTimePicker dtFechaSolicitud;
        private System.Windows.Forms.Label lblFechaPrestamo;
        private System.Windows.Forms.ComboBox cboModo;
        private System.Windows.Forms.Label lblModo;
        private System.Windows.Forms.Panel panelColumnas;
        private System.Windows.Forms.CheckBox chkUsuarioCreacion;
        private System.Windows.Forms.CheckBox chkFechaCreacion;
        private System.Windows.Forms.CheckBox chkUsuarioModificacion;
        private System.Windows.Forms.CheckBox chkFechaModificacion;
        private System.Windows.Forms.Button btnAprovarPrestamo;
        private System.Windows.Forms.Button btnCancelarPrestamo;
        private System.Windows.Forms.ComboBox cboEstatus;
        private System.Windows.Forms.Label lblEstatusPrestamo;
        private System.Windows.Forms.ComboBox cboConcepto;
        private System.Windows.Forms.Label lblConcepto;
        private System.Windows.Forms.DateTimePicker dtFechaPago;
        private System.Windows.Forms.Label lblFechaPago;
        private System.Windows.Forms.CheckBox chkFechaSolicitud;
        private System.Windows.Forms.CheckBox chkMonto;
        private System.Windows.Forms.DateTimePicker dtFechaReincorporacion;
        private System.Windows.Forms.Label lblFechaReincorporacion;
        private System.Windows.Forms.Button btnReincorporar;
        private System.Windows.Forms.CheckBox chkComentarios;
        private System.Windows.Forms.CheckBox chkFechaPago;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdVacacionesIncapacidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmpleado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConcepto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaSolicitud;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaPago;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaInicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaFin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMonto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAutoriza;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComentarios;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaModificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioModificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaReincorporacion;
    }
}
