namespace Presentation.Formularios
{
    partial class frmCreditos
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreditos));
            this.dgvMovimientos = new System.Windows.Forms.DataGridView();
            this.colSeleccionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIdMovimientoSaldoFavor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdSaldoFavor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComentarios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conMontoInicial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conMonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoFinal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProcesado = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIdRemision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSucursalOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSucursalPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaProceso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbSolicitante = new System.Windows.Forms.GroupBox();
            this.txtReferencia = new System.Windows.Forms.TextBox();
            this.lblReferencia = new System.Windows.Forms.Label();
            this.cboFormaPago = new System.Windows.Forms.ComboBox();
            this.lblMetodoAbono = new System.Windows.Forms.Label();
            this.txtMontoSeleccionado = new System.Windows.Forms.TextBox();
            this.lblMontoSeleccionado = new System.Windows.Forms.Label();
            this.txtMontoFavor = new System.Windows.Forms.TextBox();
            this.lblCredito = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtConsecutivoElemento = new System.Windows.Forms.TextBox();
            this.cboSucursal = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMontoOrigen = new System.Windows.Forms.TextBox();
            this.cboOrigen = new System.Windows.Forms.ComboBox();
            this.lblAreaDestino = new System.Windows.Forms.Label();
            this.cboTipo = new System.Windows.Forms.ComboBox();
            this.lblAreaOrigen = new System.Windows.Forms.Label();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblSolicita = new System.Windows.Forms.Label();
            this.lblFechaRequisicion = new System.Windows.Forms.Label();
            this.txtFechaOrigen = new System.Windows.Forms.DateTimePicker();
            this.gbOrigen = new System.Windows.Forms.GroupBox();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.lblCliente = new System.Windows.Forms.Label();
            this.txtSaldoActual = new System.Windows.Forms.TextBox();
            this.lblSaldoActual = new System.Windows.Forms.Label();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.panelMontos = new System.Windows.Forms.Panel();
            this.txtMontoDisponible = new System.Windows.Forms.TextBox();
            this.txtCreditoMaximo = new System.Windows.Forms.TextBox();
            this.lblDisponible = new System.Windows.Forms.Label();
            this.lblSaldoMaximo = new System.Windows.Forms.Label();
            this.panelColumnas = new System.Windows.Forms.Panel();
            this.chkFechaPago = new System.Windows.Forms.CheckBox();
            this.chkSucursalPago = new System.Windows.Forms.CheckBox();
            this.chkSucursalOrigen = new System.Windows.Forms.CheckBox();
            this.chkUsuario = new System.Windows.Forms.CheckBox();
            this.btnExportar = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dtFechaInicio = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMovimientos)).BeginInit();
            this.gbSolicitante.SuspendLayout();
            this.gbOrigen.SuspendLayout();
            this.layoutBotones.SuspendLayout();
            this.panelMontos.SuspendLayout();
            this.panelColumnas.SuspendLayout();
            this.panel3.SuspendLayout();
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
            this.dgvMovimientos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSeleccionar,
            this.colIdMovimientoSaldoFavor,
            this.colIdSaldoFavor,
            this.conTipo,
            this.colOrigen,
            this.colFechaOrigen,
            this.colFolio,
            this.colComentarios,
            this.conMontoInicial,
            this.conMonto,
            this.colMontoFinal,
            this.colFechaCreacion,
            this.colUsuarioCreacion,
            this.colProcesado,
            this.colIdRemision,
            this.colSucursalOrigen,
            this.colSucursalPago,
            this.colFechaProceso});
            this.dgvMovimientos.EnableHeadersVisualStyles = false;
            this.dgvMovimientos.Location = new System.Drawing.Point(12, 230);
            this.dgvMovimientos.MultiSelect = false;
            this.dgvMovimientos.Name = "dgvMovimientos";
            this.dgvMovimientos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvMovimientos.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvMovimientos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMovimientos.RowTemplate.Height = 24;
            this.dgvMovimientos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMovimientos.Size = new System.Drawing.Size(1282, 489);
            this.dgvMovimientos.TabIndex = 128;
            this.dgvMovimientos.TabStop = false;
            this.dgvMovimientos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMovimientos_CellEndEdit);
            this.dgvMovimientos.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMovimientos_DataBindingComplete);
            this.dgvMovimientos.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvMovimientos_KeyUp);
            this.dgvMovimientos.Leave += new System.EventHandler(this.dgvMovimientos_Leave);
            this.dgvMovimientos.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvMovimientos_MouseUp);
            // 
            // colSeleccionar
            // 
            this.colSeleccionar.DataPropertyName = "seleccionado";
            this.colSeleccionar.HeaderText = "Sel.";
            this.colSeleccionar.Name = "colSeleccionar";
            this.colSeleccionar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSeleccionar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colSeleccionar.Width = 50;
            // 
            // colIdMovimientoSaldoFavor
            // 
            this.colIdMovimientoSaldoFavor.DataPropertyName = "idMovimientoCredito";
            this.colIdMovimientoSaldoFavor.HeaderText = "idMovimientoCredito";
            this.colIdMovimientoSaldoFavor.Name = "colIdMovimientoSaldoFavor";
            this.colIdMovimientoSaldoFavor.ReadOnly = true;
            this.colIdMovimientoSaldoFavor.Visible = false;
            // 
            // colIdSaldoFavor
            // 
            this.colIdSaldoFavor.DataPropertyName = "idSaldoFavor";
            this.colIdSaldoFavor.HeaderText = "idSaldoFavor";
            this.colIdSaldoFavor.Name = "colIdSaldoFavor";
            this.colIdSaldoFavor.ReadOnly = true;
            this.colIdSaldoFavor.Visible = false;
            // 
            // conTipo
            // 
            this.conTipo.DataPropertyName = "tipo";
            this.conTipo.HeaderText = "Tipo";
            this.conTipo.Name = "conTipo";
            this.conTipo.ReadOnly = true;
            this.conTipo.Width = 80;
            // 
            // colOrigen
            // 
            this.colOrigen.DataPropertyName = "origen";
            this.colOrigen.HeaderText = "Origen";
            this.colOrigen.Name = "colOrigen";
            this.colOrigen.ReadOnly = true;
            this.colOrigen.Width = 90;
            // 
            // colFechaOrigen
            // 
            this.colFechaOrigen.DataPropertyName = "fechaOrigen";
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = null;
            this.colFechaOrigen.DefaultCellStyle = dataGridViewCellStyle3;
            this.colFechaOrigen.HeaderText = "F. Origen";
            this.colFechaOrigen.Name = "colFechaOrigen";
            this.colFechaOrigen.ReadOnly = true;
            this.colFechaOrigen.Width = 80;
            // 
            // colFolio
            // 
            this.colFolio.DataPropertyName = "folio";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "00000";
            this.colFolio.DefaultCellStyle = dataGridViewCellStyle4;
            this.colFolio.HeaderText = "Folio";
            this.colFolio.Name = "colFolio";
            this.colFolio.ReadOnly = true;
            this.colFolio.Width = 80;
            // 
            // colComentarios
            // 
            this.colComentarios.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colComentarios.DataPropertyName = "comentarios";
            this.colComentarios.HeaderText = "Comentarios";
            this.colComentarios.Name = "colComentarios";
            this.colComentarios.ReadOnly = true;
            // 
            // conMontoInicial
            // 
            this.conMontoInicial.DataPropertyName = "montoInicial";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "C2";
            dataGridViewCellStyle5.NullValue = null;
            this.conMontoInicial.DefaultCellStyle = dataGridViewCellStyle5;
            this.conMontoInicial.HeaderText = "M. Inicial";
            this.conMontoInicial.Name = "conMontoInicial";
            this.conMontoInicial.ReadOnly = true;
            this.conMontoInicial.Width = 85;
            // 
            // conMonto
            // 
            this.conMonto.DataPropertyName = "monto";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "C2";
            this.conMonto.DefaultCellStyle = dataGridViewCellStyle6;
            this.conMonto.HeaderText = "Monto";
            this.conMonto.Name = "conMonto";
            this.conMonto.ReadOnly = true;
            this.conMonto.Width = 85;
            // 
            // colMontoFinal
            // 
            this.colMontoFinal.DataPropertyName = "montoFinal";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "C2";
            this.colMontoFinal.DefaultCellStyle = dataGridViewCellStyle7;
            this.colMontoFinal.HeaderText = "M. Final";
            this.colMontoFinal.Name = "colMontoFinal";
            this.colMontoFinal.ReadOnly = true;
            this.colMontoFinal.Width = 85;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "F. Creacion";
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.Width = 145;
            // 
            // colUsuarioCreacion
            // 
            this.colUsuarioCreacion.DataPropertyName = "usuarioCreacion";
            this.colUsuarioCreacion.HeaderText = "Usuario";
            this.colUsuarioCreacion.Name = "colUsuarioCreacion";
            this.colUsuarioCreacion.ReadOnly = true;
            this.colUsuarioCreacion.Visible = false;
            this.colUsuarioCreacion.Width = 90;
            // 
            // colProcesado
            // 
            this.colProcesado.DataPropertyName = "procesado";
            this.colProcesado.HeaderText = "Proc.";
            this.colProcesado.Name = "colProcesado";
            this.colProcesado.ReadOnly = true;
            this.colProcesado.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colProcesado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colProcesado.Visible = false;
            this.colProcesado.Width = 70;
            // 
            // colIdRemision
            // 
            this.colIdRemision.DataPropertyName = "idRemision";
            this.colIdRemision.HeaderText = "idRemision";
            this.colIdRemision.Name = "colIdRemision";
            this.colIdRemision.ReadOnly = true;
            this.colIdRemision.Visible = false;
            // 
            // colSucursalOrigen
            // 
            this.colSucursalOrigen.DataPropertyName = "sucursalStr";
            this.colSucursalOrigen.HeaderText = "S. Origen";
            this.colSucursalOrigen.Name = "colSucursalOrigen";
            this.colSucursalOrigen.ReadOnly = true;
            this.colSucursalOrigen.Visible = false;
            // 
            // colSucursalPago
            // 
            this.colSucursalPago.DataPropertyName = "sucursalProcesoStr";
            this.colSucursalPago.HeaderText = "S. Pago";
            this.colSucursalPago.Name = "colSucursalPago";
            this.colSucursalPago.ReadOnly = true;
            // 
            // colFechaProceso
            // 
            this.colFechaProceso.DataPropertyName = "fechaProcesoStr";
            this.colFechaProceso.HeaderText = "F. Pago";
            this.colFechaProceso.Name = "colFechaProceso";
            this.colFechaProceso.ReadOnly = true;
            this.colFechaProceso.Width = 165;
            // 
            // gbSolicitante
            // 
            this.gbSolicitante.Controls.Add(this.txtReferencia);
            this.gbSolicitante.Controls.Add(this.lblReferencia);
            this.gbSolicitante.Controls.Add(this.cboFormaPago);
            this.gbSolicitante.Controls.Add(this.lblMetodoAbono);
            this.gbSolicitante.Controls.Add(this.txtMontoSeleccionado);
            this.gbSolicitante.Controls.Add(this.lblMontoSeleccionado);
            this.gbSolicitante.Controls.Add(this.txtMontoFavor);
            this.gbSolicitante.Controls.Add(this.lblCredito);
            this.gbSolicitante.Controls.Add(this.label3);
            this.gbSolicitante.Controls.Add(this.txtConsecutivoElemento);
            this.gbSolicitante.Controls.Add(this.cboSucursal);
            this.gbSolicitante.Controls.Add(this.label2);
            this.gbSolicitante.Controls.Add(this.txtMontoOrigen);
            this.gbSolicitante.Controls.Add(this.cboOrigen);
            this.gbSolicitante.Controls.Add(this.lblAreaDestino);
            this.gbSolicitante.Controls.Add(this.cboTipo);
            this.gbSolicitante.Controls.Add(this.lblAreaOrigen);
            this.gbSolicitante.Controls.Add(this.lblComentarios);
            this.gbSolicitante.Controls.Add(this.txtComentarios);
            this.gbSolicitante.Controls.Add(this.lblSolicita);
            this.gbSolicitante.Controls.Add(this.lblFechaRequisicion);
            this.gbSolicitante.Controls.Add(this.txtFechaOrigen);
            this.gbSolicitante.Location = new System.Drawing.Point(12, 109);
            this.gbSolicitante.Name = "gbSolicitante";
            this.gbSolicitante.Size = new System.Drawing.Size(1282, 115);
            this.gbSolicitante.TabIndex = 130;
            this.gbSolicitante.TabStop = false;
            this.gbSolicitante.Text = "Información Saldo";
            // 
            // txtReferencia
            // 
            this.txtReferencia.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtReferencia.Enabled = false;
            this.txtReferencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.txtReferencia.Location = new System.Drawing.Point(978, 31);
            this.txtReferencia.MaxLength = 20;
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.Size = new System.Drawing.Size(153, 30);
            this.txtReferencia.TabIndex = 7;
            // 
            // lblReferencia
            // 
            this.lblReferencia.AutoSize = true;
            this.lblReferencia.BackColor = System.Drawing.Color.Transparent;
            this.lblReferencia.Location = new System.Drawing.Point(975, 15);
            this.lblReferencia.Name = "lblReferencia";
            this.lblReferencia.Size = new System.Drawing.Size(59, 13);
            this.lblReferencia.TabIndex = 139;
            this.lblReferencia.Text = "Referencia";
            // 
            // cboFormaPago
            // 
            this.cboFormaPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormaPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.2F, System.Drawing.FontStyle.Bold);
            this.cboFormaPago.FormattingEnabled = true;
            this.cboFormaPago.Location = new System.Drawing.Point(750, 31);
            this.cboFormaPago.Name = "cboFormaPago";
            this.cboFormaPago.Size = new System.Drawing.Size(222, 30);
            this.cboFormaPago.TabIndex = 6;
            this.cboFormaPago.SelectedValueChanged += new System.EventHandler(this.cboFormaPago_SelectedValueChanged);
            // 
            // lblMetodoAbono
            // 
            this.lblMetodoAbono.AutoSize = true;
            this.lblMetodoAbono.BackColor = System.Drawing.Color.Transparent;
            this.lblMetodoAbono.Location = new System.Drawing.Point(748, 15);
            this.lblMetodoAbono.Name = "lblMetodoAbono";
            this.lblMetodoAbono.Size = new System.Drawing.Size(77, 13);
            this.lblMetodoAbono.TabIndex = 138;
            this.lblMetodoAbono.Text = "Metodo Abono";
            // 
            // txtMontoSeleccionado
            // 
            this.txtMontoSeleccionado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMontoSeleccionado.BackColor = System.Drawing.SystemColors.Control;
            this.txtMontoSeleccionado.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMontoSeleccionado.Location = new System.Drawing.Point(1136, 32);
            this.txtMontoSeleccionado.MaxLength = 12;
            this.txtMontoSeleccionado.Name = "txtMontoSeleccionado";
            this.txtMontoSeleccionado.ReadOnly = true;
            this.txtMontoSeleccionado.Size = new System.Drawing.Size(140, 29);
            this.txtMontoSeleccionado.TabIndex = 8;
            this.txtMontoSeleccionado.Tag = "0";
            this.txtMontoSeleccionado.Text = "0.00";
            this.txtMontoSeleccionado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMontoSeleccionado
            // 
            this.lblMontoSeleccionado.AutoSize = true;
            this.lblMontoSeleccionado.BackColor = System.Drawing.Color.Transparent;
            this.lblMontoSeleccionado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblMontoSeleccionado.Location = new System.Drawing.Point(1133, 15);
            this.lblMontoSeleccionado.Name = "lblMontoSeleccionado";
            this.lblMontoSeleccionado.Size = new System.Drawing.Size(105, 13);
            this.lblMontoSeleccionado.TabIndex = 135;
            this.lblMontoSeleccionado.Text = "Monto Seleccionado";
            this.lblMontoSeleccionado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMontoFavor
            // 
            this.txtMontoFavor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMontoFavor.BackColor = System.Drawing.SystemColors.Control;
            this.txtMontoFavor.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMontoFavor.Location = new System.Drawing.Point(604, 32);
            this.txtMontoFavor.MaxLength = 12;
            this.txtMontoFavor.Name = "txtMontoFavor";
            this.txtMontoFavor.Size = new System.Drawing.Size(140, 29);
            this.txtMontoFavor.TabIndex = 5;
            this.txtMontoFavor.Tag = "0";
            this.txtMontoFavor.Text = "0.00";
            this.txtMontoFavor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMontoFavor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontoFavor_KeyPress);
            this.txtMontoFavor.Leave += new System.EventHandler(this.txtMontoFavor_Leave);
            // 
            // lblCredito
            // 
            this.lblCredito.AutoSize = true;
            this.lblCredito.BackColor = System.Drawing.Color.Transparent;
            this.lblCredito.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCredito.Location = new System.Drawing.Point(601, 14);
            this.lblCredito.Name = "lblCredito";
            this.lblCredito.Size = new System.Drawing.Size(37, 13);
            this.lblCredito.TabIndex = 133;
            this.lblCredito.Text = "Monto";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.Location = new System.Drawing.Point(355, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 131;
            this.label3.Text = "Folio";
            // 
            // txtConsecutivoElemento
            // 
            this.txtConsecutivoElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsecutivoElemento.BackColor = System.Drawing.SystemColors.Control;
            this.txtConsecutivoElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsecutivoElemento.Location = new System.Drawing.Point(358, 32);
            this.txtConsecutivoElemento.MaxLength = 8;
            this.txtConsecutivoElemento.Name = "txtConsecutivoElemento";
            this.txtConsecutivoElemento.Size = new System.Drawing.Size(89, 29);
            this.txtConsecutivoElemento.TabIndex = 3;
            this.txtConsecutivoElemento.Tag = "0";
            this.txtConsecutivoElemento.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtConsecutivoElemento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFolio_KeyDown);
            this.txtConsecutivoElemento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivoElemento_KeyPress);
            // 
            // cboSucursal
            // 
            this.cboSucursal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSucursal.FormattingEnabled = true;
            this.cboSucursal.Location = new System.Drawing.Point(359, 32);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new System.Drawing.Size(111, 28);
            this.cboSucursal.TabIndex = 3;
            this.cboSucursal.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.Location = new System.Drawing.Point(355, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 95;
            this.label2.Text = "Sucursal";
            this.label2.Visible = false;
            // 
            // txtMontoOrigen
            // 
            this.txtMontoOrigen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMontoOrigen.BackColor = System.Drawing.SystemColors.Control;
            this.txtMontoOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMontoOrigen.Location = new System.Drawing.Point(455, 32);
            this.txtMontoOrigen.MaxLength = 12;
            this.txtMontoOrigen.Name = "txtMontoOrigen";
            this.txtMontoOrigen.ReadOnly = true;
            this.txtMontoOrigen.Size = new System.Drawing.Size(140, 29);
            this.txtMontoOrigen.TabIndex = 4;
            this.txtMontoOrigen.TabStop = false;
            this.txtMontoOrigen.Text = "0.00";
            this.txtMontoOrigen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboOrigen
            // 
            this.cboOrigen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOrigen.FormattingEnabled = true;
            this.cboOrigen.Location = new System.Drawing.Point(115, 32);
            this.cboOrigen.Name = "cboOrigen";
            this.cboOrigen.Size = new System.Drawing.Size(116, 28);
            this.cboOrigen.TabIndex = 1;
            this.cboOrigen.SelectedIndexChanged += new System.EventHandler(this.cboOrigen_SelectedIndexChanged);
            this.cboOrigen.SelectedValueChanged += new System.EventHandler(this.cboOrigen_SelectedValueChanged);
            // 
            // lblAreaDestino
            // 
            this.lblAreaDestino.AutoSize = true;
            this.lblAreaDestino.BackColor = System.Drawing.Color.Transparent;
            this.lblAreaDestino.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblAreaDestino.Location = new System.Drawing.Point(111, 16);
            this.lblAreaDestino.Name = "lblAreaDestino";
            this.lblAreaDestino.Size = new System.Drawing.Size(38, 13);
            this.lblAreaDestino.TabIndex = 93;
            this.lblAreaDestino.Text = "Origen";
            // 
            // cboTipo
            // 
            this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTipo.FormattingEnabled = true;
            this.cboTipo.Items.AddRange(new object[] {
            "Generada",
            "Surtida",
            "Cancelada"});
            this.cboTipo.Location = new System.Drawing.Point(11, 32);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new System.Drawing.Size(95, 28);
            this.cboTipo.TabIndex = 0;
            this.cboTipo.SelectedValueChanged += new System.EventHandler(this.cboTipo_SelectedValueChanged);
            // 
            // lblAreaOrigen
            // 
            this.lblAreaOrigen.AutoSize = true;
            this.lblAreaOrigen.BackColor = System.Drawing.Color.Transparent;
            this.lblAreaOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblAreaOrigen.Location = new System.Drawing.Point(7, 16);
            this.lblAreaOrigen.Name = "lblAreaOrigen";
            this.lblAreaOrigen.Size = new System.Drawing.Size(28, 13);
            this.lblAreaOrigen.TabIndex = 90;
            this.lblAreaOrigen.Text = "Tipo";
            // 
            // lblComentarios
            // 
            this.lblComentarios.AutoSize = true;
            this.lblComentarios.BackColor = System.Drawing.Color.Transparent;
            this.lblComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblComentarios.Location = new System.Drawing.Point(8, 65);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.Size = new System.Drawing.Size(65, 13);
            this.lblComentarios.TabIndex = 87;
            this.lblComentarios.Text = "Comentarios";
            // 
            // txtComentarios
            // 
            this.txtComentarios.BackColor = System.Drawing.SystemColors.Control;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComentarios.Location = new System.Drawing.Point(11, 81);
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(1265, 26);
            this.txtComentarios.TabIndex = 9;
            // 
            // lblSolicita
            // 
            this.lblSolicita.AutoSize = true;
            this.lblSolicita.BackColor = System.Drawing.Color.Transparent;
            this.lblSolicita.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSolicita.Location = new System.Drawing.Point(452, 16);
            this.lblSolicita.Name = "lblSolicita";
            this.lblSolicita.Size = new System.Drawing.Size(71, 13);
            this.lblSolicita.TabIndex = 83;
            this.lblSolicita.Text = "Monto Origen";
            // 
            // lblFechaRequisicion
            // 
            this.lblFechaRequisicion.AutoSize = true;
            this.lblFechaRequisicion.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaRequisicion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblFechaRequisicion.Location = new System.Drawing.Point(235, 16);
            this.lblFechaRequisicion.Name = "lblFechaRequisicion";
            this.lblFechaRequisicion.Size = new System.Drawing.Size(71, 13);
            this.lblFechaRequisicion.TabIndex = 81;
            this.lblFechaRequisicion.Text = "Fecha Origen";
            // 
            // txtFechaOrigen
            // 
            this.txtFechaOrigen.CustomFormat = "dd/MM/yyyy";
            this.txtFechaOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaOrigen.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaOrigen.Location = new System.Drawing.Point(239, 33);
            this.txtFechaOrigen.Name = "txtFechaOrigen";
            this.txtFechaOrigen.Size = new System.Drawing.Size(113, 26);
            this.txtFechaOrigen.TabIndex = 2;
            // 
            // gbOrigen
            // 
            this.gbOrigen.BackColor = System.Drawing.Color.Transparent;
            this.gbOrigen.Controls.Add(this.txtCliente);
            this.gbOrigen.Controls.Add(this.lblCliente);
            this.gbOrigen.Location = new System.Drawing.Point(12, 49);
            this.gbOrigen.Name = "gbOrigen";
            this.gbOrigen.Size = new System.Drawing.Size(1282, 52);
            this.gbOrigen.TabIndex = 129;
            this.gbOrigen.TabStop = false;
            this.gbOrigen.Text = "Información del Cliente";
            // 
            // txtCliente
            // 
            this.txtCliente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCliente.BackColor = System.Drawing.SystemColors.Control;
            this.txtCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCliente.Location = new System.Drawing.Point(78, 14);
            this.txtCliente.MaxLength = 7;
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.ReadOnly = true;
            this.txtCliente.Size = new System.Drawing.Size(1198, 29);
            this.txtCliente.TabIndex = 57;
            this.txtCliente.TabStop = false;
            this.txtCliente.Tag = "0";
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.BackColor = System.Drawing.Color.Transparent;
            this.lblCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCliente.Location = new System.Drawing.Point(7, 20);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(65, 20);
            this.lblCliente.TabIndex = 56;
            this.lblCliente.Text = "Cliente";
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSaldoActual.BackColor = System.Drawing.SystemColors.Control;
            this.txtSaldoActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSaldoActual.Location = new System.Drawing.Point(345, 5);
            this.txtSaldoActual.MaxLength = 7;
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.ReadOnly = true;
            this.txtSaldoActual.Size = new System.Drawing.Size(135, 29);
            this.txtSaldoActual.TabIndex = 128;
            this.txtSaldoActual.TabStop = false;
            this.txtSaldoActual.Tag = "0";
            this.txtSaldoActual.Text = "0.00";
            this.txtSaldoActual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSaldoActual
            // 
            this.lblSaldoActual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaldoActual.AutoSize = true;
            this.lblSaldoActual.BackColor = System.Drawing.Color.Transparent;
            this.lblSaldoActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaldoActual.Location = new System.Drawing.Point(244, 11);
            this.lblSaldoActual.Name = "lblSaldoActual";
            this.lblSaldoActual.Size = new System.Drawing.Size(98, 20);
            this.lblSaldoActual.TabIndex = 129;
            this.lblSaldoActual.Text = "Consumido";
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.panel3);
            this.layoutBotones.Controls.Add(this.btnRefrescar);
            this.layoutBotones.Controls.Add(this.btnExportar);
            this.layoutBotones.Controls.Add(this.panelMontos);
            this.layoutBotones.Controls.Add(this.panelColumnas);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1303, 46);
            this.layoutBotones.TabIndex = 0;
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
            this.btnNueva.TabIndex = 0;
            this.btnNueva.TabStop = false;
            this.btnNueva.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNueva.UseVisualStyleBackColor = true;
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Enabled = false;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(50, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(41, 39);
            this.btnGuardar.TabIndex = 1;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Enabled = false;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(226, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(41, 39);
            this.btnRefrescar.TabIndex = 3;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // panelMontos
            // 
            this.panelMontos.Controls.Add(this.txtMontoDisponible);
            this.panelMontos.Controls.Add(this.txtSaldoActual);
            this.panelMontos.Controls.Add(this.txtCreditoMaximo);
            this.panelMontos.Controls.Add(this.lblDisponible);
            this.panelMontos.Controls.Add(this.lblSaldoActual);
            this.panelMontos.Controls.Add(this.lblSaldoMaximo);
            this.panelMontos.Location = new System.Drawing.Point(320, 3);
            this.panelMontos.Name = "panelMontos";
            this.panelMontos.Size = new System.Drawing.Size(728, 39);
            this.panelMontos.TabIndex = 10;
            // 
            // txtMontoDisponible
            // 
            this.txtMontoDisponible.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMontoDisponible.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtMontoDisponible.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMontoDisponible.Location = new System.Drawing.Point(581, 5);
            this.txtMontoDisponible.MaxLength = 7;
            this.txtMontoDisponible.Name = "txtMontoDisponible";
            this.txtMontoDisponible.ReadOnly = true;
            this.txtMontoDisponible.Size = new System.Drawing.Size(135, 29);
            this.txtMontoDisponible.TabIndex = 132;
            this.txtMontoDisponible.TabStop = false;
            this.txtMontoDisponible.Tag = "0";
            this.txtMontoDisponible.Text = "0.00";
            this.txtMontoDisponible.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCreditoMaximo
            // 
            this.txtCreditoMaximo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCreditoMaximo.BackColor = System.Drawing.SystemColors.Control;
            this.txtCreditoMaximo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCreditoMaximo.Location = new System.Drawing.Point(103, 5);
            this.txtCreditoMaximo.MaxLength = 7;
            this.txtCreditoMaximo.Name = "txtCreditoMaximo";
            this.txtCreditoMaximo.ReadOnly = true;
            this.txtCreditoMaximo.Size = new System.Drawing.Size(135, 29);
            this.txtCreditoMaximo.TabIndex = 130;
            this.txtCreditoMaximo.TabStop = false;
            this.txtCreditoMaximo.Tag = "0";
            this.txtCreditoMaximo.Text = "0.00";
            this.txtCreditoMaximo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDisponible
            // 
            this.lblDisponible.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDisponible.AutoSize = true;
            this.lblDisponible.BackColor = System.Drawing.Color.Transparent;
            this.lblDisponible.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisponible.Location = new System.Drawing.Point(486, 11);
            this.lblDisponible.Name = "lblDisponible";
            this.lblDisponible.Size = new System.Drawing.Size(93, 20);
            this.lblDisponible.TabIndex = 133;
            this.lblDisponible.Text = "Disponible";
            // 
            // lblSaldoMaximo
            // 
            this.lblSaldoMaximo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaldoMaximo.AutoSize = true;
            this.lblSaldoMaximo.BackColor = System.Drawing.Color.Transparent;
            this.lblSaldoMaximo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaldoMaximo.Location = new System.Drawing.Point(7, 11);
            this.lblSaldoMaximo.Name = "lblSaldoMaximo";
            this.lblSaldoMaximo.Size = new System.Drawing.Size(93, 20);
            this.lblSaldoMaximo.TabIndex = 131;
            this.lblSaldoMaximo.Text = "M. Máximo";
            // 
            // panelColumnas
            // 
            this.panelColumnas.Controls.Add(this.chkFechaPago);
            this.panelColumnas.Controls.Add(this.chkSucursalPago);
            this.panelColumnas.Controls.Add(this.chkSucursalOrigen);
            this.panelColumnas.Controls.Add(this.chkUsuario);
            this.panelColumnas.Location = new System.Drawing.Point(1054, 3);
            this.panelColumnas.Name = "panelColumnas";
            this.panelColumnas.Size = new System.Drawing.Size(181, 38);
            this.panelColumnas.TabIndex = 97;
            // 
            // chkFechaPago
            // 
            this.chkFechaPago.AutoSize = true;
            this.chkFechaPago.Checked = true;
            this.chkFechaPago.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFechaPago.Location = new System.Drawing.Point(80, 20);
            this.chkFechaPago.Name = "chkFechaPago";
            this.chkFechaPago.Size = new System.Drawing.Size(63, 17);
            this.chkFechaPago.TabIndex = 3;
            this.chkFechaPago.TabStop = false;
            this.chkFechaPago.Text = "F. Pago";
            this.chkFechaPago.UseVisualStyleBackColor = true;
            this.chkFechaPago.CheckedChanged += new System.EventHandler(this.chkFechaPago_CheckedChanged);
            // 
            // chkSucursalPago
            // 
            this.chkSucursalPago.AutoSize = true;
            this.chkSucursalPago.Checked = true;
            this.chkSucursalPago.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSucursalPago.Location = new System.Drawing.Point(80, 2);
            this.chkSucursalPago.Name = "chkSucursalPago";
            this.chkSucursalPago.Size = new System.Drawing.Size(64, 17);
            this.chkSucursalPago.TabIndex = 2;
            this.chkSucursalPago.TabStop = false;
            this.chkSucursalPago.Text = "S. Pago";
            this.chkSucursalPago.UseVisualStyleBackColor = true;
            this.chkSucursalPago.CheckedChanged += new System.EventHandler(this.chkSucursalPago_CheckedChanged);
            // 
            // chkSucursalOrigen
            // 
            this.chkSucursalOrigen.AutoSize = true;
            this.chkSucursalOrigen.Location = new System.Drawing.Point(2, 20);
            this.chkSucursalOrigen.Name = "chkSucursalOrigen";
            this.chkSucursalOrigen.Size = new System.Drawing.Size(70, 17);
            this.chkSucursalOrigen.TabIndex = 1;
            this.chkSucursalOrigen.TabStop = false;
            this.chkSucursalOrigen.Text = "S. Origen";
            this.chkSucursalOrigen.UseVisualStyleBackColor = true;
            this.chkSucursalOrigen.CheckedChanged += new System.EventHandler(this.chkSucursalOrigen_CheckedChanged);
            // 
            // chkUsuario
            // 
            this.chkUsuario.AutoSize = true;
            this.chkUsuario.Location = new System.Drawing.Point(2, 2);
            this.chkUsuario.Name = "chkUsuario";
            this.chkUsuario.Size = new System.Drawing.Size(62, 17);
            this.chkUsuario.TabIndex = 0;
            this.chkUsuario.TabStop = false;
            this.chkUsuario.Text = "Usuario";
            this.chkUsuario.UseVisualStyleBackColor = true;
            this.chkUsuario.CheckedChanged += new System.EventHandler(this.chkUsuario_CheckedChanged);
            // 
            // btnExportar
            // 
            this.btnExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnExportar.Image = ((System.Drawing.Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new System.Drawing.Point(273, 3);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(41, 39);
            this.btnExportar.TabIndex = 132;
            this.btnExportar.TabStop = false;
            this.btnExportar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dtFechaInicio);
            this.panel3.Location = new System.Drawing.Point(97, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(123, 39);
            this.panel3.TabIndex = 133;
            // 
            // dtFechaInicio
            // 
            this.dtFechaInicio.CustomFormat = "dd/MM/yyyy";
            this.dtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFechaInicio.Location = new System.Drawing.Point(5, 6);
            this.dtFechaInicio.Name = "dtFechaInicio";
            this.dtFechaInicio.Size = new System.Drawing.Size(113, 26);
            this.dtFechaInicio.TabIndex = 2;
            this.dtFechaInicio.TabStop = false;
            // 
            // frmCreditos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1303, 727);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.gbSolicitante);
            this.Controls.Add(this.gbOrigen);
            this.Controls.Add(this.dgvMovimientos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCreditos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Créditos";
            this.Load += new System.EventHandler(this.frmSaldoFavor_Load);
            this.Shown += new System.EventHandler(this.frmCreditos_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSaldoFavor_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMovimientos)).EndInit();
            this.gbSolicitante.ResumeLayout(false);
            this.gbSolicitante.PerformLayout();
            this.gbOrigen.ResumeLayout(false);
            this.gbOrigen.PerformLayout();
            this.layoutBotones.ResumeLayout(false);
            this.panelMontos.ResumeLayout(false);
            this.panelMontos.PerformLayout();
            this.panelColumnas.ResumeLayout(false);
            this.panelColumnas.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvMovimientos;
        private System.Windows.Forms.GroupBox gbSolicitante;
        private System.Windows.Forms.ComboBox cboOrigen;
        private System.Windows.Forms.Label lblAreaDestino;
        private System.Windows.Forms.ComboBox cboTipo;
        private System.Windows.Forms.Label lblAreaOrigen;
        private System.Windows.Forms.Label lblComentarios;
        private System.Windows.Forms.TextBox txtComentarios;
        private System.Windows.Forms.Label lblSolicita;
        private System.Windows.Forms.Label lblFechaRequisicion;
        private System.Windows.Forms.DateTimePicker txtFechaOrigen;
        private System.Windows.Forms.GroupBox gbOrigen;
        public System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.Label lblSaldoActual;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.ComboBox cboSucursal;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtConsecutivoElemento;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCredito;
        private System.Windows.Forms.TextBox txtMontoOrigen;
        private System.Windows.Forms.TextBox txtMontoFavor;
        private System.Windows.Forms.TextBox txtSaldoActual;
        private System.Windows.Forms.Panel panelMontos;
        private System.Windows.Forms.TextBox txtCreditoMaximo;
        private System.Windows.Forms.Label lblSaldoMaximo;
        private System.Windows.Forms.TextBox txtMontoDisponible;
        private System.Windows.Forms.Label lblDisponible;
        private System.Windows.Forms.TextBox txtMontoSeleccionado;
        private System.Windows.Forms.Label lblMontoSeleccionado;
        private System.Windows.Forms.TextBox txtReferencia;
        private System.Windows.Forms.Label lblReferencia;
        private System.Windows.Forms.ComboBox cboFormaPago;
        private System.Windows.Forms.Label lblMetodoAbono;
        private System.Windows.Forms.Button btnRefrescar;
        private System.Windows.Forms.Panel panelColumnas;
        private System.Windows.Forms.CheckBox chkSucursalOrigen;
        private System.Windows.Forms.CheckBox chkUsuario;
        private System.Windows.Forms.CheckBox chkFechaPago;
        private System.Windows.Forms.CheckBox chkSucursalPago;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSeleccionar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdMovimientoSaldoFavor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdSaldoFavor;
        private System.Windows.Forms.DataGridViewTextBoxColumn conTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComentarios;
        private System.Windows.Forms.DataGridViewTextBoxColumn conMontoInicial;
        private System.Windows.Forms.DataGridViewTextBoxColumn conMonto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoFinal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioCreacion;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colProcesado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdRemision;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSucursalOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSucursalPago;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaProceso;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DateTimePicker dtFechaInicio;
    }
}
