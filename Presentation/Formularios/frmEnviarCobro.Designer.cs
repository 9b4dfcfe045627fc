namespace Presentation.Formularios
{
    partial class frmEnviarCobro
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
            System.Windows.Forms.DataGridViewCellStyle estiloEncabezado = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloFilas = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloConsecutivo = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloMonto = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEnviarCobro));
            this.dgvPedidosEnviados = new System.Windows.Forms.DataGridView();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.txtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.lblCliente = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.cboSucursalDestino = new System.Windows.Forms.ComboBox();
            this.lblIdPedido = new System.Windows.Forms.Label();
            this.txtConsecutivo = new System.Windows.Forms.TextBox();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.panelParametro = new System.Windows.Forms.Panel();
            this.colIdEnvio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colfechaPedido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDireccion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaEnvio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDestino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colidSucursalOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colidSucursalDestino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdUsuarioOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colidUsuarioDestino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEliminar = new System.Windows.Forms.DataGridViewImageColumn();
            this.colIdRemision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPedidosEnviados)).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelParametro.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPedidosEnviados
            // 
            this.dgvPedidosEnviados.AllowUserToAddRows = false;
            this.dgvPedidosEnviados.AllowUserToDeleteRows = false;
            this.dgvPedidosEnviados.AllowUserToResizeColumns = false;
            this.dgvPedidosEnviados.AllowUserToResizeRows = false;
            this.dgvPedidosEnviados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPedidosEnviados.BackgroundColor = System.Drawing.Color.White;
            this.dgvPedidosEnviados.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPedidosEnviados.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            estiloEncabezado.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezado.BackColor = System.Drawing.SystemColors.HotTrack;
            estiloEncabezado.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezado.ForeColor = System.Drawing.Color.White;
            estiloEncabezado.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloEncabezado.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloEncabezado.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPedidosEnviados.ColumnHeadersDefaultCellStyle = estiloEncabezado;
            this.dgvPedidosEnviados.ColumnHeadersHeight = 35;
            this.dgvPedidosEnviados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPedidosEnviados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdEnvio,
            this.colConsecutivo,
            this.colfechaPedido,
            this.colCliente,
            this.colDireccion,
            this.colOrigen,
            this.colFechaEnvio,
            this.colDestino,
            this.colidSucursalOrigen,
            this.colidSucursalDestino,
            this.colTipo,
            this.colIdUsuarioOrigen,
            this.colidUsuarioDestino,
            this.colMonto,
            this.colEstatus,
            this.colEliminar,
            this.colIdRemision});
            this.dgvPedidosEnviados.EnableHeadersVisualStyles = false;
            this.dgvPedidosEnviados.GridColor = System.Drawing.Color.White;
            this.dgvPedidosEnviados.Location = new System.Drawing.Point(9, 98);
            this.dgvPedidosEnviados.MultiSelect = false;
            this.dgvPedidosEnviados.Name = "dgvPedidosEnviados";
            this.dgvPedidosEnviados.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvPedidosEnviados.RowHeadersVisible = false;
            estiloFilas.BackColor = System.Drawing.Color.White;
            estiloFilas.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloFilas.ForeColor = System.Drawing.Color.Black;
            estiloFilas.SelectionBackColor = System.Drawing.Color.CadetBlue;
            estiloFilas.SelectionForeColor = System.Drawing.Color.White;
            this.dgvPedidosEnviados.RowsDefaultCellStyle = estiloFilas;
            this.dgvPedidosEnviados.RowTemplate.Height = 24;
            this.dgvPedidosEnviados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPedidosEnviados.Size = new System.Drawing.Size(1219, 383);
            this.dgvPedidosEnviados.TabIndex = 25;
            this.dgvPedidosEnviados.TabStop = false;
            this.dgvPedidosEnviados.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPedidosEnviados_CellMouseDoubleClick);
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.CustomFormat = "dd/MM/yyyy";
            this.txtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaInicio.Location = new System.Drawing.Point(82, 7);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(104, 24);
            this.txtFechaInicio.TabIndex = 3;
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.Location = new System.Drawing.Point(8, 12);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(68, 13);
            this.lblFechaInicio.TabIndex = 106;
            this.lblFechaInicio.Text = "Fecha Inicio:";
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.CustomFormat = "dd/MM/yyyy";
            this.txtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaFin.Location = new System.Drawing.Point(255, 7);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new System.Drawing.Size(104, 24);
            this.txtFechaFin.TabIndex = 4;
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.Location = new System.Drawing.Point(192, 12);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(57, 13);
            this.lblFechaFin.TabIndex = 107;
            this.lblFechaFin.Text = "Fecha Fin:";
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(365, 5);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(33, 28);
            this.btnRefrescar.TabIndex = 5;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(1108, 48);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(31, 13);
            this.lblTotal.TabIndex = 105;
            this.lblTotal.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtTotal.Location = new System.Drawing.Point(1111, 66);
            this.txtTotal.MaxLength = 80;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(117, 26);
            this.txtTotal.TabIndex = 104;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDireccion
            // 
            this.lblDireccion.AutoSize = true;
            this.lblDireccion.Location = new System.Drawing.Point(540, 48);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Size = new System.Drawing.Size(52, 13);
            this.lblDireccion.TabIndex = 103;
            this.lblDireccion.Text = "Dirección";
            // 
            // txtDireccion
            // 
            this.txtDireccion.BackColor = System.Drawing.SystemColors.Control;
            this.txtDireccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtDireccion.Location = new System.Drawing.Point(543, 66);
            this.txtDireccion.MaxLength = 80;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.ReadOnly = true;
            this.txtDireccion.Size = new System.Drawing.Size(562, 26);
            this.txtDireccion.TabIndex = 0;
            this.txtDireccion.TabStop = false;
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.Location = new System.Drawing.Point(6, 48);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(39, 13);
            this.lblCliente.TabIndex = 102;
            this.lblCliente.Text = "Cliente";
            // 
            // txtCliente
            // 
            this.txtCliente.BackColor = System.Drawing.SystemColors.Control;
            this.txtCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtCliente.Location = new System.Drawing.Point(7, 66);
            this.txtCliente.MaxLength = 80;
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.ReadOnly = true;
            this.txtCliente.Size = new System.Drawing.Size(530, 26);
            this.txtCliente.TabIndex = 0;
            this.txtCliente.TabStop = false;
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.Location = new System.Drawing.Point(159, 12);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(43, 13);
            this.lblSucursal.TabIndex = 101;
            this.lblSucursal.Text = "Destino";
            // 
            // cboSucursalDestino
            // 
            this.cboSucursalDestino.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursalDestino.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.cboSucursalDestino.FormattingEnabled = true;
            this.cboSucursalDestino.Location = new System.Drawing.Point(208, 7);
            this.cboSucursalDestino.Name = "cboSucursalDestino";
            this.cboSucursalDestino.Size = new System.Drawing.Size(177, 26);
            this.cboSucursalDestino.TabIndex = 1;
            // 
            // lblIdPedido
            // 
            this.lblIdPedido.AutoSize = true;
            this.lblIdPedido.Location = new System.Drawing.Point(5, 12);
            this.lblIdPedido.Name = "lblIdPedido";
            this.lblIdPedido.Size = new System.Drawing.Size(40, 13);
            this.lblIdPedido.TabIndex = 100;
            this.lblIdPedido.Text = "Pedido";
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.BackColor = System.Drawing.SystemColors.Control;
            this.txtConsecutivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtConsecutivo.Location = new System.Drawing.Point(47, 7);
            this.txtConsecutivo.MaxLength = 80;
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.Size = new System.Drawing.Size(106, 26);
            this.txtConsecutivo.TabIndex = 0;
            this.txtConsecutivo.TextChanged += new System.EventHandler(this.txtConsecutivo_TextChanged);
            this.txtConsecutivo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivo_KeyDown);
            this.txtConsecutivo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivo_KeyPress);
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panel1);
            this.layoutBotones.Controls.Add(this.btnEnviar);
            this.layoutBotones.Controls.Add(this.panelParametro);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1242, 45);
            this.layoutBotones.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblIdPedido);
            this.panel1.Controls.Add(this.txtConsecutivo);
            this.panel1.Controls.Add(this.lblSucursal);
            this.panel1.Controls.Add(this.cboSucursalDestino);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(393, 39);
            this.panel1.TabIndex = 0;
            this.panel1.TabStop = true;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // btnEnviar
            // 
            this.btnEnviar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviar.Enabled = false;
            this.btnEnviar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnEnviar.Image = ((System.Drawing.Image)(resources.GetObject("btnEnviar.Image")));
            this.btnEnviar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviar.Location = new System.Drawing.Point(402, 3);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(99, 39);
            this.btnEnviar.TabIndex = 2;
            this.btnEnviar.TabStop = false;
            this.btnEnviar.Text = "&Enviar";
            this.btnEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // panelParametro
            // 
            this.panelParametro.Controls.Add(this.lblFechaInicio);
            this.panelParametro.Controls.Add(this.txtFechaInicio);
            this.panelParametro.Controls.Add(this.btnRefrescar);
            this.panelParametro.Controls.Add(this.txtFechaFin);
            this.panelParametro.Controls.Add(this.lblFechaFin);
            this.panelParametro.Location = new System.Drawing.Point(507, 3);
            this.panelParametro.Name = "panelParametro";
            this.panelParametro.Size = new System.Drawing.Size(407, 39);
            this.panelParametro.TabIndex = 127;
            // 
            // colIdEnvio
            // 
            this.colIdEnvio.DataPropertyName = "idEnvio";
            this.colIdEnvio.HeaderText = "idEnvio";
            this.colIdEnvio.Name = "colIdEnvio";
            this.colIdEnvio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdEnvio.Visible = false;
            this.colIdEnvio.Width = 70;
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.DataPropertyName = "consecutivo";
            estiloConsecutivo.Format = "000000";
            this.colConsecutivo.DefaultCellStyle = estiloConsecutivo;
            this.colConsecutivo.HeaderText = "Folio";
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.ReadOnly = true;
            // 
            // colfechaPedido
            // 
            this.colfechaPedido.DataPropertyName = "fechaPedido";
            this.colfechaPedido.HeaderText = "Fecha Pedido";
            this.colfechaPedido.Name = "colfechaPedido";
            this.colfechaPedido.ReadOnly = true;
            this.colfechaPedido.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colfechaPedido.Width = 145;
            // 
            // colCliente
            // 
            this.colCliente.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCliente.DataPropertyName = "cliente";
            this.colCliente.HeaderText = "Cliente";
            this.colCliente.Name = "colCliente";
            this.colCliente.ReadOnly = true;
            this.colCliente.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDireccion
            // 
            this.colDireccion.DataPropertyName = "direccion";
            this.colDireccion.HeaderText = "Dirección";
            this.colDireccion.Name = "colDireccion";
            this.colDireccion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDireccion.Visible = false;
            this.colDireccion.Width = 201;
            // 
            // colOrigen
            // 
            this.colOrigen.DataPropertyName = "origen";
            this.colOrigen.HeaderText = "Origen";
            this.colOrigen.Name = "colOrigen";
            this.colOrigen.ReadOnly = true;
            this.colOrigen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOrigen.Width = 110;
            // 
            // colFechaEnvio
            // 
            this.colFechaEnvio.DataPropertyName = "fechaEnvio";
            this.colFechaEnvio.HeaderText = "Fecha Envío";
            this.colFechaEnvio.Name = "colFechaEnvio";
            this.colFechaEnvio.ReadOnly = true;
            this.colFechaEnvio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFechaEnvio.Width = 145;
            // 
            // colDestino
            // 
            this.colDestino.DataPropertyName = "destino";
            this.colDestino.HeaderText = "Destino";
            this.colDestino.Name = "colDestino";
            this.colDestino.ReadOnly = true;
            this.colDestino.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDestino.Width = 110;
            // 
            // colidSucursalOrigen
            // 
            this.colidSucursalOrigen.DataPropertyName = "idSucursalOrigen";
            this.colidSucursalOrigen.HeaderText = "idSucursalOrigen";
            this.colidSucursalOrigen.Name = "colidSucursalOrigen";
            this.colidSucursalOrigen.ReadOnly = true;
            this.colidSucursalOrigen.Visible = false;
            // 
            // colidSucursalDestino
            // 
            this.colidSucursalDestino.DataPropertyName = "idSucursalDestino";
            this.colidSucursalDestino.HeaderText = "idSucursalDestino";
            this.colidSucursalDestino.Name = "colidSucursalDestino";
            this.colidSucursalDestino.ReadOnly = true;
            this.colidSucursalDestino.Visible = false;
            // 
            // colTipo
            // 
            this.colTipo.DataPropertyName = "tipo";
            this.colTipo.HeaderText = "tipo";
            this.colTipo.Name = "colTipo";
            this.colTipo.ReadOnly = true;
            this.colTipo.Visible = false;
            // 
            // colIdUsuarioOrigen
            // 
            this.colIdUsuarioOrigen.DataPropertyName = "idUsuarioOrigen";
            this.colIdUsuarioOrigen.HeaderText = "idUsuarioOrigen";
            this.colIdUsuarioOrigen.Name = "colIdUsuarioOrigen";
            this.colIdUsuarioOrigen.ReadOnly = true;
            this.colIdUsuarioOrigen.Visible = false;
            // 
            // colidUsuarioDestino
            // 
            this.colidUsuarioDestino.DataPropertyName = "idUsuarioDestino";
            this.colidUsuarioDestino.HeaderText = "idUsuarioDestino";
            this.colidUsuarioDestino.Name = "colidUsuarioDestino";
            this.colidUsuarioDestino.ReadOnly = true;
            this.colidUsuarioDestino.Visible = false;
            // 
            // colMonto
            // 
            this.colMonto.DataPropertyName = "monto";
            estiloMonto.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            estiloMonto.Format = "N2";
            this.colMonto.DefaultCellStyle = estiloMonto;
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
            this.colEstatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEliminar
            // 
            this.colEliminar.HeaderText = "Canc.";
            this.colEliminar.Image = ((System.Drawing.Image)(resources.GetObject("colEliminar.Image")));
            this.colEliminar.Name = "colEliminar";
            this.colEliminar.ReadOnly = true;
            this.colEliminar.Width = 60;
            // 
            // colIdRemision
            // 
            this.colIdRemision.DataPropertyName = "idRemision";
            this.colIdRemision.HeaderText = "idRemision";
            this.colIdRemision.Name = "colIdRemision";
            this.colIdRemision.ReadOnly = true;
            this.colIdRemision.Visible = false;
            // 
            // frmEnviarCobro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1242, 490);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.lblDireccion);
            this.Controls.Add(this.txtDireccion);
            this.Controls.Add(this.lblCliente);
            this.Controls.Add(this.txtCliente);
            this.Controls.Add(this.dgvPedidosEnviados);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnviarCobro";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enviar pedidos para Cobro";
            this.Load += new System.EventHandler(this.frmEnviarCobro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPedidosEnviados)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelParametro.ResumeLayout(false);
            this.panelParametro.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvPedidosEnviados;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.DateTimePicker txtFechaFin;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label lblDireccion;
        private System.Windows.Forms.TextBox txtDireccion;
        private System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.Label lblSucursal;
        private System.Windows.Forms.ComboBox cboSucursalDestino;
        private System.Windows.Forms.Label lblIdPedido;
        private System.Windows.Forms.TextBox txtConsecutivo;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnEnviar;
        private System.Windows.Forms.Panel panelParametro;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdEnvio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colfechaPedido;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDireccion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaEnvio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDestino;
        private System.Windows.Forms.DataGridViewTextBoxColumn colidSucursalOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colidSucursalDestino;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdUsuarioOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colidUsuarioDestino;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMonto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
        private System.Windows.Forms.DataGridViewImageColumn colEliminar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdRemision;
    }
}
