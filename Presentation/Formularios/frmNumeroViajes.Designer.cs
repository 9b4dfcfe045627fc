namespace Presentation.Formularios
{
    partial class frmNumeroViajes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNumeroViajes));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtNumeroViajes = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblNumeroViajesActual = new System.Windows.Forms.Label();
            this.lblViajesActuales = new System.Windows.Forms.Label();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidadEnviar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIva = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdProductoReferenciado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidadVenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsecutivoPromocion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdIncidenciaCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPromocion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPromoAplicada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecioCompra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdProductoRemision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRestante = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnGuardarProductos = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.lblEstatusViajes = new System.Windows.Forms.Label();
            this.dgvFlujos = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumeroViaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConfiguracion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblProductos = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFlujos)).BeginInit();
            this.SuspendLayout();
            // 
            // txtNumeroViajes
            // 
            this.txtNumeroViajes.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNumeroViajes.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroViajes.Location = new System.Drawing.Point(304, 6);
            this.txtNumeroViajes.MaxLength = 20;
            this.txtNumeroViajes.Name = "txtNumeroViajes";
            this.txtNumeroViajes.Size = new System.Drawing.Size(58, 26);
            this.txtNumeroViajes.TabIndex = 2;
            this.txtNumeroViajes.Text = "1";
            this.txtNumeroViajes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumeroViajes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumeroViajes_KeyPress);
            this.txtNumeroViajes.Leave += new System.EventHandler(this.txtNumeroViajes_Leave);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(208, 9);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(90, 20);
            this.lblPassword.TabIndex = 32;
            this.lblPassword.Text = "No. Viajes";
            // 
            // lblNumeroViajesActual
            // 
            this.lblNumeroViajesActual.AutoSize = true;
            this.lblNumeroViajesActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroViajesActual.Location = new System.Drawing.Point(5, 9);
            this.lblNumeroViajesActual.Name = "lblNumeroViajesActual";
            this.lblNumeroViajesActual.Size = new System.Drawing.Size(133, 20);
            this.lblNumeroViajesActual.TabIndex = 30;
            this.lblNumeroViajesActual.Text = "Viajes Actuales";
            // 
            // lblViajesActuales
            // 
            this.lblViajesActuales.BackColor = System.Drawing.Color.Transparent;
            this.lblViajesActuales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblViajesActuales.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViajesActuales.Location = new System.Drawing.Point(144, 7);
            this.lblViajesActuales.Name = "lblViajesActuales";
            this.lblViajesActuales.Size = new System.Drawing.Size(58, 24);
            this.lblViajesActuales.TabIndex = 35;
            this.lblViajesActuales.Text = "1";
            this.lblViajesActuales.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(379, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(40, 39);
            this.btnGuardar.TabIndex = 36;
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // dgvProductos
            // 
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.AllowUserToResizeColumns = false;
            this.dgvProductos.AllowUserToResizeRows = false;
            this.dgvProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProductos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvProductos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProductos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvProductos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProductos.ColumnHeadersHeight = 35;
            this.dgvProductos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdProducto,
            this.colCodigo,
            this.colCantidad,
            this.colCantidadEnviar,
            this.colDescripcion,
            this.colPrecio,
            this.colIva,
            this.colImporte,
            this.colIdProductoReferenciado,
            this.colCantidadVenta,
            this.colConsecutivoPromocion,
            this.colIdIncidenciaCliente,
            this.colDescuento,
            this.colPromocion,
            this.colPromoAplicada,
            this.colPrecioCompra,
            this.colIdProductoRemision,
            this.colRestante});
            this.dgvProductos.EnableHeadersVisualStyles = false;
            this.dgvProductos.Location = new System.Drawing.Point(7, 276);
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvProductos.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvProductos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProductos.RowTemplate.Height = 24;
            this.dgvProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.Size = new System.Drawing.Size(929, 337);
            this.dgvProductos.TabIndex = 57;
            this.dgvProductos.TabStop = false;
            this.dgvProductos.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvProductos_CellBeginEdit);
            this.dgvProductos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductos_CellEndEdit);
            this.dgvProductos.SelectionChanged += new System.EventHandler(this.dgvProductos_SelectionChanged);
            // 
            // colIdProducto
            // 
            this.colIdProducto.HeaderText = "idProducto";
            this.colIdProducto.Name = "colIdProducto";
            this.colIdProducto.ReadOnly = true;
            this.colIdProducto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdProducto.Visible = false;
            // 
            // colCodigo
            // 
            this.colCodigo.HeaderText = "CODIGO";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCodigo.Width = 120;
            // 
            // colCantidad
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCantidad.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCantidad.HeaderText = "CANTIDAD";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.ReadOnly = true;
            this.colCantidad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCantidad.Width = 90;
            // 
            // colCantidadEnviar
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCantidadEnviar.DefaultCellStyle = dataGridViewCellStyle4;
            this.colCantidadEnviar.HeaderText = "ENVIAR";
            this.colCantidadEnviar.Name = "colCantidadEnviar";
            this.colCantidadEnviar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCantidadEnviar.Width = 90;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.HeaderText = "DESCRIPCIÓN";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrecio
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrecio.DefaultCellStyle = dataGridViewCellStyle5;
            this.colPrecio.HeaderText = "PRECIO";
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.ReadOnly = true;
            this.colPrecio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrecio.Visible = false;
            // 
            // colIva
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colIva.DefaultCellStyle = dataGridViewCellStyle6;
            this.colIva.HeaderText = "IVA";
            this.colIva.Name = "colIva";
            this.colIva.ReadOnly = true;
            this.colIva.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIva.Visible = false;
            // 
            // colImporte
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colImporte.DefaultCellStyle = dataGridViewCellStyle7;
            this.colImporte.HeaderText = "IMPORTE";
            this.colImporte.Name = "colImporte";
            this.colImporte.ReadOnly = true;
            this.colImporte.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colImporte.Visible = false;
            // 
            // colIdProductoReferenciado
            // 
            this.colIdProductoReferenciado.HeaderText = "REFERENCIADO";
            this.colIdProductoReferenciado.Name = "colIdProductoReferenciado";
            this.colIdProductoReferenciado.Visible = false;
            // 
            // colCantidadVenta
            // 
            this.colCantidadVenta.HeaderText = "CANTIDAD_VENTA";
            this.colCantidadVenta.Name = "colCantidadVenta";
            this.colCantidadVenta.Visible = false;
            // 
            // colConsecutivoPromocion
            // 
            this.colConsecutivoPromocion.HeaderText = "PROMO";
            this.colConsecutivoPromocion.Name = "colConsecutivoPromocion";
            this.colConsecutivoPromocion.ReadOnly = true;
            this.colConsecutivoPromocion.Visible = false;
            // 
            // colIdIncidenciaCliente
            // 
            this.colIdIncidenciaCliente.HeaderText = "INC";
            this.colIdIncidenciaCliente.Name = "colIdIncidenciaCliente";
            this.colIdIncidenciaCliente.ReadOnly = true;
            this.colIdIncidenciaCliente.Visible = false;
            this.colIdIncidenciaCliente.Width = 200;
            // 
            // colDescuento
            // 
            this.colDescuento.HeaderText = "DESC";
            this.colDescuento.Name = "colDescuento";
            this.colDescuento.ReadOnly = true;
            this.colDescuento.Visible = false;
            // 
            // colPromocion
            // 
            this.colPromocion.HeaderText = "PROMO";
            this.colPromocion.Name = "colPromocion";
            this.colPromocion.ReadOnly = true;
            this.colPromocion.Visible = false;
            // 
            // colPromoAplicada
            // 
            this.colPromoAplicada.HeaderText = "promoA";
            this.colPromoAplicada.Name = "colPromoAplicada";
            this.colPromoAplicada.ReadOnly = true;
            this.colPromoAplicada.Visible = false;
            // 
            // colPrecioCompra
            // 
            this.colPrecioCompra.HeaderText = "precioCompra";
            this.colPrecioCompra.Name = "colPrecioCompra";
            this.colPrecioCompra.ReadOnly = true;
            this.colPrecioCompra.Visible = false;
            // 
            // colIdProductoRemision
            // 
            this.colIdProductoRemision.HeaderText = "idProductoRemision";
            this.colIdProductoRemision.Name = "colIdProductoRemision";
            this.colIdProductoRemision.ReadOnly = true;
            this.colIdProductoRemision.Visible = false;
            this.colIdProductoRemision.Width = 170;
            // 
            // colRestante
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colRestante.DefaultCellStyle = dataGridViewCellStyle8;
            this.colRestante.HeaderText = "C. Restante";
            this.colRestante.Name = "colRestante";
            this.colRestante.ReadOnly = true;
            this.colRestante.Width = 120;
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panel4);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnEliminar);
            this.layoutBotones.Controls.Add(this.btnImprimir);
            this.layoutBotones.Controls.Add(this.btnGuardarProductos);
            this.layoutBotones.Controls.Add(this.btnRefrescar);
            this.layoutBotones.Controls.Add(this.lblEstatusViajes);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(944, 45);
            this.layoutBotones.TabIndex = 58;
            this.layoutBotones.TabStop = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblNumeroViajesActual);
            this.panel4.Controls.Add(this.lblPassword);
            this.panel4.Controls.Add(this.txtNumeroViajes);
            this.panel4.Controls.Add(this.lblViajesActuales);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(370, 39);
            this.panel4.TabIndex = 136;
            // 
            // btnEliminar
            // 
            this.btnEliminar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEliminar.Enabled = false;
            this.btnEliminar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnEliminar.Image = ((System.Drawing.Image)(resources.GetObject("btnEliminar.Image")));
            this.btnEliminar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEliminar.Location = new System.Drawing.Point(425, 3);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(115, 39);
            this.btnEliminar.TabIndex = 140;
            this.btnEliminar.TabStop = false;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEliminar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprimir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new System.Drawing.Point(546, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(40, 39);
            this.btnImprimir.TabIndex = 137;
            this.btnImprimir.TabStop = false;
            this.btnImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnGuardarProductos
            // 
            this.btnGuardarProductos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardarProductos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardarProductos.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardarProductos.Image")));
            this.btnGuardarProductos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardarProductos.Location = new System.Drawing.Point(592, 3);
            this.btnGuardarProductos.Name = "btnGuardarProductos";
            this.btnGuardarProductos.Size = new System.Drawing.Size(40, 39);
            this.btnGuardarProductos.TabIndex = 139;
            this.btnGuardarProductos.TabStop = false;
            this.btnGuardarProductos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardarProductos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardarProductos.UseVisualStyleBackColor = true;
            this.btnGuardarProductos.Click += new System.EventHandler(this.btnGuardarProductos_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(638, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 39);
            this.btnRefrescar.TabIndex = 160;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // lblEstatusViajes
            // 
            this.lblEstatusViajes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEstatusViajes.BackColor = System.Drawing.Color.SeaGreen;
            this.lblEstatusViajes.Font = new System.Drawing.Font("Arial Black", 11F, System.Drawing.FontStyle.Bold);
            this.lblEstatusViajes.ForeColor = System.Drawing.Color.White;
            this.lblEstatusViajes.Location = new System.Drawing.Point(687, 0);
            this.lblEstatusViajes.Name = "lblEstatusViajes";
            this.lblEstatusViajes.Size = new System.Drawing.Size(174, 44);
            this.lblEstatusViajes.TabIndex = 159;
            this.lblEstatusViajes.Text = "ESTATUS";
            this.lblEstatusViajes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstatusViajes.Visible = false;
            // 
            // dgvFlujos
            // 
            this.dgvFlujos.AllowUserToAddRows = false;
            this.dgvFlujos.AllowUserToDeleteRows = false;
            this.dgvFlujos.AllowUserToResizeColumns = false;
            this.dgvFlujos.AllowUserToResizeRows = false;
            this.dgvFlujos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFlujos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvFlujos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFlujos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvFlujos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFlujos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvFlujos.ColumnHeadersHeight = 35;
            this.dgvFlujos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFlujos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.colNumeroViaje,
            this.colEstatus,
            this.colConfiguracion});
            this.dgvFlujos.EnableHeadersVisualStyles = false;
            this.dgvFlujos.Location = new System.Drawing.Point(7, 51);
            this.dgvFlujos.MultiSelect = false;
            this.dgvFlujos.Name = "dgvFlujos";
            this.dgvFlujos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvFlujos.RowHeadersVisible = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.White;
            this.dgvFlujos.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvFlujos.RowTemplate.Height = 24;
            this.dgvFlujos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFlujos.Size = new System.Drawing.Size(929, 198);
            this.dgvFlujos.TabIndex = 59;
            this.dgvFlujos.TabStop = false;
            this.dgvFlujos.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvFlujos_DataBindingComplete);
            this.dgvFlujos.SelectionChanged += new System.EventHandler(this.dgvFlujos_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "idRemision";
            this.dataGridViewTextBoxColumn1.HeaderText = "idRemision";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // colNumeroViaje
            // 
            this.colNumeroViaje.DataPropertyName = "numeroViaje";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNumeroViaje.DefaultCellStyle = dataGridViewCellStyle11;
            this.colNumeroViaje.HeaderText = "Numero Viaje";
            this.colNumeroViaje.Name = "colNumeroViaje";
            this.colNumeroViaje.ReadOnly = true;
            this.colNumeroViaje.Width = 150;
            // 
            // colEstatus
            // 
            this.colEstatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEstatus.DataPropertyName = "estatus";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colEstatus.DefaultCellStyle = dataGridViewCellStyle12;
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            // 
            // colConfiguracion
            // 
            this.colConfiguracion.DataPropertyName = "viajeCompleto";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colConfiguracion.DefaultCellStyle = dataGridViewCellStyle13;
            this.colConfiguracion.HeaderText = "Configuración";
            this.colConfiguracion.Name = "colConfiguracion";
            this.colConfiguracion.ReadOnly = true;
            this.colConfiguracion.Width = 200;
            // 
            // lblProductos
            // 
            this.lblProductos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProductos.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.lblProductos.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductos.Location = new System.Drawing.Point(7, 251);
            this.lblProductos.Name = "lblProductos";
            this.lblProductos.Size = new System.Drawing.Size(929, 23);
            this.lblProductos.TabIndex = 60;
            this.lblProductos.Text = "Productos para el viaje";
            this.lblProductos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmNumeroViajes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 625);
            this.Controls.Add(this.lblProductos);
            this.Controls.Add(this.dgvFlujos);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.dgvProductos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNumeroViajes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Numero de viajes para pedidos";
            this.Load += new System.EventHandler(this.frmNumeroViajes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFlujos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtNumeroViajes;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblNumeroViajesActual;
        private System.Windows.Forms.Label lblViajesActuales;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridView dgvFlujos;
        private System.Windows.Forms.Label lblProductos;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnGuardarProductos;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Label lblEstatusViajes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidadEnviar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIva;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImporte;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdProductoReferenciado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidadVenta;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivoPromocion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdIncidenciaCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescuento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPromocion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPromoAplicada;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecioCompra;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdProductoRemision;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRestante;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumeroViaje;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConfiguracion;
    }
}
