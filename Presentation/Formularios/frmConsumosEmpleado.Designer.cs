namespace Presentation.Formularios
{
    partial class frmConsumosEmpleado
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsumosEmpleado));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnAprovarPrestamo = new System.Windows.Forms.Button();
            this.btnCancelarPrestamo = new System.Windows.Forms.Button();
            this.btnAmortizacion = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.panelColumnas = new System.Windows.Forms.Panel();
            this.chkTipo = new System.Windows.Forms.CheckBox();
            this.chkSemanas = new System.Windows.Forms.CheckBox();
            this.chkComentarios = new System.Windows.Forms.CheckBox();
            this.chkPeriodoActual = new System.Windows.Forms.CheckBox();
            this.chkUsuarioModificacion = new System.Windows.Forms.CheckBox();
            this.chkFechaModificacion = new System.Windows.Forms.CheckBox();
            this.chkUsuarioCreacion = new System.Windows.Forms.CheckBox();
            this.chkFechaCreacion = new System.Windows.Forms.CheckBox();
            this.lblEmpleado = new System.Windows.Forms.Label();
            this.txtCodigoInterno = new System.Windows.Forms.TextBox();
            this.txtEmpleado = new System.Windows.Forms.TextBox();
            this.dgvRegistros = new System.Windows.Forms.DataGridView();
            this.cboPeriodo = new System.Windows.Forms.ComboBox();
            this.lblPeriodo = new System.Windows.Forms.Label();
            this.dtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtMontoConsumo = new System.Windows.Forms.TextBox();
            this.lblMontoConsumo = new System.Windows.Forms.Label();
            this.txtAutoriza = new System.Windows.Forms.TextBox();
            this.lblAutoriza = new System.Windows.Forms.Label();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.txtMontoDescuento = new System.Windows.Forms.TextBox();
            this.lblMontoDescuento = new System.Windows.Forms.Label();
            this.dtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.dtFechaConsumo = new System.Windows.Forms.DateTimePicker();
            this.lblFechaConsumo = new System.Windows.Forms.Label();
            this.cboTipoDescuento = new System.Windows.Forms.ComboBox();
            this.lblTipoDescuento = new System.Windows.Forms.Label();
            this.cboEstatus = new System.Windows.Forms.ComboBox();
            this.lblEstatusPrestamo = new System.Windows.Forms.Label();
            this.btnSeleccionarEmpleado = new System.Windows.Forms.Button();
            this.cboConcepto = new System.Windows.Forms.ComboBox();
            this.lblConcepto = new System.Windows.Forms.Label();
            this.btnAgregarProductos = new System.Windows.Forms.Button();
            this.chkNominaActual = new System.Windows.Forms.CheckBox();
            this.txtConsecutivo = new System.Windows.Forms.TextBox();
            this.lblConsecutivo = new System.Windows.Forms.Label();
            this.txtUsuarioCorte = new System.Windows.Forms.TextBox();
            this.lblUsuarioCorte = new System.Windows.Forms.Label();
            this.txtFolio = new System.Windows.Forms.TextBox();
            this.lblFolio = new System.Windows.Forms.Label();
            this.colIdConsumo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConcepto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaConsumo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaFin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoRestanto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipoDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPeriodo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPeriodoActual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAutoriza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComentarios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigoConcepto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdEntidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCorte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layoutBotones.SuspendLayout();
            this.panelColumnas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistros)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnImprimir);
            this.layoutBotones.Controls.Add(this.btnAprovarPrestamo);
            this.layoutBotones.Controls.Add(this.btnCancelarPrestamo);
            this.layoutBotones.Controls.Add(this.btnAmortizacion);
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
            this.btnNueva.Size = new System.Drawing.Size(99, 39);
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
            this.btnGuardar.Size = new System.Drawing.Size(116, 39);
            this.btnGuardar.TabIndex = 0;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click_1);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new System.Drawing.Point(230, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(40, 39);
            this.btnImprimir.TabIndex = 142;
            this.btnImprimir.TabStop = false;
            this.btnImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnAprovarPrestamo
            // 
            this.btnAprovarPrestamo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAprovarPrestamo.Enabled = false;
            this.btnAprovarPrestamo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAprovarPrestamo.Image = ((System.Drawing.Image)(resources.GetObject("btnAprovarPrestamo.Image")));
            this.btnAprovarPrestamo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAprovarPrestamo.Location = new System.Drawing.Point(276, 3);
            this.btnAprovarPrestamo.Name = "btnAprovarPrestamo";
            this.btnAprovarPrestamo.Size = new System.Drawing.Size(117, 39);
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
            this.btnCancelarPrestamo.Location = new System.Drawing.Point(399, 3);
            this.btnCancelarPrestamo.Name = "btnCancelarPrestamo";
            this.btnCancelarPrestamo.Size = new System.Drawing.Size(120, 39);
            this.btnCancelarPrestamo.TabIndex = 138;
            this.btnCancelarPrestamo.TabStop = false;
            this.btnCancelarPrestamo.Text = "&Cancelar";
            this.btnCancelarPrestamo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelarPrestamo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelarPrestamo.UseVisualStyleBackColor = true;
            this.btnCancelarPrestamo.Click += new System.EventHandler(this.btnCancelarPrestamo_Click);
            // 
            // btnAmortizacion
            // 
            this.btnAmortizacion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAmortizacion.Enabled = false;
            this.btnAmortizacion.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAmortizacion.Image = ((System.Drawing.Image)(resources.GetObject("btnAmortizacion.Image")));
            this.btnAmortizacion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAmortizacion.Location = new System.Drawing.Point(525, 3);
            this.btnAmortizacion.Name = "btnAmortizacion";
            this.btnAmortizacion.Size = new System.Drawing.Size(155, 39);
            this.btnAmortizacion.TabIndex = 141;
            this.btnAmortizacion.TabStop = false;
            this.btnAmortizacion.Text = "A&mortización";
            this.btnAmortizacion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAmortizacion.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAmortizacion.UseVisualStyleBackColor = true;
            this.btnAmortizacion.Click += new System.EventHandler(this.btnAmortizacion_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(686, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 39);
            this.btnRefrescar.TabIndex = 78;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // panelColumnas
            // 
            this.panelColumnas.Controls.Add(this.chkTipo);
            this.panelColumnas.Controls.Add(this.chkSemanas);
            this.panelColumnas.Controls.Add(this.chkComentarios);
            this.panelColumnas.Controls.Add(this.chkPeriodoActual);
            this.panelColumnas.Controls.Add(this.chkUsuarioModificacion);
            this.panelColumnas.Controls.Add(this.chkFechaModificacion);
            this.panelColumnas.Controls.Add(this.chkUsuarioCreacion);
            this.panelColumnas.Controls.Add(this.chkFechaCreacion);
            this.panelColumnas.Location = new System.Drawing.Point(735, 3);
            this.panelColumnas.Name = "panelColumnas";
            this.panelColumnas.Size = new System.Drawing.Size(519, 38);
            this.panelColumnas.TabIndex = 137;
            // 
            // chkTipo
            // 
            this.chkTipo.AutoSize = true;
            this.chkTipo.Location = new System.Drawing.Point(338, 2);
            this.chkTipo.Name = "chkTipo";
            this.chkTipo.Size = new System.Drawing.Size(47, 17);
            this.chkTipo.TabIndex = 7;
            this.chkTipo.TabStop = false;
            this.chkTipo.Tag = "colTipoDescuento";
            this.chkTipo.Text = "Tipo";
            this.chkTipo.UseVisualStyleBackColor = true;
            this.chkTipo.CheckedChanged += new System.EventHandler(this.chkUsuarioCreacion_CheckedChanged);
            // 
            // chkSemanas
            // 
            this.chkSemanas.AutoSize = true;
            this.chkSemanas.Location = new System.Drawing.Point(338, 20);
            this.chkSemanas.Name = "chkSemanas";
            this.chkSemanas.Size = new System.Drawing.Size(70, 17);
            this.chkSemanas.TabIndex = 6;
            this.chkSemanas.TabStop = false;
            this.chkSemanas.Tag = "colPeriodo";
            this.chkSemanas.Text = "Semanas";
            this.chkSemanas.UseVisualStyleBackColor = true;
            this.chkSemanas.CheckedChanged += new System.EventHandler(this.chkUsuarioCreacion_CheckedChanged);
            // 
            // chkComentarios
            // 
            this.chkComentarios.AutoSize = true;
            this.chkComentarios.Location = new System.Drawing.Point(242, 2);
            this.chkComentarios.Name = "chkComentarios";
            this.chkComentarios.Size = new System.Drawing.Size(84, 17);
            this.chkComentarios.TabIndex = 5;
            this.chkComentarios.TabStop = false;
            this.chkComentarios.Tag = "colComentarios";
            this.chkComentarios.Text = "Comentarios";
            this.chkComentarios.UseVisualStyleBackColor = true;
            this.chkComentarios.CheckedChanged += new System.EventHandler(this.chkUsuarioCreacion_CheckedChanged);
            // 
            // chkPeriodoActual
            // 
            this.chkPeriodoActual.AutoSize = true;
            this.chkPeriodoActual.Location = new System.Drawing.Point(242, 20);
            this.chkPeriodoActual.Name = "chkPeriodoActual";
            this.chkPeriodoActual.Size = new System.Drawing.Size(92, 17);
            this.chkPeriodoActual.TabIndex = 4;
            this.chkPeriodoActual.TabStop = false;
            this.chkPeriodoActual.Tag = "colPeriodoActual";
            this.chkPeriodoActual.Text = "PeriodoActual";
            this.chkPeriodoActual.UseVisualStyleBackColor = true;
            this.chkPeriodoActual.CheckedChanged += new System.EventHandler(this.chkUsuarioCreacion_CheckedChanged);
            // 
            // chkUsuarioModificacion
            // 
            this.chkUsuarioModificacion.AutoSize = true;
            this.chkUsuarioModificacion.Location = new System.Drawing.Point(113, 2);
            this.chkUsuarioModificacion.Name = "chkUsuarioModificacion";
            this.chkUsuarioModificacion.Size = new System.Drawing.Size(125, 17);
            this.chkUsuarioModificacion.TabIndex = 3;
            this.chkUsuarioModificacion.TabStop = false;
            this.chkUsuarioModificacion.Tag = "colFechaModificacion";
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
            this.chkFechaModificacion.Tag = "colUsuarioModificacion";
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
            this.lblEmpleado.Location = new System.Drawing.Point(41, 51);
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
            this.txtCodigoInterno.TabStop = false;
            // 
            // txtEmpleado
            // 
            this.txtEmpleado.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtEmpleado.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtEmpleado.Location = new System.Drawing.Point(167, 66);
            this.txtEmpleado.MaxLength = 6;
            this.txtEmpleado.Name = "txtEmpleado";
            this.txtEmpleado.ReadOnly = true;
            this.txtEmpleado.Size = new System.Drawing.Size(717, 24);
            this.txtEmpleado.TabIndex = 1;
            this.txtEmpleado.TabStop = false;
            // 
            // dgvRegistros
            // 
            this.dgvRegistros.AllowUserToAddRows = false;
            this.dgvRegistros.AllowUserToDeleteRows = false;
            this.dgvRegistros.AllowUserToResizeColumns = false;
            this.dgvRegistros.AllowUserToResizeRows = false;
            this.dgvRegistros.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            this.colIdConsumo,
            this.colEmpleado,
            this.colConsecutivo,
            this.colConcepto,
            this.colFechaConsumo,
            this.colFechaInicio,
            this.colFechaFin,
            this.colMonto,
            this.colMontoDescuento,
            this.colMontoRestanto,
            this.colTipoDescuento,
            this.colPeriodo,
            this.colPeriodoActual,
            this.colAutoriza,
            this.colComentarios,
            this.colEstatus,
            this.colUsuarioCreacion,
            this.colFechaCreacion,
            this.colFechaModificacion,
            this.colUsuarioModificacion,
            this.colCodigoConcepto,
            this.colIdEntidad,
            this.colUsuarioCorte});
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
            // cboPeriodo
            // 
            this.cboPeriodo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboPeriodo.FormattingEnabled = true;
            this.cboPeriodo.Location = new System.Drawing.Point(643, 111);
            this.cboPeriodo.Name = "cboPeriodo";
            this.cboPeriodo.Size = new System.Drawing.Size(132, 24);
            this.cboPeriodo.TabIndex = 6;
            this.cboPeriodo.SelectedIndexChanged += new System.EventHandler(this.cboPeriodo_SelectedIndexChanged);
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.AutoSize = true;
            this.lblPeriodo.BackColor = System.Drawing.Color.Transparent;
            this.lblPeriodo.Location = new System.Drawing.Point(640, 95);
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.Size = new System.Drawing.Size(103, 13);
            this.lblPeriodo.TabIndex = 142;
            this.lblPeriodo.Text = "Periodo en semanas";
            // 
            // dtFechaInicio
            // 
            this.dtFechaInicio.Enabled = false;
            this.dtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaInicio.Location = new System.Drawing.Point(903, 111);
            this.dtFechaInicio.Name = "dtFechaInicio";
            this.dtFechaInicio.Size = new System.Drawing.Size(111, 24);
            this.dtFechaInicio.TabIndex = 8;
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaInicio.Location = new System.Drawing.Point(900, 95);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(95, 13);
            this.lblFechaInicio.TabIndex = 144;
            this.lblFechaInicio.Text = "Fecha Inicio cobro";
            // 
            // txtComentarios
            // 
            this.txtComentarios.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtComentarios.Location = new System.Drawing.Point(6, 160);
            this.txtComentarios.MaxLength = 150;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(948, 24);
            this.txtComentarios.TabIndex = 12;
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
            // txtMontoConsumo
            // 
            this.txtMontoConsumo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtMontoConsumo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtMontoConsumo.Location = new System.Drawing.Point(516, 111);
            this.txtMontoConsumo.MaxLength = 10;
            this.txtMontoConsumo.Name = "txtMontoConsumo";
            this.txtMontoConsumo.Size = new System.Drawing.Size(116, 24);
            this.txtMontoConsumo.TabIndex = 5;
            this.txtMontoConsumo.Text = "0.00";
            this.txtMontoConsumo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMontoConsumo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMonto_KeyPress);
            this.txtMontoConsumo.Leave += new System.EventHandler(this.txtMonto_Leave);
            // 
            // lblMontoConsumo
            // 
            this.lblMontoConsumo.AutoSize = true;
            this.lblMontoConsumo.BackColor = System.Drawing.Color.Transparent;
            this.lblMontoConsumo.Location = new System.Drawing.Point(516, 95);
            this.lblMontoConsumo.Name = "lblMontoConsumo";
            this.lblMontoConsumo.Size = new System.Drawing.Size(84, 13);
            this.lblMontoConsumo.TabIndex = 148;
            this.lblMontoConsumo.Text = "Monto Consumo";
            // 
            // txtAutoriza
            // 
            this.txtAutoriza.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtAutoriza.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtAutoriza.Location = new System.Drawing.Point(960, 160);
            this.txtAutoriza.MaxLength = 100;
            this.txtAutoriza.Name = "txtAutoriza";
            this.txtAutoriza.Size = new System.Drawing.Size(183, 24);
            this.txtAutoriza.TabIndex = 13;
            // 
            // lblAutoriza
            // 
            this.lblAutoriza.AutoSize = true;
            this.lblAutoriza.BackColor = System.Drawing.Color.Transparent;
            this.lblAutoriza.Location = new System.Drawing.Point(957, 144);
            this.lblAutoriza.Name = "lblAutoriza";
            this.lblAutoriza.Size = new System.Drawing.Size(45, 13);
            this.lblAutoriza.TabIndex = 150;
            this.lblAutoriza.Text = "Autoriza";
            // 
            // lblEstatus
            // 
            this.lblEstatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            // txtMontoDescuento
            // 
            this.txtMontoDescuento.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtMontoDescuento.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtMontoDescuento.Location = new System.Drawing.Point(1157, 111);
            this.txtMontoDescuento.MaxLength = 10;
            this.txtMontoDescuento.Name = "txtMontoDescuento";
            this.txtMontoDescuento.Size = new System.Drawing.Size(116, 24);
            this.txtMontoDescuento.TabIndex = 11;
            this.txtMontoDescuento.Text = "0.00";
            this.txtMontoDescuento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMontoDescuento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontoDescuento_KeyPress);
            this.txtMontoDescuento.Leave += new System.EventHandler(this.txtMontoDescuento_Leave);
            // 
            // lblMontoDescuento
            // 
            this.lblMontoDescuento.AutoSize = true;
            this.lblMontoDescuento.BackColor = System.Drawing.Color.Transparent;
            this.lblMontoDescuento.Location = new System.Drawing.Point(1154, 95);
            this.lblMontoDescuento.Name = "lblMontoDescuento";
            this.lblMontoDescuento.Size = new System.Drawing.Size(90, 13);
            this.lblMontoDescuento.TabIndex = 159;
            this.lblMontoDescuento.Text = "Monto descuento";
            // 
            // dtFechaFin
            // 
            this.dtFechaFin.Enabled = false;
            this.dtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaFin.Location = new System.Drawing.Point(1032, 111);
            this.dtFechaFin.Name = "dtFechaFin";
            this.dtFechaFin.Size = new System.Drawing.Size(111, 24);
            this.dtFechaFin.TabIndex = 9;
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaFin.Location = new System.Drawing.Point(1029, 95);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(85, 13);
            this.lblFechaFin.TabIndex = 161;
            this.lblFechaFin.Text = "Fecha Fin Cobro";
            // 
            // dtFechaConsumo
            // 
            this.dtFechaConsumo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaConsumo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaConsumo.Location = new System.Drawing.Point(412, 111);
            this.dtFechaConsumo.Name = "dtFechaConsumo";
            this.dtFechaConsumo.Size = new System.Drawing.Size(94, 24);
            this.dtFechaConsumo.TabIndex = 4;
            this.dtFechaConsumo.ValueChanged += new System.EventHandler(this.dtFechaPrestamo_ValueChanged);
            // 
            // lblFechaConsumo
            // 
            this.lblFechaConsumo.AutoSize = true;
            this.lblFechaConsumo.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaConsumo.Location = new System.Drawing.Point(409, 95);
            this.lblFechaConsumo.Name = "lblFechaConsumo";
            this.lblFechaConsumo.Size = new System.Drawing.Size(84, 13);
            this.lblFechaConsumo.TabIndex = 163;
            this.lblFechaConsumo.Text = "Fecha Consumo";
            // 
            // cboTipoDescuento
            // 
            this.cboTipoDescuento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoDescuento.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboTipoDescuento.FormattingEnabled = true;
            this.cboTipoDescuento.Location = new System.Drawing.Point(903, 67);
            this.cboTipoDescuento.Name = "cboTipoDescuento";
            this.cboTipoDescuento.Size = new System.Drawing.Size(111, 24);
            this.cboTipoDescuento.TabIndex = 10;
            this.cboTipoDescuento.SelectedIndexChanged += new System.EventHandler(this.cboTipoDescuento_SelectedIndexChanged);
            // 
            // lblTipoDescuento
            // 
            this.lblTipoDescuento.AutoSize = true;
            this.lblTipoDescuento.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoDescuento.Location = new System.Drawing.Point(900, 51);
            this.lblTipoDescuento.Name = "lblTipoDescuento";
            this.lblTipoDescuento.Size = new System.Drawing.Size(81, 13);
            this.lblTipoDescuento.TabIndex = 165;
            this.lblTipoDescuento.Text = "Tipo descuento";
            // 
            // cboEstatus
            // 
            this.cboEstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstatus.Enabled = false;
            this.cboEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboEstatus.FormattingEnabled = true;
            this.cboEstatus.Location = new System.Drawing.Point(1032, 67);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new System.Drawing.Size(111, 24);
            this.cboEstatus.TabIndex = 0;
            this.cboEstatus.TabStop = false;
            // 
            // lblEstatusPrestamo
            // 
            this.lblEstatusPrestamo.AutoSize = true;
            this.lblEstatusPrestamo.BackColor = System.Drawing.Color.Transparent;
            this.lblEstatusPrestamo.Location = new System.Drawing.Point(1029, 51);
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
            this.cboConcepto.Location = new System.Drawing.Point(6, 111);
            this.cboConcepto.Name = "cboConcepto";
            this.cboConcepto.Size = new System.Drawing.Size(258, 24);
            this.cboConcepto.TabIndex = 2;
            this.cboConcepto.SelectedValueChanged += new System.EventHandler(this.cboConcepto_SelectedValueChanged);
            // 
            // lblConcepto
            // 
            this.lblConcepto.AutoSize = true;
            this.lblConcepto.BackColor = System.Drawing.Color.Transparent;
            this.lblConcepto.Location = new System.Drawing.Point(3, 95);
            this.lblConcepto.Name = "lblConcepto";
            this.lblConcepto.Size = new System.Drawing.Size(53, 13);
            this.lblConcepto.TabIndex = 169;
            this.lblConcepto.Text = "Concepto";
            // 
            // btnAgregarProductos
            // 
            this.btnAgregarProductos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAgregarProductos.Enabled = false;
            this.btnAgregarProductos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAgregarProductos.Image = ((System.Drawing.Image)(resources.GetObject("btnAgregarProductos.Image")));
            this.btnAgregarProductos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarProductos.Location = new System.Drawing.Point(270, 109);
            this.btnAgregarProductos.Name = "btnAgregarProductos";
            this.btnAgregarProductos.Size = new System.Drawing.Size(28, 26);
            this.btnAgregarProductos.TabIndex = 3;
            this.btnAgregarProductos.Text = " ";
            this.btnAgregarProductos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarProductos.UseVisualStyleBackColor = true;
            this.btnAgregarProductos.Click += new System.EventHandler(this.btnAgregarProductos_Click);
            // 
            // chkNominaActual
            // 
            this.chkNominaActual.AutoSize = true;
            this.chkNominaActual.Location = new System.Drawing.Point(790, 115);
            this.chkNominaActual.Name = "chkNominaActual";
            this.chkNominaActual.Size = new System.Drawing.Size(94, 17);
            this.chkNominaActual.TabIndex = 7;
            this.chkNominaActual.Text = "Nómina actual";
            this.chkNominaActual.UseVisualStyleBackColor = true;
            this.chkNominaActual.CheckedChanged += new System.EventHandler(this.chkNominaActual_CheckedChanged);
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtConsecutivo.Enabled = false;
            this.txtConsecutivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtConsecutivo.Location = new System.Drawing.Point(304, 111);
            this.txtConsecutivo.MaxLength = 10;
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.Size = new System.Drawing.Size(95, 24);
            this.txtConsecutivo.TabIndex = 170;
            this.txtConsecutivo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivo_KeyDown);
            this.txtConsecutivo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivo_KeyPress);
            this.txtConsecutivo.Leave += new System.EventHandler(this.txtConsecutivo_Leave);
            // 
            // lblConsecutivo
            // 
            this.lblConsecutivo.AutoSize = true;
            this.lblConsecutivo.BackColor = System.Drawing.Color.Transparent;
            this.lblConsecutivo.Location = new System.Drawing.Point(304, 95);
            this.lblConsecutivo.Name = "lblConsecutivo";
            this.lblConsecutivo.Size = new System.Drawing.Size(66, 13);
            this.lblConsecutivo.TabIndex = 171;
            this.lblConsecutivo.Text = "Consecutivo";
            // 
            // txtUsuarioCorte
            // 
            this.txtUsuarioCorte.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtUsuarioCorte.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtUsuarioCorte.Location = new System.Drawing.Point(1157, 160);
            this.txtUsuarioCorte.MaxLength = 10;
            this.txtUsuarioCorte.Name = "txtUsuarioCorte";
            this.txtUsuarioCorte.Size = new System.Drawing.Size(116, 24);
            this.txtUsuarioCorte.TabIndex = 180;
            this.txtUsuarioCorte.Visible = false;
            this.txtUsuarioCorte.Leave += new System.EventHandler(this.txtUsuarioCorte_Leave);
            // 
            // lblUsuarioCorte
            // 
            this.lblUsuarioCorte.AutoSize = true;
            this.lblUsuarioCorte.BackColor = System.Drawing.Color.Transparent;
            this.lblUsuarioCorte.Location = new System.Drawing.Point(1154, 144);
            this.lblUsuarioCorte.Name = "lblUsuarioCorte";
            this.lblUsuarioCorte.Size = new System.Drawing.Size(71, 13);
            this.lblUsuarioCorte.TabIndex = 179;
            this.lblUsuarioCorte.Text = "Usuario Corte";
            this.lblUsuarioCorte.Visible = false;
            // 
            // txtFolio
            // 
            this.txtFolio.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtFolio.Location = new System.Drawing.Point(1157, 67);
            this.txtFolio.MaxLength = 6;
            this.txtFolio.Name = "txtFolio";
            this.txtFolio.Size = new System.Drawing.Size(116, 24);
            this.txtFolio.TabIndex = 181;
            this.txtFolio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFolio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFolio_KeyDown);
            this.txtFolio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFolio_KeyPress);
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.BackColor = System.Drawing.Color.Transparent;
            this.lblFolio.Location = new System.Drawing.Point(1154, 51);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(29, 13);
            this.lblFolio.TabIndex = 182;
            this.lblFolio.Text = "Folio";
            // 
            // colIdConsumo
            // 
            this.colIdConsumo.DataPropertyName = "idConsumo";
            this.colIdConsumo.HeaderText = "idConsumo";
            this.colIdConsumo.Name = "colIdConsumo";
            this.colIdConsumo.ReadOnly = true;
            this.colIdConsumo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdConsumo.Visible = false;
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
            // colConsecutivo
            // 
            this.colConsecutivo.DataPropertyName = "consecutivo";
            this.colConsecutivo.HeaderText = "Folio";
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.ReadOnly = true;
            this.colConsecutivo.Width = 60;
            // 
            // colConcepto
            // 
            this.colConcepto.DataPropertyName = "conceptoStr";
            this.colConcepto.HeaderText = "Concepto";
            this.colConcepto.Name = "colConcepto";
            this.colConcepto.ReadOnly = true;
            this.colConcepto.Width = 150;
            // 
            // colFechaConsumo
            // 
            this.colFechaConsumo.DataPropertyName = "fechaConsumo";
            dataGridViewCellStyle3.Format = "d";
            this.colFechaConsumo.DefaultCellStyle = dataGridViewCellStyle3;
            this.colFechaConsumo.HeaderText = "F. Consumo";
            this.colFechaConsumo.Name = "colFechaConsumo";
            this.colFechaConsumo.ReadOnly = true;
            this.colFechaConsumo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaConsumo.Width = 110;
            // 
            // colFechaInicio
            // 
            this.colFechaInicio.DataPropertyName = "fechaInicio";
            dataGridViewCellStyle4.Format = "d";
            dataGridViewCellStyle4.NullValue = null;
            this.colFechaInicio.DefaultCellStyle = dataGridViewCellStyle4;
            this.colFechaInicio.HeaderText = "F. Inicio";
            this.colFechaInicio.Name = "colFechaInicio";
            this.colFechaInicio.ReadOnly = true;
            this.colFechaInicio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaInicio.Width = 80;
            // 
            // colFechaFin
            // 
            this.colFechaFin.DataPropertyName = "fechaFin";
            dataGridViewCellStyle5.Format = "d";
            this.colFechaFin.DefaultCellStyle = dataGridViewCellStyle5;
            this.colFechaFin.HeaderText = "F. Fin";
            this.colFechaFin.Name = "colFechaFin";
            this.colFechaFin.ReadOnly = true;
            this.colFechaFin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaFin.Width = 80;
            // 
            // colMonto
            // 
            this.colMonto.DataPropertyName = "monto";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "C";
            dataGridViewCellStyle6.NullValue = "0";
            this.colMonto.DefaultCellStyle = dataGridViewCellStyle6;
            this.colMonto.HeaderText = "Monto";
            this.colMonto.Name = "colMonto";
            this.colMonto.ReadOnly = true;
            this.colMonto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMonto.Width = 90;
            // 
            // colMontoDescuento
            // 
            this.colMontoDescuento.DataPropertyName = "montoDescuento";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "C";
            dataGridViewCellStyle7.NullValue = "0";
            this.colMontoDescuento.DefaultCellStyle = dataGridViewCellStyle7;
            this.colMontoDescuento.HeaderText = "Desc.";
            this.colMontoDescuento.Name = "colMontoDescuento";
            this.colMontoDescuento.ReadOnly = true;
            this.colMontoDescuento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMontoDescuento.Width = 90;
            // 
            // colMontoRestanto
            // 
            this.colMontoRestanto.DataPropertyName = "montoRestante";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "C";
            dataGridViewCellStyle8.NullValue = "0";
            this.colMontoRestanto.DefaultCellStyle = dataGridViewCellStyle8;
            this.colMontoRestanto.HeaderText = "Restante";
            this.colMontoRestanto.Name = "colMontoRestanto";
            this.colMontoRestanto.ReadOnly = true;
            this.colMontoRestanto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMontoRestanto.Width = 90;
            // 
            // colTipoDescuento
            // 
            this.colTipoDescuento.DataPropertyName = "tipoDescuento";
            this.colTipoDescuento.HeaderText = "Tipo";
            this.colTipoDescuento.Name = "colTipoDescuento";
            this.colTipoDescuento.ReadOnly = true;
            this.colTipoDescuento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTipoDescuento.Visible = false;
            this.colTipoDescuento.Width = 85;
            // 
            // colPeriodo
            // 
            this.colPeriodo.DataPropertyName = "periodoSemanas";
            this.colPeriodo.HeaderText = "Semanas";
            this.colPeriodo.Name = "colPeriodo";
            this.colPeriodo.ReadOnly = true;
            this.colPeriodo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPeriodo.Visible = false;
            this.colPeriodo.Width = 90;
            // 
            // colPeriodoActual
            // 
            this.colPeriodoActual.DataPropertyName = "periodoActual";
            this.colPeriodoActual.HeaderText = "P. Actual";
            this.colPeriodoActual.Name = "colPeriodoActual";
            this.colPeriodoActual.ReadOnly = true;
            this.colPeriodoActual.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPeriodoActual.Visible = false;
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
            this.colComentarios.Visible = false;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "estatus";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            this.colEstatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.colFechaModificacion.HeaderText = "F. Modificacion";
            this.colFechaModificacion.Name = "colFechaModificacion";
            this.colFechaModificacion.ReadOnly = true;
            this.colFechaModificacion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaModificacion.Visible = false;
            // 
            // colUsuarioModificacion
            // 
            this.colUsuarioModificacion.DataPropertyName = "usuarioModificacion";
            this.colUsuarioModificacion.HeaderText = "U. Modificación";
            this.colUsuarioModificacion.Name = "colUsuarioModificacion";
            this.colUsuarioModificacion.ReadOnly = true;
            this.colUsuarioModificacion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUsuarioModificacion.Visible = false;
            // 
            // colCodigoConcepto
            // 
            this.colCodigoConcepto.DataPropertyName = "codigoConcepto";
            this.colCodigoConcepto.HeaderText = "codigoConcepto";
            this.colCodigoConcepto.Name = "colCodigoConcepto";
            this.colCodigoConcepto.ReadOnly = true;
            this.colCodigoConcepto.Visible = false;
            // 
            // colIdEntidad
            // 
            this.colIdEntidad.DataPropertyName = "idEntidad";
            this.colIdEntidad.HeaderText = "idEntidad";
            this.colIdEntidad.Name = "colIdEntidad";
            this.colIdEntidad.ReadOnly = true;
            this.colIdEntidad.Visible = false;
            // 
            // colUsuarioCorte
            // 
            this.colUsuarioCorte.DataPropertyName = "usuarioCorte";
            this.colUsuarioCorte.HeaderText = "U. Corte";
            this.colUsuarioCorte.Name = "colUsuarioCorte";
            this.colUsuarioCorte.ReadOnly = true;
            this.colUsuarioCorte.Visible = false;
            // 
            // frmConsumosEmpleado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1279, 648);
            this.Controls.Add(this.txtFolio);
            this.Controls.Add(this.lblFolio);
            this.Controls.Add(this.txtUsuarioCorte);
            this.Controls.Add(this.lblUsuarioCorte);
            this.Controls.Add(this.txtConsecutivo);
            this.Controls.Add(this.lblConsecutivo);
            this.Controls.Add(this.chkNominaActual);
            this.Controls.Add(this.btnAgregarProductos);
            this.Controls.Add(this.cboConcepto);
            this.Controls.Add(this.lblConcepto);
            this.Controls.Add(this.cboEstatus);
            this.Controls.Add(this.lblEstatusPrestamo);
            this.Controls.Add(this.cboTipoDescuento);
            this.Controls.Add(this.lblTipoDescuento);
            this.Controls.Add(this.dtFechaConsumo);
            this.Controls.Add(this.lblFechaConsumo);
            this.Controls.Add(this.dtFechaFin);
            this.Controls.Add(this.lblFechaFin);
            this.Controls.Add(this.txtMontoDescuento);
            this.Controls.Add(this.lblMontoDescuento);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.txtAutoriza);
            this.Controls.Add(this.lblAutoriza);
            this.Controls.Add(this.txtMontoConsumo);
            this.Controls.Add(this.lblMontoConsumo);
            this.Controls.Add(this.txtComentarios);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.dtFechaInicio);
            this.Controls.Add(this.lblFechaInicio);
            this.Controls.Add(this.cboPeriodo);
            this.Controls.Add(this.lblPeriodo);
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
            this.Name = "frmConsumosEmpleado";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consumos de Empleados";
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
        private System.Windows.Forms.ComboBox cboPeriodo;
        private System.Windows.Forms.Label lblPeriodo;
        private System.Windows.Forms.DateTimePicker dtFechaInicio;
        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.TextBox txtComentarios;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.TextBox txtMontoConsumo;
        private System.Windows.Forms.Label lblMontoConsumo;
        private System.Windows.Forms.TextBox txtAutoriza;
        private System.Windows.Forms.Label lblAutoriza;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.TextBox txtMontoDescuento;
        private System.Windows.Forms.Label lblMontoDescuento;
        private System.Windows.Forms.DateTimePicker dtFechaFin;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.DateTimePicker dtFechaConsumo;
        private System.Windows.Forms.Label lblFechaConsumo;
        private System.Windows.Forms.ComboBox cboTipoDescuento;
        private System.Windows.Forms.Label lblTipoDescuento;
        private System.Windows.Forms.Panel panelColumnas;
        private System.Windows.Forms.CheckBox chkUsuarioCreacion;
        private System.Windows.Forms.CheckBox chkFechaCreacion;
        private System.Windows.Forms.CheckBox chkUsuarioModificacion;
        private System.Windows.Forms.CheckBox chkFechaModificacion;
        private System.Windows.Forms.CheckBox chkComentarios;
        private System.Windows.Forms.CheckBox chkPeriodoActual;
        private System.Windows.Forms.Button btnAprovarPrestamo;
        private System.Windows.Forms.Button btnCancelarPrestamo;
        private System.Windows.Forms.ComboBox cboEstatus;
        private System.Windows.Forms.Label lblEstatusPrestamo;
        private System.Windows.Forms.Button btnAmortizacion;
        private System.Windows.Forms.ComboBox cboConcepto;
        private System.Windows.Forms.Label lblConcepto;
        private System.Windows.Forms.Button btnAgregarProductos;
        private System.Windows.Forms.CheckBox chkNominaActual;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.CheckBox chkTipo;
        private System.Windows.Forms.CheckBox chkSemanas;
        private System.Windows.Forms.TextBox txtConsecutivo;
        private System.Windows.Forms.Label lblConsecutivo;
        private System.Windows.Forms.TextBox txtUsuarioCorte;
        private System.Windows.Forms.Label lblUsuarioCorte;
        private System.Windows.Forms.TextBox txtFolio;
        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdConsumo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmpleado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConcepto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaConsumo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaInicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaFin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMonto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoDescuento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoRestanto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipoDescuento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeriodo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeriodoActual;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAutoriza;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComentarios;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaModificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioModificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigoConcepto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdEntidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioCorte;
    }
}
