namespace Presentation.Formularios
{
    partial class frmReporteMovimientos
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReporteMovimientos));
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.txtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.lblMotivo = new System.Windows.Forms.Label();
            this.cboMotivo = new System.Windows.Forms.ComboBox();
            this.lblTipo = new System.Windows.Forms.Label();
            this.cboTipo = new System.Windows.Forms.ComboBox();
            this.dgvMovimientos = new System.Windows.Forms.DataGridView();
            this.txtProducto = new System.Windows.Forms.TextBox();
            this.lblCodigoInterno = new System.Windows.Forms.Label();
            this.txtCodigoInterno = new System.Windows.Forms.TextBox();
            this.lblProductoReferenciado = new System.Windows.Forms.Label();
            this.txtProductoRefrenciado = new System.Windows.Forms.TextBox();
            this.chkKardex = new System.Windows.Forms.CheckBox();
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnConsultar = new System.Windows.Forms.Button();
            this.btnGrafica = new System.Windows.Forms.Button();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelColumnas = new System.Windows.Forms.Panel();
            this.chkUsuario = new System.Windows.Forms.CheckBox();
            this.chkConsecutivo = new System.Windows.Forms.CheckBox();
            this.chkTipo = new System.Windows.Forms.CheckBox();
            this.chkFechaSolicitud = new System.Windows.Forms.CheckBox();
            this.btnMovimientoContrario = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMovimientos)).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelColumnas.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.CustomFormat = "dd/MM/yyyy";
            this.txtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaInicio.Location = new System.Drawing.Point(501, 6);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(115, 27);
            this.txtFechaInicio.TabIndex = 2;
            this.txtFechaInicio.ValueChanged += new System.EventHandler(this.txtFechaInicio_ValueChanged);
            this.txtFechaInicio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFechaInicio_KeyDown);
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaInicio.Location = new System.Drawing.Point(442, 9);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(57, 20);
            this.lblFechaInicio.TabIndex = 57;
            this.lblFechaInicio.Text = "Inicio:";
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.CustomFormat = "dd/MM/yyyy";
            this.txtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaFin.Location = new System.Drawing.Point(664, 6);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new System.Drawing.Size(115, 27);
            this.txtFechaFin.TabIndex = 3;
            this.txtFechaFin.ValueChanged += new System.EventHandler(this.txtFechaFin_ValueChanged);
            this.txtFechaFin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFechaFin_KeyDown);
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaFin.Location = new System.Drawing.Point(619, 9);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(39, 20);
            this.lblFechaFin.TabIndex = 58;
            this.lblFechaFin.Text = "Fin:";
            // 
            // lblMotivo
            // 
            this.lblMotivo.AutoSize = true;
            this.lblMotivo.BackColor = System.Drawing.Color.Transparent;
            this.lblMotivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMotivo.Location = new System.Drawing.Point(153, 9);
            this.lblMotivo.Name = "lblMotivo";
            this.lblMotivo.Size = new System.Drawing.Size(61, 20);
            this.lblMotivo.TabIndex = 56;
            this.lblMotivo.Text = "Motivo";
            // 
            // cboMotivo
            // 
            this.cboMotivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMotivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMotivo.FormattingEnabled = true;
            this.cboMotivo.Items.AddRange(new object[] {
            "TODAS",
            "TICKETS",
            "REMISIONES"});
            this.cboMotivo.Location = new System.Drawing.Point(220, 6);
            this.cboMotivo.Name = "cboMotivo";
            this.cboMotivo.Size = new System.Drawing.Size(218, 28);
            this.cboMotivo.TabIndex = 1;
            this.cboMotivo.SelectedIndexChanged += new System.EventHandler(this.cboVentas_SelectedIndexChanged);
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.BackColor = System.Drawing.Color.Transparent;
            this.lblTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipo.Location = new System.Drawing.Point(5, 9);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(43, 20);
            this.lblTipo.TabIndex = 54;
            this.lblTipo.Text = "Tipo";
            // 
            // cboTipo
            // 
            this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTipo.FormattingEnabled = true;
            this.cboTipo.Items.AddRange(new object[] {
            "ENTRADA",
            "SALIDA"});
            this.cboTipo.Location = new System.Drawing.Point(54, 6);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new System.Drawing.Size(96, 28);
            this.cboTipo.TabIndex = 0;
            this.cboTipo.SelectedIndexChanged += new System.EventHandler(this.cboTipo_SelectedIndexChanged);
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
            this.dgvMovimientos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMovimientos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMovimientos.ColumnHeadersHeight = 35;
            this.dgvMovimientos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMovimientos.EnableHeadersVisualStyles = false;
            this.dgvMovimientos.Location = new System.Drawing.Point(9, 90);
            this.dgvMovimientos.Name = "dgvMovimientos";
            this.dgvMovimientos.ReadOnly = true;
            this.dgvMovimientos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvMovimientos.RowHeadersVisible = false;
            this.dgvMovimientos.RowHeadersWidth = 51;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvMovimientos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMovimientos.RowTemplate.Height = 24;
            this.dgvMovimientos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMovimientos.Size = new System.Drawing.Size(1358, 585);
            this.dgvMovimientos.TabIndex = 63;
            this.dgvMovimientos.TabStop = false;
            // 
            // txtProducto
            // 
            this.txtProducto.BackColor = System.Drawing.SystemColors.Control;
            this.txtProducto.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtProducto.Location = new System.Drawing.Point(155, 5);
            this.txtProducto.MaxLength = 80;
            this.txtProducto.Name = "txtProducto";
            this.txtProducto.ReadOnly = true;
            this.txtProducto.Size = new System.Drawing.Size(467, 23);
            this.txtProducto.TabIndex = 72;
            this.txtProducto.TabStop = false;
            // 
            // lblCodigoInterno
            // 
            this.lblCodigoInterno.AutoSize = true;
            this.lblCodigoInterno.BackColor = System.Drawing.Color.Transparent;
            this.lblCodigoInterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblCodigoInterno.Location = new System.Drawing.Point(5, 8);
            this.lblCodigoInterno.Name = "lblCodigoInterno";
            this.lblCodigoInterno.Size = new System.Drawing.Size(58, 17);
            this.lblCodigoInterno.TabIndex = 75;
            this.lblCodigoInterno.Tag = "0";
            this.lblCodigoInterno.Text = "Código";
            // 
            // txtCodigoInterno
            // 
            this.txtCodigoInterno.BackColor = System.Drawing.SystemColors.Control;
            this.txtCodigoInterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtCodigoInterno.Location = new System.Drawing.Point(64, 5);
            this.txtCodigoInterno.MaxLength = 80;
            this.txtCodigoInterno.Name = "txtCodigoInterno";
            this.txtCodigoInterno.Size = new System.Drawing.Size(86, 23);
            this.txtCodigoInterno.TabIndex = 5;
            this.txtCodigoInterno.Tag = "0";
            this.txtCodigoInterno.TextChanged += new System.EventHandler(this.txtCodigoInterno_TextChanged);
            this.txtCodigoInterno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoInterno_KeyDown);
            // 
            // lblProductoReferenciado
            // 
            this.lblProductoReferenciado.AutoSize = true;
            this.lblProductoReferenciado.BackColor = System.Drawing.Color.Transparent;
            this.lblProductoReferenciado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblProductoReferenciado.Location = new System.Drawing.Point(626, 8);
            this.lblProductoReferenciado.Name = "lblProductoReferenciado";
            this.lblProductoReferenciado.Size = new System.Drawing.Size(38, 17);
            this.lblProductoReferenciado.TabIndex = 77;
            this.lblProductoReferenciado.Tag = "0";
            this.lblProductoReferenciado.Text = "Ref.";
            // 
            // txtProductoRefrenciado
            // 
            this.txtProductoRefrenciado.BackColor = System.Drawing.SystemColors.Control;
            this.txtProductoRefrenciado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtProductoRefrenciado.Location = new System.Drawing.Point(664, 5);
            this.txtProductoRefrenciado.MaxLength = 80;
            this.txtProductoRefrenciado.Name = "txtProductoRefrenciado";
            this.txtProductoRefrenciado.ReadOnly = true;
            this.txtProductoRefrenciado.Size = new System.Drawing.Size(423, 23);
            this.txtProductoRefrenciado.TabIndex = 76;
            this.txtProductoRefrenciado.TabStop = false;
            this.txtProductoRefrenciado.Tag = "0";
            // 
            // chkKardex
            // 
            this.chkKardex.AutoSize = true;
            this.chkKardex.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKardex.Location = new System.Drawing.Point(4, 6);
            this.chkKardex.Name = "chkKardex";
            this.chkKardex.Size = new System.Drawing.Size(95, 28);
            this.chkKardex.TabIndex = 4;
            this.chkKardex.Text = "Kardex";
            this.chkKardex.UseVisualStyleBackColor = true;
            this.chkKardex.CheckedChanged += new System.EventHandler(this.chkKardex_CheckedChanged);
            // 
            // btnExportar
            // 
            this.btnExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnExportar.Image = ((System.Drawing.Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new System.Drawing.Point(998, 3);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(41, 39);
            this.btnExportar.TabIndex = 8;
            this.btnExportar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnConsultar
            // 
            this.btnConsultar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConsultar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnConsultar.Image = ((System.Drawing.Image)(resources.GetObject("btnConsultar.Image")));
            this.btnConsultar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultar.Location = new System.Drawing.Point(904, 3);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(41, 39);
            this.btnConsultar.TabIndex = 6;
            this.btnConsultar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultar.UseVisualStyleBackColor = true;
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            // 
            // btnGrafica
            // 
            this.btnGrafica.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGrafica.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGrafica.Image = ((System.Drawing.Image)(resources.GetObject("btnGrafica.Image")));
            this.btnGrafica.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGrafica.Location = new System.Drawing.Point(951, 3);
            this.btnGrafica.Name = "btnGrafica";
            this.btnGrafica.Size = new System.Drawing.Size(41, 39);
            this.btnGrafica.TabIndex = 7;
            this.btnGrafica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGrafica.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGrafica.UseVisualStyleBackColor = true;
            this.btnGrafica.Click += new System.EventHandler(this.btnGrafica_Click);
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panel3);
            this.layoutBotones.Controls.Add(this.panel4);
            this.layoutBotones.Controls.Add(this.btnConsultar);
            this.layoutBotones.Controls.Add(this.btnGrafica);
            this.layoutBotones.Controls.Add(this.btnExportar);
            this.layoutBotones.Controls.Add(this.btnMovimientoContrario);
            this.layoutBotones.Controls.Add(this.panel1);
            this.layoutBotones.Controls.Add(this.panelColumnas);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1379, 87);
            this.layoutBotones.TabIndex = 78;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblTipo);
            this.panel3.Controls.Add(this.cboTipo);
            this.panel3.Controls.Add(this.lblMotivo);
            this.panel3.Controls.Add(this.cboMotivo);
            this.panel3.Controls.Add(this.lblFechaInicio);
            this.panel3.Controls.Add(this.txtFechaInicio);
            this.panel3.Controls.Add(this.lblFechaFin);
            this.panel3.Controls.Add(this.txtFechaFin);
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(785, 39);
            this.panel3.TabIndex = 77;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chkKardex);
            this.panel4.Location = new System.Drawing.Point(794, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(104, 39);
            this.panel4.TabIndex = 79;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCodigoInterno);
            this.panel1.Controls.Add(this.txtProductoRefrenciado);
            this.panel1.Controls.Add(this.lblProductoReferenciado);
            this.panel1.Controls.Add(this.txtCodigoInterno);
            this.panel1.Controls.Add(this.txtProducto);
            this.panel1.Location = new System.Drawing.Point(3, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1129, 38);
            this.panel1.TabIndex = 80;
            // 
            // panelColumnas
            // 
            this.panelColumnas.Controls.Add(this.chkUsuario);
            this.panelColumnas.Controls.Add(this.chkConsecutivo);
            this.panelColumnas.Controls.Add(this.chkTipo);
            this.panelColumnas.Controls.Add(this.chkFechaSolicitud);
            this.panelColumnas.Location = new System.Drawing.Point(1138, 48);
            this.panelColumnas.Name = "panelColumnas";
            this.panelColumnas.Size = new System.Drawing.Size(206, 38);
            this.panelColumnas.TabIndex = 79;
            // 
            // chkUsuario
            // 
            this.chkUsuario.AutoSize = true;
            this.chkUsuario.Checked = true;
            this.chkUsuario.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUsuario.Location = new System.Drawing.Point(88, 2);
            this.chkUsuario.Name = "chkUsuario";
            this.chkUsuario.Size = new System.Drawing.Size(62, 17);
            this.chkUsuario.TabIndex = 4;
            this.chkUsuario.Text = "Usuario";
            this.chkUsuario.UseVisualStyleBackColor = true;
            this.chkUsuario.CheckedChanged += new System.EventHandler(this.chkUsuario_CheckedChanged);
            // 
            // chkConsecutivo
            // 
            this.chkConsecutivo.AutoSize = true;
            this.chkConsecutivo.Checked = true;
            this.chkConsecutivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkConsecutivo.Location = new System.Drawing.Point(88, 20);
            this.chkConsecutivo.Name = "chkConsecutivo";
            this.chkConsecutivo.Size = new System.Drawing.Size(85, 17);
            this.chkConsecutivo.TabIndex = 2;
            this.chkConsecutivo.Text = "Consecutivo";
            this.chkConsecutivo.UseVisualStyleBackColor = true;
            this.chkConsecutivo.CheckedChanged += new System.EventHandler(this.chkConsecutivo_CheckedChanged);
            // 
            // chkTipo
            // 
            this.chkTipo.AutoSize = true;
            this.chkTipo.Checked = true;
            this.chkTipo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTipo.Location = new System.Drawing.Point(2, 20);
            this.chkTipo.Name = "chkTipo";
            this.chkTipo.Size = new System.Drawing.Size(47, 17);
            this.chkTipo.TabIndex = 1;
            this.chkTipo.Text = "Tipo";
            this.chkTipo.UseVisualStyleBackColor = true;
            this.chkTipo.CheckedChanged += new System.EventHandler(this.chkTipo_CheckedChanged);
            // 
            // chkFechaSolicitud
            // 
            this.chkFechaSolicitud.AutoSize = true;
            this.chkFechaSolicitud.Checked = true;
            this.chkFechaSolicitud.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFechaSolicitud.Location = new System.Drawing.Point(2, 2);
            this.chkFechaSolicitud.Name = "chkFechaSolicitud";
            this.chkFechaSolicitud.Size = new System.Drawing.Size(78, 17);
            this.chkFechaSolicitud.TabIndex = 0;
            this.chkFechaSolicitud.Text = "F. Solicitud";
            this.chkFechaSolicitud.UseVisualStyleBackColor = true;
            this.chkFechaSolicitud.CheckedChanged += new System.EventHandler(this.chkFechaSolicitud_CheckedChanged);
            // 
            // btnMovimientoContrario
            // 
            this.btnMovimientoContrario.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMovimientoContrario.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnMovimientoContrario.Image = ((System.Drawing.Image)(resources.GetObject("btnMovimientoContrario.Image")));
            this.btnMovimientoContrario.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMovimientoContrario.Location = new System.Drawing.Point(1045, 3);
            this.btnMovimientoContrario.Name = "btnMovimientoContrario";
            this.btnMovimientoContrario.Size = new System.Drawing.Size(41, 39);
            this.btnMovimientoContrario.TabIndex = 81;
            this.btnMovimientoContrario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMovimientoContrario.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMovimientoContrario.UseVisualStyleBackColor = true;
            this.btnMovimientoContrario.Click += new System.EventHandler(this.btnMovimientoContrario_Click);
            // 
            // frmReporteMovimientos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1379, 687);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.dgvMovimientos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmReporteMovimientos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte de Movimientos de Almacen";
            this.Load += new System.EventHandler(this.frmReporteMovimientos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReporteMovimientos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMovimientos)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelColumnas.ResumeLayout(false);
            this.panelColumnas.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Button btnConsultar;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.DateTimePicker txtFechaFin;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.Label lblMotivo;
        private System.Windows.Forms.ComboBox cboMotivo;
        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.ComboBox cboTipo;
        private System.Windows.Forms.DataGridView dgvMovimientos;
        private System.Windows.Forms.TextBox txtProducto;
        private System.Windows.Forms.Label lblCodigoInterno;
        private System.Windows.Forms.TextBox txtCodigoInterno;
        private System.Windows.Forms.Label lblProductoReferenciado;
        private System.Windows.Forms.TextBox txtProductoRefrenciado;
        private System.Windows.Forms.CheckBox chkKardex;
        private System.Windows.Forms.Button btnGrafica;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelColumnas;
        private System.Windows.Forms.CheckBox chkUsuario;
        private System.Windows.Forms.CheckBox chkConsecutivo;
        private System.Windows.Forms.CheckBox chkTipo;
        private System.Windows.Forms.CheckBox chkFechaSolicitud;
        private System.Windows.Forms.Button btnMovimientoContrario;
    }
}
