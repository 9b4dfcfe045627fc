namespace Presentation.Formularios
{
    partial class frmExtras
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExtras));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkFiltroFechaDiaExtra = new System.Windows.Forms.CheckBox();
            this.lblFin = new System.Windows.Forms.Label();
            this.dtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.lblInicio = new System.Windows.Forms.Label();
            this.dtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.txtEmpleado = new System.Windows.Forms.TextBox();
            this.lblEmpleado = new System.Windows.Forms.Label();
            this.txtCodigoInterno = new System.Windows.Forms.TextBox();
            this.btnSeleccionarEmpleado = new System.Windows.Forms.Button();
            this.dgvDiasExtra = new System.Windows.Forms.DataGridView();
            this.dtFechaExtra = new System.Windows.Forms.DateTimePicker();
            this.lblFechaDiaExtra = new System.Windows.Forms.Label();
            this.cboEstatus = new System.Windows.Forms.ComboBox();
            this.lblEstatusPrestamo = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtMonto = new System.Windows.Forms.TextBox();
            this.lblMonto = new System.Windows.Forms.Label();
            this.panelControles = new System.Windows.Forms.Panel();
            this.txtUsuarioCorte = new System.Windows.Forms.TextBox();
            this.lblUsuarioCorte = new System.Windows.Forms.Label();
            this.dtFechaNomina = new System.Windows.Forms.DateTimePicker();
            this.lblFechaNomina = new System.Windows.Forms.Label();
            this.colIdDiaExtra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.calComentarios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaDiaExtra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaNominaCobrar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCorte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelColumnas = new System.Windows.Forms.Panel();
            this.chkFechaCreacion = new System.Windows.Forms.CheckBox();
            this.layoutBotones.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiasExtra)).BeginInit();
            this.panelControles.SuspendLayout();
            this.panelColumnas.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnImprimir);
            this.layoutBotones.Controls.Add(this.panel4);
            this.layoutBotones.Controls.Add(this.btnRefrescar);
            this.layoutBotones.Controls.Add(this.btnExportar);
            this.layoutBotones.Controls.Add(this.panel2);
            this.layoutBotones.Controls.Add(this.panelColumnas);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1194, 45);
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
            this.btnNueva.Size = new System.Drawing.Size(41, 39);
            this.btnNueva.TabIndex = 136;
            this.btnNueva.TabStop = false;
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
            this.btnGuardar.Location = new System.Drawing.Point(50, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(41, 39);
            this.btnGuardar.TabIndex = 2;
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new System.Drawing.Point(97, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(40, 39);
            this.btnImprimir.TabIndex = 143;
            this.btnImprimir.TabStop = false;
            this.btnImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chkFiltroFechaDiaExtra);
            this.panel4.Controls.Add(this.lblFin);
            this.panel4.Controls.Add(this.dtFechaFin);
            this.panel4.Controls.Add(this.lblInicio);
            this.panel4.Controls.Add(this.dtFechaInicio);
            this.panel4.Location = new System.Drawing.Point(143, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(441, 39);
            this.panel4.TabIndex = 138;
            // 
            // chkFiltroFechaDiaExtra
            // 
            this.chkFiltroFechaDiaExtra.AutoSize = true;
            this.chkFiltroFechaDiaExtra.BackColor = System.Drawing.Color.Transparent;
            this.chkFiltroFechaDiaExtra.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkFiltroFechaDiaExtra.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFiltroFechaDiaExtra.Location = new System.Drawing.Point(310, 6);
            this.chkFiltroFechaDiaExtra.Name = "chkFiltroFechaDiaExtra";
            this.chkFiltroFechaDiaExtra.Size = new System.Drawing.Size(123, 26);
            this.chkFiltroFechaDiaExtra.TabIndex = 141;
            this.chkFiltroFechaDiaExtra.Text = "F. Día extra";
            this.chkFiltroFechaDiaExtra.UseVisualStyleBackColor = false;
            // 
            // lblFin
            // 
            this.lblFin.AutoSize = true;
            this.lblFin.BackColor = System.Drawing.Color.Transparent;
            this.lblFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFin.Location = new System.Drawing.Point(167, 10);
            this.lblFin.Name = "lblFin";
            this.lblFin.Size = new System.Drawing.Size(34, 20);
            this.lblFin.TabIndex = 127;
            this.lblFin.Text = "Fin";
            // 
            // dtFechaFin
            // 
            this.dtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaFin.Location = new System.Drawing.Point(207, 8);
            this.dtFechaFin.Name = "dtFechaFin";
            this.dtFechaFin.Size = new System.Drawing.Size(98, 24);
            this.dtFechaFin.TabIndex = 128;
            this.dtFechaFin.TabStop = false;
            // 
            // lblInicio
            // 
            this.lblInicio.AutoSize = true;
            this.lblInicio.BackColor = System.Drawing.Color.Transparent;
            this.lblInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInicio.Location = new System.Drawing.Point(6, 10);
            this.lblInicio.Name = "lblInicio";
            this.lblInicio.Size = new System.Drawing.Size(52, 20);
            this.lblInicio.TabIndex = 125;
            this.lblInicio.Text = "Inicio";
            // 
            // dtFechaInicio
            // 
            this.dtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaInicio.Location = new System.Drawing.Point(63, 8);
            this.dtFechaInicio.Name = "dtFechaInicio";
            this.dtFechaInicio.Size = new System.Drawing.Size(98, 24);
            this.dtFechaInicio.TabIndex = 126;
            this.dtFechaInicio.TabStop = false;
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(590, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 39);
            this.btnRefrescar.TabIndex = 137;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnExportar.Image = ((System.Drawing.Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new System.Drawing.Point(639, 3);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(41, 39);
            this.btnExportar.TabIndex = 139;
            this.btnExportar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblEstatus);
            this.panel2.Location = new System.Drawing.Point(686, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(402, 39);
            this.panel2.TabIndex = 135;
            // 
            // lblEstatus
            // 
            this.lblEstatus.BackColor = System.Drawing.Color.SeaGreen;
            this.lblEstatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEstatus.Font = new System.Drawing.Font("Arial Black", 11F, System.Drawing.FontStyle.Bold);
            this.lblEstatus.ForeColor = System.Drawing.Color.White;
            this.lblEstatus.Location = new System.Drawing.Point(0, 0);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(402, 39);
            this.lblEstatus.TabIndex = 173;
            this.lblEstatus.Text = "ESTATUS";
            this.lblEstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstatus.Visible = false;
            // 
            // txtEmpleado
            // 
            this.txtEmpleado.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtEmpleado.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtEmpleado.Location = new System.Drawing.Point(170, 66);
            this.txtEmpleado.MaxLength = 6;
            this.txtEmpleado.Name = "txtEmpleado";
            this.txtEmpleado.ReadOnly = true;
            this.txtEmpleado.Size = new System.Drawing.Size(1012, 24);
            this.txtEmpleado.TabIndex = 1;
            // 
            // lblEmpleado
            // 
            this.lblEmpleado.AutoSize = true;
            this.lblEmpleado.BackColor = System.Drawing.Color.Transparent;
            this.lblEmpleado.Location = new System.Drawing.Point(47, 50);
            this.lblEmpleado.Name = "lblEmpleado";
            this.lblEmpleado.Size = new System.Drawing.Size(54, 13);
            this.lblEmpleado.TabIndex = 139;
            this.lblEmpleado.Text = "Empleado";
            // 
            // txtCodigoInterno
            // 
            this.txtCodigoInterno.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCodigoInterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCodigoInterno.Location = new System.Drawing.Point(50, 66);
            this.txtCodigoInterno.MaxLength = 6;
            this.txtCodigoInterno.Name = "txtCodigoInterno";
            this.txtCodigoInterno.ReadOnly = true;
            this.txtCodigoInterno.Size = new System.Drawing.Size(120, 24);
            this.txtCodigoInterno.TabIndex = 0;
            // 
            // btnSeleccionarEmpleado
            // 
            this.btnSeleccionarEmpleado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeleccionarEmpleado.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSeleccionarEmpleado.Image = ((System.Drawing.Image)(resources.GetObject("btnSeleccionarEmpleado.Image")));
            this.btnSeleccionarEmpleado.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSeleccionarEmpleado.Location = new System.Drawing.Point(7, 51);
            this.btnSeleccionarEmpleado.Name = "btnSeleccionarEmpleado";
            this.btnSeleccionarEmpleado.Size = new System.Drawing.Size(37, 41);
            this.btnSeleccionarEmpleado.TabIndex = 136;
            this.btnSeleccionarEmpleado.TabStop = false;
            this.btnSeleccionarEmpleado.Text = " ";
            this.btnSeleccionarEmpleado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSeleccionarEmpleado.UseVisualStyleBackColor = true;
            this.btnSeleccionarEmpleado.Click += new System.EventHandler(this.btnSeleccionarEmpleado_Click);
            // 
            // dgvDiasExtra
            // 
            this.dgvDiasExtra.AllowUserToAddRows = false;
            this.dgvDiasExtra.AllowUserToDeleteRows = false;
            this.dgvDiasExtra.AllowUserToResizeColumns = false;
            this.dgvDiasExtra.AllowUserToResizeRows = false;
            this.dgvDiasExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDiasExtra.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvDiasExtra.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDiasExtra.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDiasExtra.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDiasExtra.ColumnHeadersHeight = 35;
            this.dgvDiasExtra.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDiasExtra.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdDiaExtra,
            this.colEmpleado,
            this.calComentarios,
            this.colFechaDiaExtra,
            this.colMonto,
            this.colEstatus,
            this.colFechaNominaCobrar,
            this.colFechaCreacion,
            this.colUsuarioCorte});
            this.dgvDiasExtra.EnableHeadersVisualStyles = false;
            this.dgvDiasExtra.Location = new System.Drawing.Point(7, 164);
            this.dgvDiasExtra.MultiSelect = false;
            this.dgvDiasExtra.Name = "dgvDiasExtra";
            this.dgvDiasExtra.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvDiasExtra.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvDiasExtra.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDiasExtra.RowTemplate.Height = 24;
            this.dgvDiasExtra.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDiasExtra.Size = new System.Drawing.Size(1178, 390);
            this.dgvDiasExtra.TabIndex = 140;
            this.dgvDiasExtra.TabStop = false;
            this.dgvDiasExtra.SelectionChanged += new System.EventHandler(this.dgvDiasExtra_SelectionChanged);
            this.dgvDiasExtra.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvDiasExtra_MouseDoubleClick);
            // 
            // dtFechaExtra
            // 
            this.dtFechaExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaExtra.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaExtra.Location = new System.Drawing.Point(13, 21);
            this.dtFechaExtra.Name = "dtFechaExtra";
            this.dtFechaExtra.Size = new System.Drawing.Size(94, 24);
            this.dtFechaExtra.TabIndex = 2;
            // 
            // lblFechaDiaExtra
            // 
            this.lblFechaDiaExtra.AutoSize = true;
            this.lblFechaDiaExtra.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaDiaExtra.Location = new System.Drawing.Point(12, 5);
            this.lblFechaDiaExtra.Name = "lblFechaDiaExtra";
            this.lblFechaDiaExtra.Size = new System.Drawing.Size(82, 13);
            this.lblFechaDiaExtra.TabIndex = 146;
            this.lblFechaDiaExtra.Text = "Fecha día extra";
            // 
            // cboEstatus
            // 
            this.cboEstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboEstatus.FormattingEnabled = true;
            this.cboEstatus.Location = new System.Drawing.Point(842, 21);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new System.Drawing.Size(116, 24);
            this.cboEstatus.TabIndex = 5;
            this.cboEstatus.SelectedValueChanged += new System.EventHandler(this.cboEstatus_SelectedValueChanged);
            // 
            // lblEstatusPrestamo
            // 
            this.lblEstatusPrestamo.AutoSize = true;
            this.lblEstatusPrestamo.BackColor = System.Drawing.Color.Transparent;
            this.lblEstatusPrestamo.Location = new System.Drawing.Point(839, 5);
            this.lblEstatusPrestamo.Name = "lblEstatusPrestamo";
            this.lblEstatusPrestamo.Size = new System.Drawing.Size(42, 13);
            this.lblEstatusPrestamo.TabIndex = 169;
            this.lblEstatusPrestamo.Text = "Estatus";
            // 
            // txtComentarios
            // 
            this.txtComentarios.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtComentarios.Location = new System.Drawing.Point(236, 21);
            this.txtComentarios.MaxLength = 150;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(600, 24);
            this.txtComentarios.TabIndex = 4;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.BackColor = System.Drawing.Color.Transparent;
            this.lblDescripcion.Location = new System.Drawing.Point(236, 5);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(65, 13);
            this.lblDescripcion.TabIndex = 171;
            this.lblDescripcion.Text = "Comentarios";
            // 
            // txtMonto
            // 
            this.txtMonto.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtMonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtMonto.Location = new System.Drawing.Point(114, 21);
            this.txtMonto.MaxLength = 10;
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Size = new System.Drawing.Size(116, 24);
            this.txtMonto.TabIndex = 3;
            this.txtMonto.Text = "0.00";
            this.txtMonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMonto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMonto_KeyPress);
            this.txtMonto.Leave += new System.EventHandler(this.txtMonto_Leave);
            // 
            // lblMonto
            // 
            this.lblMonto.AutoSize = true;
            this.lblMonto.BackColor = System.Drawing.Color.Transparent;
            this.lblMonto.Location = new System.Drawing.Point(114, 5);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Size = new System.Drawing.Size(37, 13);
            this.lblMonto.TabIndex = 173;
            this.lblMonto.Text = "Monto";
            // 
            // panelControles
            // 
            this.panelControles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelControles.Controls.Add(this.txtUsuarioCorte);
            this.panelControles.Controls.Add(this.lblUsuarioCorte);
            this.panelControles.Controls.Add(this.dtFechaNomina);
            this.panelControles.Controls.Add(this.lblFechaNomina);
            this.panelControles.Controls.Add(this.dtFechaExtra);
            this.panelControles.Controls.Add(this.txtMonto);
            this.panelControles.Controls.Add(this.lblFechaDiaExtra);
            this.panelControles.Controls.Add(this.lblMonto);
            this.panelControles.Controls.Add(this.lblEstatusPrestamo);
            this.panelControles.Controls.Add(this.txtComentarios);
            this.panelControles.Controls.Add(this.cboEstatus);
            this.panelControles.Controls.Add(this.lblDescripcion);
            this.panelControles.Location = new System.Drawing.Point(7, 99);
            this.panelControles.Name = "panelControles";
            this.panelControles.Size = new System.Drawing.Size(1178, 59);
            this.panelControles.TabIndex = 2;
            this.panelControles.TabStop = true;
            // 
            // txtUsuarioCorte
            // 
            this.txtUsuarioCorte.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtUsuarioCorte.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtUsuarioCorte.Location = new System.Drawing.Point(1065, 21);
            this.txtUsuarioCorte.MaxLength = 10;
            this.txtUsuarioCorte.Name = "txtUsuarioCorte";
            this.txtUsuarioCorte.Size = new System.Drawing.Size(105, 24);
            this.txtUsuarioCorte.TabIndex = 178;
            this.txtUsuarioCorte.Visible = false;
            this.txtUsuarioCorte.Leave += new System.EventHandler(this.txtUsuarioCorte_Leave);
            // 
            // lblUsuarioCorte
            // 
            this.lblUsuarioCorte.AutoSize = true;
            this.lblUsuarioCorte.BackColor = System.Drawing.Color.Transparent;
            this.lblUsuarioCorte.Location = new System.Drawing.Point(1062, 5);
            this.lblUsuarioCorte.Name = "lblUsuarioCorte";
            this.lblUsuarioCorte.Size = new System.Drawing.Size(71, 13);
            this.lblUsuarioCorte.TabIndex = 177;
            this.lblUsuarioCorte.Text = "Usuario Corte";
            this.lblUsuarioCorte.Visible = false;
            // 
            // dtFechaNomina
            // 
            this.dtFechaNomina.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaNomina.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaNomina.Location = new System.Drawing.Point(965, 21);
            this.dtFechaNomina.Name = "dtFechaNomina";
            this.dtFechaNomina.Size = new System.Drawing.Size(94, 24);
            this.dtFechaNomina.TabIndex = 6;
            this.dtFechaNomina.Visible = false;
            // 
            // lblFechaNomina
            // 
            this.lblFechaNomina.AutoSize = true;
            this.lblFechaNomina.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaNomina.Location = new System.Drawing.Point(964, 5);
            this.lblFechaNomina.Name = "lblFechaNomina";
            this.lblFechaNomina.Size = new System.Drawing.Size(74, 13);
            this.lblFechaNomina.TabIndex = 175;
            this.lblFechaNomina.Text = "Fecha nómina";
            this.lblFechaNomina.Visible = false;
            // 
            // colIdDiaExtra
            // 
            this.colIdDiaExtra.DataPropertyName = "idDiaExtra";
            this.colIdDiaExtra.HeaderText = "idDiaExtra";
            this.colIdDiaExtra.Name = "colIdDiaExtra";
            this.colIdDiaExtra.ReadOnly = true;
            this.colIdDiaExtra.Visible = false;
            // 
            // colEmpleado
            // 
            this.colEmpleado.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEmpleado.DataPropertyName = "empleadoStr";
            this.colEmpleado.HeaderText = "Empleado";
            this.colEmpleado.Name = "colEmpleado";
            this.colEmpleado.ReadOnly = true;
            // 
            // calComentarios
            // 
            this.calComentarios.DataPropertyName = "comentarios";
            this.calComentarios.HeaderText = "Comentarios";
            this.calComentarios.Name = "calComentarios";
            this.calComentarios.ReadOnly = true;
            this.calComentarios.Width = 200;
            // 
            // colFechaDiaExtra
            // 
            this.colFechaDiaExtra.DataPropertyName = "fechaDiaExtra";
            dataGridViewCellStyle3.Format = "d";
            this.colFechaDiaExtra.DefaultCellStyle = dataGridViewCellStyle3;
            this.colFechaDiaExtra.HeaderText = "Fecha";
            this.colFechaDiaExtra.Name = "colFechaDiaExtra";
            this.colFechaDiaExtra.ReadOnly = true;
            // 
            // colMonto
            // 
            this.colMonto.DataPropertyName = "monto";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "C";
            dataGridViewCellStyle4.NullValue = "0.00";
            this.colMonto.DefaultCellStyle = dataGridViewCellStyle4;
            this.colMonto.HeaderText = "Monto";
            this.colMonto.Name = "colMonto";
            this.colMonto.ReadOnly = true;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "estatus";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            // 
            // colFechaNominaCobrar
            // 
            this.colFechaNominaCobrar.DataPropertyName = "fechaNominaStr";
            this.colFechaNominaCobrar.HeaderText = "F. Nómina";
            this.colFechaNominaCobrar.Name = "colFechaNominaCobrar";
            this.colFechaNominaCobrar.ReadOnly = true;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "F. Creación";
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.Width = 150;
            // 
            // colUsuarioCorte
            // 
            this.colUsuarioCorte.DataPropertyName = "usuarioCorte";
            this.colUsuarioCorte.HeaderText = "U. Corte";
            this.colUsuarioCorte.Name = "colUsuarioCorte";
            this.colUsuarioCorte.ReadOnly = true;
            // 
            // panelColumnas
            // 
            this.panelColumnas.Controls.Add(this.chkFechaCreacion);
            this.panelColumnas.Location = new System.Drawing.Point(1094, 3);
            this.panelColumnas.Name = "panelColumnas";
            this.panelColumnas.Size = new System.Drawing.Size(96, 38);
            this.panelColumnas.TabIndex = 144;
            // 
            // chkFechaCreacion
            // 
            this.chkFechaCreacion.AutoSize = true;
            this.chkFechaCreacion.Checked = true;
            this.chkFechaCreacion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFechaCreacion.Location = new System.Drawing.Point(2, 11);
            this.chkFechaCreacion.Name = "chkFechaCreacion";
            this.chkFechaCreacion.Size = new System.Drawing.Size(80, 17);
            this.chkFechaCreacion.TabIndex = 0;
            this.chkFechaCreacion.TabStop = false;
            this.chkFechaCreacion.Text = "F. Creación";
            this.chkFechaCreacion.UseVisualStyleBackColor = true;
            this.chkFechaCreacion.CheckedChanged += new System.EventHandler(this.chkFechaCreacion_CheckedChanged);
            // 
            // frmExtras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1194, 564);
            this.Controls.Add(this.panelControles);
            this.Controls.Add(this.dgvDiasExtra);
            this.Controls.Add(this.txtEmpleado);
            this.Controls.Add(this.btnSeleccionarEmpleado);
            this.Controls.Add(this.lblEmpleado);
            this.Controls.Add(this.txtCodigoInterno);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmExtras";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registro de días extras";
            this.Load += new System.EventHandler(this.frmExtras_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmExtras_KeyDown);
            this.layoutBotones.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiasExtra)).EndInit();
            this.panelControles.ResumeLayout(false);
            this.panelControles.PerformLayout();
            this.panelColumnas.ResumeLayout(false);
            this.panelColumnas.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.TextBox txtEmpleado;
        private System.Windows.Forms.Button btnSeleccionarEmpleado;
        private System.Windows.Forms.Label lblEmpleado;
        private System.Windows.Forms.TextBox txtCodigoInterno;
        private System.Windows.Forms.DataGridView dgvDiasExtra;
        private System.Windows.Forms.DateTimePicker dtFechaExtra;
        private System.Windows.Forms.Label lblFechaDiaExtra;
        private System.Windows.Forms.ComboBox cboEstatus;
        private System.Windows.Forms.Label lblEstatusPrestamo;
        private System.Windows.Forms.TextBox txtComentarios;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.TextBox txtMonto;
        private System.Windows.Forms.Label lblMonto;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.Panel panelControles;
        private System.Windows.Forms.DateTimePicker dtFechaNomina;
        private System.Windows.Forms.Label lblFechaNomina;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblFin;
        private System.Windows.Forms.DateTimePicker dtFechaFin;
        private System.Windows.Forms.Label lblInicio;
        private System.Windows.Forms.DateTimePicker dtFechaInicio;
        private System.Windows.Forms.CheckBox chkFiltroFechaDiaExtra;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Label lblUsuarioCorte;
        private System.Windows.Forms.TextBox txtUsuarioCorte;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdDiaExtra;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmpleado;
        private System.Windows.Forms.DataGridViewTextBoxColumn calComentarios;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaDiaExtra;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMonto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaNominaCobrar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioCorte;
        private System.Windows.Forms.Panel panelColumnas;
        private System.Windows.Forms.CheckBox chkFechaCreacion;
    }
}
