namespace Presentation.Formularios
{
    partial class frmPagar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPagar));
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
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblEstatusPago = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.panelFormasPago = new System.Windows.Forms.Panel();
            this.txtAbono = new System.Windows.Forms.TextBox();
            this.lblAbono = new System.Windows.Forms.Label();
            this.txtReferencia = new System.Windows.Forms.TextBox();
            this.lblReferencia = new System.Windows.Forms.Label();
            this.cboFormaPago = new System.Windows.Forms.ComboBox();
            this.lblFormaPago = new System.Windows.Forms.Label();
            this.dgvPagos = new System.Windows.Forms.DataGridView();
            this.txtTotalAbonado = new System.Windows.Forms.TextBox();
            this.lblTotalAbonado = new System.Windows.Forms.Label();
            this.lblCambio = new System.Windows.Forms.Label();
            this.txtCambio = new System.Windows.Forms.TextBox();
            this.txtTicketAgregar = new System.Windows.Forms.TextBox();
            this.txtRemisionAgregar = new System.Windows.Forms.TextBox();
            this.lblRemision = new System.Windows.Forms.Label();
            this.lblTicket = new System.Windows.Forms.Label();
            this.chkAgregar = new System.Windows.Forms.CheckBox();
            this.dgvElementosNoPagados = new System.Windows.Forms.DataGridView();
            this.colIdElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conConsecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipoElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEsOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdSucursalElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblFPago = new System.Windows.Forms.Label();
            this.lblFechaPago = new System.Windows.Forms.Label();
            this.lblUsuarioCobro = new System.Windows.Forms.Label();
            this.txtUsuarioPago = new System.Windows.Forms.TextBox();
            this.chkPagoParcial = new System.Windows.Forms.CheckBox();
            this.colIdFormaPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReferencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCambio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panelFormasPago.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvElementosNoPagados)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(583, 556);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(94, 41);
            this.btnCancelar.TabIndex = 0;
            this.btnCancelar.TabStop = false;
            this.btnCancelar.Text = "&Salir";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Enabled = false;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(461, 556);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(116, 41);
            this.btnGuardar.TabIndex = 0;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblEstatusPago);
            this.panel1.Controls.Add(this.txtTotal);
            this.panel1.Controls.Add(this.lblTotal);
            this.panel1.Location = new System.Drawing.Point(5, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(673, 49);
            this.panel1.TabIndex = 30;
            this.panel1.TabStop = true;
            // 
            // lblEstatusPago
            // 
            this.lblEstatusPago.BackColor = System.Drawing.Color.Green;
            this.lblEstatusPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstatusPago.Location = new System.Drawing.Point(6, 8);
            this.lblEstatusPago.Name = "lblEstatusPago";
            this.lblEstatusPago.Size = new System.Drawing.Size(361, 29);
            this.lblEstatusPago.TabIndex = 105;
            this.lblEstatusPago.Text = "Pagado Parcialmente";
            this.lblEstatusPago.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstatusPago.Visible = false;
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.txtTotal.Location = new System.Drawing.Point(499, 8);
            this.txtTotal.MaxLength = 20;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(162, 30);
            this.txtTotal.TabIndex = 0;
            this.txtTotal.TabStop = false;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(373, 11);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(124, 25);
            this.lblTotal.TabIndex = 44;
            this.lblTotal.Text = "Total Pagar";
            // 
            // panelFormasPago
            // 
            this.panelFormasPago.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelFormasPago.Controls.Add(this.txtAbono);
            this.panelFormasPago.Controls.Add(this.lblAbono);
            this.panelFormasPago.Controls.Add(this.txtReferencia);
            this.panelFormasPago.Controls.Add(this.lblReferencia);
            this.panelFormasPago.Controls.Add(this.cboFormaPago);
            this.panelFormasPago.Controls.Add(this.lblFormaPago);
            this.panelFormasPago.Location = new System.Drawing.Point(5, 274);
            this.panelFormasPago.Name = "panelFormasPago";
            this.panelFormasPago.Size = new System.Drawing.Size(673, 71);
            this.panelFormasPago.TabIndex = 0;
            this.panelFormasPago.TabStop = true;
            // 
            // txtAbono
            // 
            this.txtAbono.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtAbono.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.txtAbono.Location = new System.Drawing.Point(526, 21);
            this.txtAbono.MaxLength = 10;
            this.txtAbono.Name = "txtAbono";
            this.txtAbono.Size = new System.Drawing.Size(135, 30);
            this.txtAbono.TabIndex = 4;
            this.txtAbono.Text = "0.00";
            this.txtAbono.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAbono.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtReferencia_KeyDown);
            this.txtAbono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAbono_KeyPress);
            this.txtAbono.Leave += new System.EventHandler(this.txtAbono_Leave);
            // 
            // lblAbono
            // 
            this.lblAbono.AutoSize = true;
            this.lblAbono.BackColor = System.Drawing.Color.Transparent;
            this.lblAbono.Location = new System.Drawing.Point(523, 5);
            this.lblAbono.Name = "lblAbono";
            this.lblAbono.Size = new System.Drawing.Size(38, 13);
            this.lblAbono.TabIndex = 44;
            this.lblAbono.Text = "Abono";
            // 
            // txtReferencia
            // 
            this.txtReferencia.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtReferencia.Enabled = false;
            this.txtReferencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.txtReferencia.Location = new System.Drawing.Point(280, 21);
            this.txtReferencia.MaxLength = 20;
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.Size = new System.Drawing.Size(240, 30);
            this.txtReferencia.TabIndex = 3;
            this.txtReferencia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtReferencia_KeyDown);
            // 
            // lblReferencia
            // 
            this.lblReferencia.AutoSize = true;
            this.lblReferencia.BackColor = System.Drawing.Color.Transparent;
            this.lblReferencia.Location = new System.Drawing.Point(277, 5);
            this.lblReferencia.Name = "lblReferencia";
            this.lblReferencia.Size = new System.Drawing.Size(59, 13);
            this.lblReferencia.TabIndex = 40;
            this.lblReferencia.Text = "Referencia";
            // 
            // cboFormaPago
            // 
            this.cboFormaPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormaPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.2F, System.Drawing.FontStyle.Bold);
            this.cboFormaPago.FormattingEnabled = true;
            this.cboFormaPago.Location = new System.Drawing.Point(10, 21);
            this.cboFormaPago.Name = "cboFormaPago";
            this.cboFormaPago.Size = new System.Drawing.Size(262, 30);
            this.cboFormaPago.TabIndex = 0;
            this.cboFormaPago.SelectedValueChanged += new System.EventHandler(this.cboFormaPago_SelectedValueChanged);
            // 
            // lblFormaPago
            // 
            this.lblFormaPago.AutoSize = true;
            this.lblFormaPago.BackColor = System.Drawing.Color.Transparent;
            this.lblFormaPago.Location = new System.Drawing.Point(7, 5);
            this.lblFormaPago.Name = "lblFormaPago";
            this.lblFormaPago.Size = new System.Drawing.Size(63, 13);
            this.lblFormaPago.TabIndex = 39;
            this.lblFormaPago.Text = "Forma pago";
            // 
            // dgvPagos
            // 
            this.dgvPagos.AllowUserToAddRows = false;
            this.dgvPagos.AllowUserToDeleteRows = false;
            this.dgvPagos.AllowUserToResizeColumns = false;
            this.dgvPagos.AllowUserToResizeRows = false;
            this.dgvPagos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvPagos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPagos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPagos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPagos.ColumnHeadersHeight = 35;
            this.dgvPagos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPagos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdFormaPago,
            this.colDescripcion,
            this.colMonto,
            this.colReferencia,
            this.colComision,
            this.colCambio,
            this.colEstatus,
            this.colFechaPago,
            this.colUsuario});
            this.dgvPagos.EnableHeadersVisualStyles = false;
            this.dgvPagos.Location = new System.Drawing.Point(5, 351);
            this.dgvPagos.MultiSelect = false;
            this.dgvPagos.Name = "dgvPagos";
            this.dgvPagos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvPagos.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvPagos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPagos.RowTemplate.Height = 24;
            this.dgvPagos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPagos.Size = new System.Drawing.Size(672, 149);
            this.dgvPagos.TabIndex = 0;
            this.dgvPagos.TabStop = false;
            this.dgvPagos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPagos_KeyDown);
            this.dgvPagos.Leave += new System.EventHandler(this.dgvPagos_Leave);
            // 
            // txtTotalAbonado
            // 
            this.txtTotalAbonado.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtTotalAbonado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalAbonado.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalAbonado.Location = new System.Drawing.Point(471, 510);
            this.txtTotalAbonado.MaxLength = 5;
            this.txtTotalAbonado.Name = "txtTotalAbonado";
            this.txtTotalAbonado.ReadOnly = true;
            this.txtTotalAbonado.Size = new System.Drawing.Size(206, 40);
            this.txtTotalAbonado.TabIndex = 0;
            this.txtTotalAbonado.TabStop = false;
            this.txtTotalAbonado.Text = "0.00";
            this.txtTotalAbonado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotalAbonado
            // 
            this.lblTotalAbonado.AutoSize = true;
            this.lblTotalAbonado.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalAbonado.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAbonado.Location = new System.Drawing.Point(311, 519);
            this.lblTotalAbonado.Name = "lblTotalAbonado";
            this.lblTotalAbonado.Size = new System.Drawing.Size(154, 25);
            this.lblTotalAbonado.TabIndex = 48;
            this.lblTotalAbonado.Text = "Total Abonado";
            // 
            // lblCambio
            // 
            this.lblCambio.AutoSize = true;
            this.lblCambio.BackColor = System.Drawing.Color.Transparent;
            this.lblCambio.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCambio.Location = new System.Drawing.Point(0, 519);
            this.lblCambio.Name = "lblCambio";
            this.lblCambio.Size = new System.Drawing.Size(86, 25);
            this.lblCambio.TabIndex = 50;
            this.lblCambio.Text = "Cambio";
            // 
            // txtCambio
            // 
            this.txtCambio.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtCambio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCambio.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCambio.Location = new System.Drawing.Point(92, 510);
            this.txtCambio.MaxLength = 5;
            this.txtCambio.Name = "txtCambio";
            this.txtCambio.ReadOnly = true;
            this.txtCambio.Size = new System.Drawing.Size(169, 40);
            this.txtCambio.TabIndex = 49;
            this.txtCambio.TabStop = false;
            this.txtCambio.Text = "0.00";
            this.txtCambio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTicketAgregar
            // 
            this.txtTicketAgregar.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtTicketAgregar.Enabled = false;
            this.txtTicketAgregar.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.txtTicketAgregar.Location = new System.Drawing.Point(191, 106);
            this.txtTicketAgregar.MaxLength = 20;
            this.txtTicketAgregar.Name = "txtTicketAgregar";
            this.txtTicketAgregar.Size = new System.Drawing.Size(152, 30);
            this.txtTicketAgregar.TabIndex = 1;
            this.txtTicketAgregar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTicketAgregar_KeyDown);
            this.txtTicketAgregar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTicketAgregar_KeyPress);
            // 
            // txtRemisionAgregar
            // 
            this.txtRemisionAgregar.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRemisionAgregar.Enabled = false;
            this.txtRemisionAgregar.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.txtRemisionAgregar.Location = new System.Drawing.Point(526, 106);
            this.txtRemisionAgregar.MaxLength = 20;
            this.txtRemisionAgregar.Name = "txtRemisionAgregar";
            this.txtRemisionAgregar.Size = new System.Drawing.Size(152, 30);
            this.txtRemisionAgregar.TabIndex = 2;
            this.txtRemisionAgregar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemisionAgregar_KeyDown);
            this.txtRemisionAgregar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemisionAgregar_KeyPress);
            // 
            // lblRemision
            // 
            this.lblRemision.AutoSize = true;
            this.lblRemision.BackColor = System.Drawing.Color.Transparent;
            this.lblRemision.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemision.Location = new System.Drawing.Point(447, 113);
            this.lblRemision.Name = "lblRemision";
            this.lblRemision.Size = new System.Drawing.Size(73, 16);
            this.lblRemision.TabIndex = 45;
            this.lblRemision.Text = "Remisión";
            // 
            // lblTicket
            // 
            this.lblTicket.AutoSize = true;
            this.lblTicket.BackColor = System.Drawing.Color.Transparent;
            this.lblTicket.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTicket.Location = new System.Drawing.Point(134, 113);
            this.lblTicket.Name = "lblTicket";
            this.lblTicket.Size = new System.Drawing.Size(51, 16);
            this.lblTicket.TabIndex = 53;
            this.lblTicket.Text = "Ticket";
            // 
            // chkAgregar
            // 
            this.chkAgregar.AutoSize = true;
            this.chkAgregar.BackColor = System.Drawing.Color.Transparent;
            this.chkAgregar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAgregar.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAgregar.Location = new System.Drawing.Point(9, 111);
            this.chkAgregar.Name = "chkAgregar";
            this.chkAgregar.Size = new System.Drawing.Size(85, 22);
            this.chkAgregar.TabIndex = 54;
            this.chkAgregar.TabStop = false;
            this.chkAgregar.Text = "Agregar";
            this.chkAgregar.UseVisualStyleBackColor = false;
            this.chkAgregar.CheckedChanged += new System.EventHandler(this.chkAgregar_CheckedChanged);
            // 
            // dgvElementosNoPagados
            // 
            this.dgvElementosNoPagados.AllowUserToAddRows = false;
            this.dgvElementosNoPagados.AllowUserToDeleteRows = false;
            this.dgvElementosNoPagados.AllowUserToResizeColumns = false;
            this.dgvElementosNoPagados.AllowUserToResizeRows = false;
            this.dgvElementosNoPagados.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvElementosNoPagados.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvElementosNoPagados.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvElementosNoPagados.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvElementosNoPagados.ColumnHeadersHeight = 35;
            this.dgvElementosNoPagados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvElementosNoPagados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdElemento,
            this.conConsecutivo,
            this.colMontoElemento,
            this.colTipoElemento,
            this.colFecha,
            this.colElemento,
            this.colEsOrigen,
            this.colIdSucursalElemento});
            this.dgvElementosNoPagados.EnableHeadersVisualStyles = false;
            this.dgvElementosNoPagados.Location = new System.Drawing.Point(5, 144);
            this.dgvElementosNoPagados.MultiSelect = false;
            this.dgvElementosNoPagados.Name = "dgvElementosNoPagados";
            this.dgvElementosNoPagados.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvElementosNoPagados.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgvElementosNoPagados.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvElementosNoPagados.RowTemplate.Height = 24;
            this.dgvElementosNoPagados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvElementosNoPagados.Size = new System.Drawing.Size(672, 124);
            this.dgvElementosNoPagados.TabIndex = 55;
            this.dgvElementosNoPagados.TabStop = false;
            this.dgvElementosNoPagados.Leave += new System.EventHandler(this.dgvElementosNoPagados_Leave);
            // 
            // colIdElemento
            // 
            this.colIdElemento.DataPropertyName = "idElemento";
            this.colIdElemento.HeaderText = "idElemento";
            this.colIdElemento.Name = "colIdElemento";
            this.colIdElemento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdElemento.Visible = false;
            // 
            // conConsecutivo
            // 
            this.conConsecutivo.DataPropertyName = "consecutivo";
            this.conConsecutivo.HeaderText = "Folio";
            this.conConsecutivo.Name = "conConsecutivo";
            this.conConsecutivo.ReadOnly = true;
            this.conConsecutivo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.conConsecutivo.Width = 90;
            // 
            // colMontoElemento
            // 
            this.colMontoElemento.DataPropertyName = "monto";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "C2";
            dataGridViewCellStyle5.NullValue = "0.00";
            this.colMontoElemento.DefaultCellStyle = dataGridViewCellStyle5;
            this.colMontoElemento.HeaderText = "Monto";
            this.colMontoElemento.Name = "colMontoElemento";
            this.colMontoElemento.ReadOnly = true;
            this.colMontoElemento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMontoElemento.Width = 200;
            // 
            // colTipoElemento
            // 
            this.colTipoElemento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTipoElemento.DataPropertyName = "tipoElemento";
            this.colTipoElemento.HeaderText = "Tipo Elemento";
            this.colTipoElemento.Name = "colTipoElemento";
            this.colTipoElemento.ReadOnly = true;
            // 
            // colFecha
            // 
            this.colFecha.DataPropertyName = "fecha";
            dataGridViewCellStyle6.Format = "d";
            dataGridViewCellStyle6.NullValue = null;
            this.colFecha.DefaultCellStyle = dataGridViewCellStyle6;
            this.colFecha.HeaderText = "Fecha";
            this.colFecha.Name = "colFecha";
            this.colFecha.ReadOnly = true;
            this.colFecha.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFecha.Width = 110;
            // 
            // colElemento
            // 
            this.colElemento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colElemento.DataPropertyName = "elemento";
            this.colElemento.HeaderText = "Elemento";
            this.colElemento.Name = "colElemento";
            this.colElemento.ReadOnly = true;
            this.colElemento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colElemento.Visible = false;
            // 
            // colEsOrigen
            // 
            this.colEsOrigen.DataPropertyName = "esOrigen";
            this.colEsOrigen.HeaderText = "esOrigen";
            this.colEsOrigen.Name = "colEsOrigen";
            this.colEsOrigen.ReadOnly = true;
            this.colEsOrigen.Visible = false;
            // 
            // colIdSucursalElemento
            // 
            this.colIdSucursalElemento.DataPropertyName = "idSucursalElemento";
            this.colIdSucursalElemento.HeaderText = "idSucursalElemento";
            this.colIdSucursalElemento.Name = "colIdSucursalElemento";
            this.colIdSucursalElemento.ReadOnly = true;
            this.colIdSucursalElemento.Visible = false;
            // 
            // lblFPago
            // 
            this.lblFPago.AutoSize = true;
            this.lblFPago.BackColor = System.Drawing.Color.Transparent;
            this.lblFPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFPago.Location = new System.Drawing.Point(415, 8);
            this.lblFPago.Name = "lblFPago";
            this.lblFPago.Size = new System.Drawing.Size(128, 25);
            this.lblFPago.TabIndex = 56;
            this.lblFPago.Text = "Fecha Pago";
            // 
            // lblFechaPago
            // 
            this.lblFechaPago.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaPago.Location = new System.Drawing.Point(549, 8);
            this.lblFechaPago.Name = "lblFechaPago";
            this.lblFechaPago.Size = new System.Drawing.Size(128, 25);
            this.lblFechaPago.TabIndex = 57;
            // 
            // lblUsuarioCobro
            // 
            this.lblUsuarioCobro.AutoSize = true;
            this.lblUsuarioCobro.BackColor = System.Drawing.Color.Transparent;
            this.lblUsuarioCobro.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuarioCobro.Location = new System.Drawing.Point(6, 12);
            this.lblUsuarioCobro.Name = "lblUsuarioCobro";
            this.lblUsuarioCobro.Size = new System.Drawing.Size(106, 16);
            this.lblUsuarioCobro.TabIndex = 59;
            this.lblUsuarioCobro.Text = "Usuario cobra";
            // 
            // txtUsuarioPago
            // 
            this.txtUsuarioPago.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtUsuarioPago.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUsuarioPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.txtUsuarioPago.Location = new System.Drawing.Point(115, 5);
            this.txtUsuarioPago.MaxLength = 20;
            this.txtUsuarioPago.Name = "txtUsuarioPago";
            this.txtUsuarioPago.ReadOnly = true;
            this.txtUsuarioPago.Size = new System.Drawing.Size(164, 30);
            this.txtUsuarioPago.TabIndex = 58;
            this.txtUsuarioPago.TabStop = false;
            // 
            // chkPagoParcial
            // 
            this.chkPagoParcial.AutoSize = true;
            this.chkPagoParcial.BackColor = System.Drawing.SystemColors.Control;
            this.chkPagoParcial.Enabled = false;
            this.chkPagoParcial.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.chkPagoParcial.Location = new System.Drawing.Point(5, 569);
            this.chkPagoParcial.Name = "chkPagoParcial";
            this.chkPagoParcial.Size = new System.Drawing.Size(146, 28);
            this.chkPagoParcial.TabIndex = 104;
            this.chkPagoParcial.TabStop = false;
            this.chkPagoParcial.Text = "Pago Parcial";
            this.chkPagoParcial.UseVisualStyleBackColor = false;
            this.chkPagoParcial.Visible = false;
            this.chkPagoParcial.CheckedChanged += new System.EventHandler(this.chkPagoParcial_CheckedChanged);
            // 
            // colIdFormaPago
            // 
            this.colIdFormaPago.DataPropertyName = "idFormaPago";
            this.colIdFormaPago.HeaderText = "idFormaPago";
            this.colIdFormaPago.Name = "colIdFormaPago";
            this.colIdFormaPago.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdFormaPago.Visible = false;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.DataPropertyName = "descripcion";
            this.colDescripcion.HeaderText = "Forma Pago";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMonto
            // 
            this.colMonto.DataPropertyName = "monto";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "C2";
            dataGridViewCellStyle7.NullValue = "0.00";
            this.colMonto.DefaultCellStyle = dataGridViewCellStyle7;
            this.colMonto.HeaderText = "Monto";
            this.colMonto.Name = "colMonto";
            this.colMonto.ReadOnly = true;
            this.colMonto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colReferencia
            // 
            this.colReferencia.DataPropertyName = "referencia";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colReferencia.DefaultCellStyle = dataGridViewCellStyle8;
            this.colReferencia.HeaderText = "Referencia";
            this.colReferencia.Name = "colReferencia";
            this.colReferencia.ReadOnly = true;
            this.colReferencia.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colComision
            // 
            this.colComision.DataPropertyName = "comision";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "C2";
            dataGridViewCellStyle9.NullValue = "0.00";
            this.colComision.DefaultCellStyle = dataGridViewCellStyle9;
            this.colComision.HeaderText = "Com.";
            this.colComision.Name = "colComision";
            this.colComision.ReadOnly = true;
            this.colComision.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colComision.Width = 60;
            // 
            // colCambio
            // 
            this.colCambio.DataPropertyName = "cambio";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "C2";
            dataGridViewCellStyle10.NullValue = "0.00";
            this.colCambio.DefaultCellStyle = dataGridViewCellStyle10;
            this.colCambio.HeaderText = "Cambio";
            this.colCambio.Name = "colCambio";
            this.colCambio.ReadOnly = true;
            this.colCambio.Visible = false;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "estatus";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            this.colEstatus.Visible = false;
            // 
            // colFechaPago
            // 
            this.colFechaPago.HeaderText = "Fecha";
            this.colFechaPago.Name = "colFechaPago";
            this.colFechaPago.ReadOnly = true;
            this.colFechaPago.Width = 160;
            // 
            // colUsuario
            // 
            this.colUsuario.HeaderText = "Usuario";
            this.colUsuario.Name = "colUsuario";
            this.colUsuario.ReadOnly = true;
            this.colUsuario.Width = 90;
            // 
            // frmPagar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 602);
            this.Controls.Add(this.chkPagoParcial);
            this.Controls.Add(this.txtUsuarioPago);
            this.Controls.Add(this.lblFechaPago);
            this.Controls.Add(this.lblFPago);
            this.Controls.Add(this.dgvElementosNoPagados);
            this.Controls.Add(this.chkAgregar);
            this.Controls.Add(this.lblTicket);
            this.Controls.Add(this.lblRemision);
            this.Controls.Add(this.txtRemisionAgregar);
            this.Controls.Add(this.txtTicketAgregar);
            this.Controls.Add(this.lblCambio);
            this.Controls.Add(this.txtCambio);
            this.Controls.Add(this.lblTotalAbonado);
            this.Controls.Add(this.txtTotalAbonado);
            this.Controls.Add(this.dgvPagos);
            this.Controls.Add(this.panelFormasPago);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.lblUsuarioCobro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPagar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pago de remisiones y tickets";
            this.Load += new System.EventHandler(this.frmPagar_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelFormasPago.ResumeLayout(false);
            this.panelFormasPago.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvElementosNoPagados)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Panel panelFormasPago;
        private System.Windows.Forms.TextBox txtAbono;
        private System.Windows.Forms.Label lblAbono;
        private System.Windows.Forms.TextBox txtReferencia;
        private System.Windows.Forms.Label lblReferencia;
        private System.Windows.Forms.ComboBox cboFormaPago;
        private System.Windows.Forms.Label lblFormaPago;
        private System.Windows.Forms.DataGridView dgvPagos;
        private System.Windows.Forms.TextBox txtTotalAbonado;
        private System.Windows.Forms.Label lblTotalAbonado;
        private System.Windows.Forms.Label lblCambio;
        private System.Windows.Forms.TextBox txtCambio;
        private System.Windows.Forms.TextBox txtTicketAgregar;
        private System.Windows.Forms.TextBox txtRemisionAgregar;
        private System.Windows.Forms.Label lblRemision;
        private System.Windows.Forms.Label lblTicket;
        private System.Windows.Forms.CheckBox chkAgregar;
        private System.Windows.Forms.DataGridView dgvElementosNoPagados;
        private System.Windows.Forms.Label lblFPago;
        private System.Windows.Forms.Label lblFechaPago;
        private System.Windows.Forms.Label lblUsuarioCobro;
        private System.Windows.Forms.TextBox txtUsuarioPago;
        private System.Windows.Forms.Label lblEstatusPago;
        private System.Windows.Forms.CheckBox chkPagoParcial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn conConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipoElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn colElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEsOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdSucursalElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdFormaPago;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMonto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReferencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComision;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCambio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaPago;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuario;
    }
}
