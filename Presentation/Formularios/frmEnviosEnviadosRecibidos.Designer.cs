namespace Presentation.Formularios
{
    partial class frmEnviosEnviadosRecibidos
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEnviosEnviadosRecibidos));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblNumeroRegistros = new System.Windows.Forms.Label();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.txtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.radEnviadas = new System.Windows.Forms.RadioButton();
            this.radRecibidas = new System.Windows.Forms.RadioButton();
            this.dgvEnvios = new System.Windows.Forms.DataGridView();
            this.dgvRecibidas = new System.Windows.Forms.DataGridView();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.timerPedidos = new System.Windows.Forms.Timer(this.components);
            this.imgCargar = new System.Windows.Forms.PictureBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComentarios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTiposCadena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colViaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdEnvio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSucursalDestino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComentario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipoCadena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdRemision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModoEnvio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacionEnvios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumeroViaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEnvios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecibidas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Controls.Add(this.btnImprimir);
            this.flowLayoutPanel1.Controls.Add(this.btnRefrescar);
            this.flowLayoutPanel1.Controls.Add(this.txtFechaFin);
            this.flowLayoutPanel1.Controls.Add(this.txtFechaInicio);
            this.flowLayoutPanel1.Controls.Add(this.radEnviadas);
            this.flowLayoutPanel1.Controls.Add(this.radRecibidas);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1076, 44);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblNumeroRegistros);
            this.panel3.Location = new System.Drawing.Point(955, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(118, 38);
            this.panel3.TabIndex = 77;
            // 
            // lblNumeroRegistros
            // 
            this.lblNumeroRegistros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNumeroRegistros.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroRegistros.Location = new System.Drawing.Point(0, 0);
            this.lblNumeroRegistros.Name = "lblNumeroRegistros";
            this.lblNumeroRegistros.Size = new System.Drawing.Size(118, 38);
            this.lblNumeroRegistros.TabIndex = 2;
            this.lblNumeroRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprimir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            this.btnImprimir.Location = new System.Drawing.Point(906, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(43, 35);
            this.btnImprimir.TabIndex = 5;
            this.btnImprimir.TabStop = false;
            this.btnImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(857, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 35);
            this.btnRefrescar.TabIndex = 4;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaFin.Location = new System.Drawing.Point(691, 3);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new System.Drawing.Size(160, 35);
            this.txtFechaFin.TabIndex = 3;
            this.txtFechaFin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFechaFin_KeyDown);
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaInicio.Location = new System.Drawing.Point(525, 3);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(160, 35);
            this.txtFechaInicio.TabIndex = 2;
            this.txtFechaInicio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFechaInicio_KeyDown);
            // 
            // radEnviadas
            // 
            this.radEnviadas.AutoSize = true;
            this.radEnviadas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radEnviadas.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radEnviadas.Location = new System.Drawing.Point(392, 3);
            this.radEnviadas.Name = "radEnviadas";
            this.radEnviadas.Size = new System.Drawing.Size(127, 38);
            this.radEnviadas.TabIndex = 1;
            this.radEnviadas.Text = "Enviadas";
            this.radEnviadas.UseVisualStyleBackColor = true;
            // 
            // radRecibidas
            // 
            this.radRecibidas.AutoSize = true;
            this.radRecibidas.Checked = true;
            this.radRecibidas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radRecibidas.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radRecibidas.Location = new System.Drawing.Point(252, 3);
            this.radRecibidas.Name = "radRecibidas";
            this.radRecibidas.Size = new System.Drawing.Size(134, 38);
            this.radRecibidas.TabIndex = 0;
            this.radRecibidas.TabStop = true;
            this.radRecibidas.Text = "Recibidas";
            this.radRecibidas.UseVisualStyleBackColor = true;
            this.radRecibidas.CheckedChanged += new System.EventHandler(this.radRecibidas_CheckedChanged);
            // 
            // dgvEnvios
            // 
            this.dgvEnvios.AllowUserToAddRows = false;
            this.dgvEnvios.AllowUserToDeleteRows = false;
            this.dgvEnvios.AllowUserToResizeColumns = false;
            this.dgvEnvios.AllowUserToResizeRows = false;
            this.dgvEnvios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvEnvios.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvEnvios.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEnvios.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEnvios.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvEnvios.ColumnHeadersHeight = 35;
            this.dgvEnvios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvEnvios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdEnvio,
            this.colConsecutivo,
            this.colSucursalDestino,
            this.colComentario,
            this.colTipoCadena,
            this.colEstatus,
            this.colIdRemision,
            this.colModoEnvio,
            this.colTipo,
            this.colFechaCreacionEnvios,
            this.colNumeroViaje});
            this.dgvEnvios.EnableHeadersVisualStyles = false;
            this.dgvEnvios.Location = new System.Drawing.Point(3, 94);
            this.dgvEnvios.MultiSelect = false;
            this.dgvEnvios.Name = "dgvEnvios";
            this.dgvEnvios.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvEnvios.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvEnvios.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvEnvios.RowTemplate.Height = 24;
            this.dgvEnvios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEnvios.Size = new System.Drawing.Size(1069, 629);
            this.dgvEnvios.TabIndex = 26;
            this.dgvEnvios.TabStop = false;
            this.dgvEnvios.Visible = false;
            this.dgvEnvios.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvEnvios_DataBindingComplete);
            this.dgvEnvios.Leave += new System.EventHandler(this.dgvEnvios_Leave);
            this.dgvEnvios.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvEnvios_MouseDoubleClick);
            // 
            // dgvRecibidas
            // 
            this.dgvRecibidas.AllowUserToAddRows = false;
            this.dgvRecibidas.AllowUserToDeleteRows = false;
            this.dgvRecibidas.AllowUserToResizeColumns = false;
            this.dgvRecibidas.AllowUserToResizeRows = false;
            this.dgvRecibidas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRecibidas.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvRecibidas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRecibidas.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRecibidas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvRecibidas.ColumnHeadersHeight = 35;
            this.dgvRecibidas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRecibidas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.colComentarios,
            this.colTiposCadena,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.colModo,
            this.colTipos,
            this.colFechaCreacion,
            this.colViaje});
            this.dgvRecibidas.EnableHeadersVisualStyles = false;
            this.dgvRecibidas.Location = new System.Drawing.Point(3, 94);
            this.dgvRecibidas.MultiSelect = false;
            this.dgvRecibidas.Name = "dgvRecibidas";
            this.dgvRecibidas.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvRecibidas.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgvRecibidas.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvRecibidas.RowTemplate.Height = 24;
            this.dgvRecibidas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecibidas.Size = new System.Drawing.Size(1068, 629);
            this.dgvRecibidas.TabIndex = 27;
            this.dgvRecibidas.TabStop = false;
            this.dgvRecibidas.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvRecibidas_DataBindingComplete);
            this.dgvRecibidas.Leave += new System.EventHandler(this.dgvRecibidas_Leave);
            this.dgvRecibidas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvRecibidas_MouseDoubleClick);
            // 
            // txtFiltro
            // 
            this.txtFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFiltro.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFiltro.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFiltro.Location = new System.Drawing.Point(3, 50);
            this.txtFiltro.MaxLength = 10;
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(1068, 38);
            this.txtFiltro.TabIndex = 6;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
            this.txtFiltro.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFiltro_KeyPress);
            // 
            // timerPedidos
            // 
            this.timerPedidos.Enabled = true;
            this.timerPedidos.Interval = 30000;
            this.timerPedidos.Tick += new System.EventHandler(this.timerPedidos_Tick);
            // 
            // imgCargar
            // 
            this.imgCargar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgCargar.Image = ((System.Drawing.Image)(resources.GetObject("imgCargar.Image")));
            this.imgCargar.Location = new System.Drawing.Point(3, 693);
            this.imgCargar.Name = "imgCargar";
            this.imgCargar.Size = new System.Drawing.Size(1068, 30);
            this.imgCargar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgCargar.TabIndex = 29;
            this.imgCargar.TabStop = false;
            this.imgCargar.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "idEnvio";
            this.dataGridViewTextBoxColumn1.HeaderText = "idEnvio";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "consecutivo";
            dataGridViewCellStyle5.Format = "D5";
            dataGridViewCellStyle5.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn2.HeaderText = "Pedido";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 2;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 75;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "descripcion";
            this.dataGridViewTextBoxColumn3.HeaderText = "Origen";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // colComentarios
            // 
            this.colComentarios.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colComentarios.DataPropertyName = "comentarios";
            this.colComentarios.HeaderText = "Comentarios";
            this.colComentarios.Name = "colComentarios";
            this.colComentarios.ReadOnly = true;
            // 
            // colTiposCadena
            // 
            this.colTiposCadena.DataPropertyName = "tipoCadena";
            this.colTiposCadena.HeaderText = "Tipo";
            this.colTiposCadena.Name = "colTiposCadena";
            this.colTiposCadena.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "estatusDescripcion";
            this.dataGridViewTextBoxColumn4.HeaderText = "Estatus";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "idRemision";
            this.dataGridViewTextBoxColumn5.HeaderText = "idRemision";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // colModo
            // 
            this.colModo.DataPropertyName = "modoEnvio";
            this.colModo.HeaderText = "Modo";
            this.colModo.Name = "colModo";
            this.colModo.ReadOnly = true;
            // 
            // colTipos
            // 
            this.colTipos.DataPropertyName = "tipo";
            this.colTipos.HeaderText = "Tipo";
            this.colTipos.Name = "colTipos";
            this.colTipos.ReadOnly = true;
            this.colTipos.Visible = false;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "Fecha Envio";
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.Width = 150;
            // 
            // colViaje
            // 
            this.colViaje.DataPropertyName = "numeroViaje";
            this.colViaje.HeaderText = "Viaje";
            this.colViaje.Name = "colViaje";
            this.colViaje.ReadOnly = true;
            this.colViaje.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colViaje.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colIdEnvio
            // 
            this.colIdEnvio.DataPropertyName = "idEnvio";
            this.colIdEnvio.HeaderText = "idEnvio";
            this.colIdEnvio.Name = "colIdEnvio";
            this.colIdEnvio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdEnvio.Visible = false;
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.DataPropertyName = "consecutivo";
            dataGridViewCellStyle6.Format = "D5";
            dataGridViewCellStyle6.NullValue = null;
            this.colConsecutivo.DefaultCellStyle = dataGridViewCellStyle6;
            this.colConsecutivo.HeaderText = "Pedido";
            this.colConsecutivo.MinimumWidth = 2;
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.ReadOnly = true;
            this.colConsecutivo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConsecutivo.Width = 75;
            // 
            // colSucursalDestino
            // 
            this.colSucursalDestino.DataPropertyName = "descripcion";
            this.colSucursalDestino.HeaderText = "Destino";
            this.colSucursalDestino.Name = "colSucursalDestino";
            this.colSucursalDestino.ReadOnly = true;
            this.colSucursalDestino.Width = 200;
            // 
            // colComentario
            // 
            this.colComentario.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colComentario.DataPropertyName = "comentarios";
            this.colComentario.HeaderText = "Comentarios";
            this.colComentario.Name = "colComentario";
            this.colComentario.ReadOnly = true;
            // 
            // colTipoCadena
            // 
            this.colTipoCadena.DataPropertyName = "tipoCadena";
            this.colTipoCadena.HeaderText = "Tipo";
            this.colTipoCadena.Name = "colTipoCadena";
            this.colTipoCadena.ReadOnly = true;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "estatusDescripcion";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            this.colEstatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colIdRemision
            // 
            this.colIdRemision.DataPropertyName = "idRemision";
            this.colIdRemision.HeaderText = "idRemision";
            this.colIdRemision.Name = "colIdRemision";
            this.colIdRemision.Visible = false;
            // 
            // colModoEnvio
            // 
            this.colModoEnvio.DataPropertyName = "modoEnvio";
            this.colModoEnvio.HeaderText = "Modo";
            this.colModoEnvio.Name = "colModoEnvio";
            this.colModoEnvio.ReadOnly = true;
            // 
            // colTipo
            // 
            this.colTipo.DataPropertyName = "tipo";
            this.colTipo.HeaderText = "Tipo";
            this.colTipo.Name = "colTipo";
            this.colTipo.ReadOnly = true;
            this.colTipo.Visible = false;
            // 
            // colFechaCreacionEnvios
            // 
            this.colFechaCreacionEnvios.DataPropertyName = "fechaCreacion";
            this.colFechaCreacionEnvios.HeaderText = "Fecha Envio";
            this.colFechaCreacionEnvios.Name = "colFechaCreacionEnvios";
            this.colFechaCreacionEnvios.ReadOnly = true;
            this.colFechaCreacionEnvios.Width = 150;
            // 
            // colNumeroViaje
            // 
            this.colNumeroViaje.DataPropertyName = "numeroViaje";
            this.colNumeroViaje.HeaderText = "Viaje";
            this.colNumeroViaje.Name = "colNumeroViaje";
            this.colNumeroViaje.ReadOnly = true;
            // 
            // frmEnviosEnviadosRecibidos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(1076, 726);
            this.ControlBox = false;
            this.Controls.Add(this.imgCargar);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.dgvRecibidas);
            this.Controls.Add(this.dgvEnvios);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEnviosEnviadosRecibidos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmEnviosEnviadosRecibidos_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEnvios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecibidas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.DateTimePicker txtFechaFin;
        private System.Windows.Forms.RadioButton radEnviadas;
        private System.Windows.Forms.RadioButton radRecibidas;
        private System.Windows.Forms.DataGridView dgvEnvios;
        private System.Windows.Forms.DataGridView dgvRecibidas;
        private System.Windows.Forms.TextBox txtFiltro;
        private System.Windows.Forms.Timer timerPedidos;
        private System.Windows.Forms.PictureBox imgCargar;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblNumeroRegistros;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComentarios;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTiposCadena;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colViaje;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdEnvio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSucursalDestino;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComentario;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipoCadena;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdRemision;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModoEnvio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacionEnvios;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumeroViaje;
    }
}
