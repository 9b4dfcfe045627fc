namespace Presentation.Formularios
{
    partial class frmRegistrarNomina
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegistrarNomina));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnProcesar = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.btnMigrarMovimientos = new System.Windows.Forms.Button();
            this.btnDescargarMovimientos = new System.Windows.Forms.Button();
            this.btnTerminar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.dgvNominas = new System.Windows.Forms.DataGridView();
            this.cboSucursal = new System.Windows.Forms.ComboBox();
            this.dtFechaBase = new System.Windows.Forms.DateTimePicker();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.lblFechaBase = new System.Windows.Forms.Label();
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.dtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.dtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.txtSemana = new System.Windows.Forms.TextBox();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.lblSemanaActual = new System.Windows.Forms.Label();
            this.lblSemanaSeleccionada = new System.Windows.Forms.Label();
            this.cboSemana = new System.Windows.Forms.ComboBox();
            this.colIdNomina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSemana = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcionConcepto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSucursal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdentificador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imgCargar = new System.Windows.Forms.PictureBox();
            this.layoutBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNominas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnProcesar);
            this.layoutBotones.Controls.Add(this.btnCerrar);
            this.layoutBotones.Controls.Add(this.btnMigrarMovimientos);
            this.layoutBotones.Controls.Add(this.btnDescargarMovimientos);
            this.layoutBotones.Controls.Add(this.btnTerminar);
            this.layoutBotones.Controls.Add(this.btnCancelar);
            this.layoutBotones.Controls.Add(this.btnRefrescar);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1084, 45);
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
            this.btnNueva.Size = new System.Drawing.Size(43, 39);
            this.btnNueva.TabIndex = 59;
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
            this.btnGuardar.Location = new System.Drawing.Point(52, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(116, 39);
            this.btnGuardar.TabIndex = 57;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnProcesar
            // 
            this.btnProcesar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProcesar.Enabled = false;
            this.btnProcesar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnProcesar.Image = ((System.Drawing.Image)(resources.GetObject("btnProcesar.Image")));
            this.btnProcesar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProcesar.Location = new System.Drawing.Point(174, 3);
            this.btnProcesar.Name = "btnProcesar";
            this.btnProcesar.Size = new System.Drawing.Size(121, 39);
            this.btnProcesar.TabIndex = 62;
            this.btnProcesar.Text = "&Procesar";
            this.btnProcesar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProcesar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProcesar.UseVisualStyleBackColor = true;
            this.btnProcesar.Click += new System.EventHandler(this.btnProcesar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCerrar.Enabled = false;
            this.btnCerrar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCerrar.Image = ((System.Drawing.Image)(resources.GetObject("btnCerrar.Image")));
            this.btnCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCerrar.Location = new System.Drawing.Point(301, 3);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(101, 39);
            this.btnCerrar.TabIndex = 63;
            this.btnCerrar.TabStop = false;
            this.btnCerrar.Text = "&Cerrar";
            this.btnCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCerrar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // btnMigrarMovimientos
            // 
            this.btnMigrarMovimientos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMigrarMovimientos.Enabled = false;
            this.btnMigrarMovimientos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnMigrarMovimientos.Image = ((System.Drawing.Image)(resources.GetObject("btnMigrarMovimientos.Image")));
            this.btnMigrarMovimientos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMigrarMovimientos.Location = new System.Drawing.Point(408, 3);
            this.btnMigrarMovimientos.Name = "btnMigrarMovimientos";
            this.btnMigrarMovimientos.Size = new System.Drawing.Size(100, 39);
            this.btnMigrarMovimientos.TabIndex = 64;
            this.btnMigrarMovimientos.TabStop = false;
            this.btnMigrarMovimientos.Text = "&Migrar";
            this.btnMigrarMovimientos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMigrarMovimientos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMigrarMovimientos.UseVisualStyleBackColor = true;
            this.btnMigrarMovimientos.Click += new System.EventHandler(this.btnMigrarMovimientos_Click);
            // 
            // btnDescargarMovimientos
            // 
            this.btnDescargarMovimientos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDescargarMovimientos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnDescargarMovimientos.Image = ((System.Drawing.Image)(resources.GetObject("btnDescargarMovimientos.Image")));
            this.btnDescargarMovimientos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDescargarMovimientos.Location = new System.Drawing.Point(514, 3);
            this.btnDescargarMovimientos.Name = "btnDescargarMovimientos";
            this.btnDescargarMovimientos.Size = new System.Drawing.Size(129, 39);
            this.btnDescargarMovimientos.TabIndex = 65;
            this.btnDescargarMovimientos.TabStop = false;
            this.btnDescargarMovimientos.Text = "&Descargar";
            this.btnDescargarMovimientos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDescargarMovimientos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDescargarMovimientos.UseVisualStyleBackColor = true;
            this.btnDescargarMovimientos.Click += new System.EventHandler(this.btnDescargarMovimientos_Click);
            // 
            // btnTerminar
            // 
            this.btnTerminar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTerminar.Enabled = false;
            this.btnTerminar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnTerminar.Image = ((System.Drawing.Image)(resources.GetObject("btnTerminar.Image")));
            this.btnTerminar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTerminar.Location = new System.Drawing.Point(649, 3);
            this.btnTerminar.Name = "btnTerminar";
            this.btnTerminar.Size = new System.Drawing.Size(120, 39);
            this.btnTerminar.TabIndex = 66;
            this.btnTerminar.TabStop = false;
            this.btnTerminar.Text = "&Terminar";
            this.btnTerminar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTerminar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTerminar.UseVisualStyleBackColor = true;
            this.btnTerminar.Click += new System.EventHandler(this.btnTerminar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.Enabled = false;
            this.btnCancelar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(775, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(120, 39);
            this.btnCancelar.TabIndex = 61;
            this.btnCancelar.TabStop = false;
            this.btnCancelar.Text = "Cancela&r";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(901, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 39);
            this.btnRefrescar.TabIndex = 60;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // dgvNominas
            // 
            this.dgvNominas.AllowUserToAddRows = false;
            this.dgvNominas.AllowUserToDeleteRows = false;
            this.dgvNominas.AllowUserToResizeColumns = false;
            this.dgvNominas.AllowUserToResizeRows = false;
            this.dgvNominas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvNominas.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvNominas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvNominas.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNominas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNominas.ColumnHeadersHeight = 35;
            this.dgvNominas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvNominas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdNomina,
            this.colSemana,
            this.colFechaInicio,
            this.colDescripcionConcepto,
            this.colSucursal,
            this.colEstatus,
            this.colUsuarioCreacion,
            this.colFechaCreacion,
            this.colUsuarioModificacion,
            this.colFechaModificacion,
            this.colFechaBase,
            this.colIdentificador});
            this.dgvNominas.EnableHeadersVisualStyles = false;
            this.dgvNominas.Location = new System.Drawing.Point(7, 98);
            this.dgvNominas.MultiSelect = false;
            this.dgvNominas.Name = "dgvNominas";
            this.dgvNominas.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvNominas.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvNominas.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvNominas.RowTemplate.Height = 24;
            this.dgvNominas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNominas.Size = new System.Drawing.Size(1065, 562);
            this.dgvNominas.TabIndex = 138;
            this.dgvNominas.TabStop = false;
            this.dgvNominas.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvNominas_CellMouseDoubleClick);
            // 
            // cboSucursal
            // 
            this.cboSucursal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSucursal.FormattingEnabled = true;
            this.cboSucursal.Location = new System.Drawing.Point(7, 68);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new System.Drawing.Size(194, 24);
            this.cboSucursal.TabIndex = 139;
            this.cboSucursal.SelectedValueChanged += new System.EventHandler(this.cboSucursal_SelectedValueChanged);
            // 
            // dtFechaBase
            // 
            this.dtFechaBase.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaBase.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaBase.Location = new System.Drawing.Point(207, 68);
            this.dtFechaBase.Name = "dtFechaBase";
            this.dtFechaBase.Size = new System.Drawing.Size(123, 24);
            this.dtFechaBase.TabIndex = 141;
            this.dtFechaBase.TabStop = false;
            this.dtFechaBase.ValueChanged += new System.EventHandler(this.dtFechaPeriodo_ValueChanged);
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.BackColor = System.Drawing.Color.Transparent;
            this.lblSucursal.Location = new System.Drawing.Point(4, 51);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(48, 13);
            this.lblSucursal.TabIndex = 145;
            this.lblSucursal.Text = "Sucursal";
            // 
            // lblFechaBase
            // 
            this.lblFechaBase.AutoSize = true;
            this.lblFechaBase.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaBase.Location = new System.Drawing.Point(204, 51);
            this.lblFechaBase.Name = "lblFechaBase";
            this.lblFechaBase.Size = new System.Drawing.Size(64, 13);
            this.lblFechaBase.TabIndex = 146;
            this.lblFechaBase.Text = "Fecha Base";
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaInicio.Location = new System.Drawing.Point(333, 51);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(65, 13);
            this.lblFechaInicio.TabIndex = 148;
            this.lblFechaInicio.Text = "Fecha Inicio";
            // 
            // dtFechaInicio
            // 
            this.dtFechaInicio.Enabled = false;
            this.dtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaInicio.Location = new System.Drawing.Point(336, 68);
            this.dtFechaInicio.Name = "dtFechaInicio";
            this.dtFechaInicio.Size = new System.Drawing.Size(123, 24);
            this.dtFechaInicio.TabIndex = 147;
            this.dtFechaInicio.TabStop = false;
            this.dtFechaInicio.ValueChanged += new System.EventHandler(this.dtFechaInicio_ValueChanged);
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaFin.Location = new System.Drawing.Point(462, 51);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(54, 13);
            this.lblFechaFin.TabIndex = 150;
            this.lblFechaFin.Text = "Fecha Fin";
            // 
            // dtFechaFin
            // 
            this.dtFechaFin.Enabled = false;
            this.dtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaFin.Location = new System.Drawing.Point(465, 68);
            this.dtFechaFin.Name = "dtFechaFin";
            this.dtFechaFin.Size = new System.Drawing.Size(123, 24);
            this.dtFechaFin.TabIndex = 149;
            this.dtFechaFin.TabStop = false;
            // 
            // txtSemana
            // 
            this.txtSemana.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtSemana.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtSemana.Location = new System.Drawing.Point(594, 68);
            this.txtSemana.MaxLength = 6;
            this.txtSemana.Name = "txtSemana";
            this.txtSemana.ReadOnly = true;
            this.txtSemana.Size = new System.Drawing.Size(162, 24);
            this.txtSemana.TabIndex = 151;
            // 
            // lblEstatus
            // 
            this.lblEstatus.BackColor = System.Drawing.Color.SeaGreen;
            this.lblEstatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblEstatus.Font = new System.Drawing.Font("Arial Black", 11F, System.Drawing.FontStyle.Bold);
            this.lblEstatus.ForeColor = System.Drawing.Color.White;
            this.lblEstatus.Location = new System.Drawing.Point(0, 670);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(1084, 30);
            this.lblEstatus.TabIndex = 152;
            this.lblEstatus.Text = "ESTATUS";
            this.lblEstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstatus.Visible = false;
            // 
            // lblSemanaActual
            // 
            this.lblSemanaActual.AutoSize = true;
            this.lblSemanaActual.BackColor = System.Drawing.Color.Transparent;
            this.lblSemanaActual.Location = new System.Drawing.Point(591, 51);
            this.lblSemanaActual.Name = "lblSemanaActual";
            this.lblSemanaActual.Size = new System.Drawing.Size(79, 13);
            this.lblSemanaActual.TabIndex = 153;
            this.lblSemanaActual.Text = "Semana Actual";
            // 
            // lblSemanaSeleccionada
            // 
            this.lblSemanaSeleccionada.AutoSize = true;
            this.lblSemanaSeleccionada.BackColor = System.Drawing.Color.Transparent;
            this.lblSemanaSeleccionada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSemanaSeleccionada.Location = new System.Drawing.Point(887, 51);
            this.lblSemanaSeleccionada.Name = "lblSemanaSeleccionada";
            this.lblSemanaSeleccionada.Size = new System.Drawing.Size(112, 13);
            this.lblSemanaSeleccionada.TabIndex = 155;
            this.lblSemanaSeleccionada.Text = "Semana seleccionada";
            // 
            // cboSemana
            // 
            this.cboSemana.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSemana.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.cboSemana.FormattingEnabled = true;
            this.cboSemana.Location = new System.Drawing.Point(890, 68);
            this.cboSemana.Name = "cboSemana";
            this.cboSemana.Size = new System.Drawing.Size(182, 26);
            this.cboSemana.TabIndex = 154;
            this.cboSemana.SelectedValueChanged += new System.EventHandler(this.cboSemana_SelectedValueChanged);
            // 
            // colIdNomina
            // 
            this.colIdNomina.DataPropertyName = "idNomina";
            this.colIdNomina.HeaderText = "idNomina";
            this.colIdNomina.Name = "colIdNomina";
            this.colIdNomina.ReadOnly = true;
            this.colIdNomina.Visible = false;
            // 
            // colSemana
            // 
            this.colSemana.DataPropertyName = "semana";
            this.colSemana.HeaderText = "Semana";
            this.colSemana.Name = "colSemana";
            this.colSemana.ReadOnly = true;
            // 
            // colFechaInicio
            // 
            this.colFechaInicio.DataPropertyName = "fechaInicio";
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = null;
            this.colFechaInicio.DefaultCellStyle = dataGridViewCellStyle3;
            this.colFechaInicio.HeaderText = "Fecha Inicio";
            this.colFechaInicio.Name = "colFechaInicio";
            this.colFechaInicio.ReadOnly = true;
            this.colFechaInicio.Width = 110;
            // 
            // colDescripcionConcepto
            // 
            this.colDescripcionConcepto.DataPropertyName = "fechaFin";
            dataGridViewCellStyle4.Format = "d";
            this.colDescripcionConcepto.DefaultCellStyle = dataGridViewCellStyle4;
            this.colDescripcionConcepto.HeaderText = "Fecha Fin";
            this.colDescripcionConcepto.Name = "colDescripcionConcepto";
            this.colDescripcionConcepto.ReadOnly = true;
            this.colDescripcionConcepto.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDescripcionConcepto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDescripcionConcepto.Width = 110;
            // 
            // colSucursal
            // 
            this.colSucursal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSucursal.DataPropertyName = "sucursalStr";
            this.colSucursal.HeaderText = "Sucursal";
            this.colSucursal.Name = "colSucursal";
            this.colSucursal.ReadOnly = true;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "estatus";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            // 
            // colUsuarioCreacion
            // 
            this.colUsuarioCreacion.DataPropertyName = "usuarioCreacion";
            this.colUsuarioCreacion.HeaderText = "U. Creación";
            this.colUsuarioCreacion.Name = "colUsuarioCreacion";
            this.colUsuarioCreacion.ReadOnly = true;
            this.colUsuarioCreacion.Width = 110;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "Fecha Creacion";
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.Width = 145;
            // 
            // colUsuarioModificacion
            // 
            this.colUsuarioModificacion.DataPropertyName = "usuarioModificacion";
            this.colUsuarioModificacion.HeaderText = "U. Estatus";
            this.colUsuarioModificacion.Name = "colUsuarioModificacion";
            this.colUsuarioModificacion.ReadOnly = true;
            this.colUsuarioModificacion.Width = 110;
            // 
            // colFechaModificacion
            // 
            this.colFechaModificacion.DataPropertyName = "fechaModificacion";
            this.colFechaModificacion.HeaderText = "F. Modificacion";
            this.colFechaModificacion.Name = "colFechaModificacion";
            this.colFechaModificacion.ReadOnly = true;
            this.colFechaModificacion.Width = 145;
            // 
            // colFechaBase
            // 
            this.colFechaBase.DataPropertyName = "fechaBase";
            this.colFechaBase.HeaderText = "Fecha Base";
            this.colFechaBase.Name = "colFechaBase";
            this.colFechaBase.ReadOnly = true;
            this.colFechaBase.Visible = false;
            this.colFechaBase.Width = 110;
            // 
            // colIdentificador
            // 
            this.colIdentificador.DataPropertyName = "identificador";
            this.colIdentificador.HeaderText = "Identificador";
            this.colIdentificador.Name = "colIdentificador";
            this.colIdentificador.ReadOnly = true;
            this.colIdentificador.Visible = false;
            // 
            // imgCargar
            // 
            this.imgCargar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.imgCargar.Image = ((System.Drawing.Image)(resources.GetObject("imgCargar.Image")));
            this.imgCargar.Location = new System.Drawing.Point(0, 640);
            this.imgCargar.Name = "imgCargar";
            this.imgCargar.Size = new System.Drawing.Size(1084, 30);
            this.imgCargar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgCargar.TabIndex = 156;
            this.imgCargar.TabStop = false;
            this.imgCargar.Visible = false;
            // 
            // frmRegistrarNomina
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 700);
            this.Controls.Add(this.imgCargar);
            this.Controls.Add(this.lblSemanaSeleccionada);
            this.Controls.Add(this.cboSemana);
            this.Controls.Add(this.lblSemanaActual);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.txtSemana);
            this.Controls.Add(this.lblFechaFin);
            this.Controls.Add(this.dtFechaFin);
            this.Controls.Add(this.lblFechaInicio);
            this.Controls.Add(this.dtFechaInicio);
            this.Controls.Add(this.lblFechaBase);
            this.Controls.Add(this.lblSucursal);
            this.Controls.Add(this.dtFechaBase);
            this.Controls.Add(this.cboSucursal);
            this.Controls.Add(this.dgvNominas);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmRegistrarNomina";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Administración de Periodos de Nómina";
            this.Load += new System.EventHandler(this.frmCalcularNomina_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRegistrarNomina_KeyDown);
            this.layoutBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNominas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.DataGridView dgvNominas;
        private System.Windows.Forms.ComboBox cboSucursal;
        private System.Windows.Forms.DateTimePicker dtFechaBase;
        private System.Windows.Forms.Label lblSucursal;
        private System.Windows.Forms.Label lblFechaBase;
        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.DateTimePicker dtFechaInicio;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.DateTimePicker dtFechaFin;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnProcesar;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.TextBox txtSemana;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.Button btnMigrarMovimientos;
        private System.Windows.Forms.Button btnDescargarMovimientos;
        private System.Windows.Forms.Button btnTerminar;
        private System.Windows.Forms.Label lblSemanaActual;
        private System.Windows.Forms.Label lblSemanaSeleccionada;
        private System.Windows.Forms.ComboBox cboSemana;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdNomina;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSemana;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaInicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcionConcepto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSucursal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioModificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaModificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaBase;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdentificador;
        private System.Windows.Forms.PictureBox imgCargar;
    }
}
