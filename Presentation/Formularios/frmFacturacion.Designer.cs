namespace Presentation.Formularios
{
    partial class frmFacturacion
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFacturacion));
            this.txtFolio = new System.Windows.Forms.TextBox();
            this.lblFolio = new System.Windows.Forms.Label();
            this.cboVersion = new System.Windows.Forms.ComboBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.panelComprobante = new System.Windows.Forms.Panel();
            this.cboExportacion = new System.Windows.Forms.ComboBox();
            this.txtConfirmacion = new System.Windows.Forms.TextBox();
            this.lblCofirmacion = new System.Windows.Forms.Label();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.txtLugarExpedicion = new System.Windows.Forms.TextBox();
            this.lblFecha = new System.Windows.Forms.Label();
            this.txtFecha = new System.Windows.Forms.TextBox();
            this.lblLugarExpedicion = new System.Windows.Forms.Label();
            this.txtLugarExpedicionCp = new System.Windows.Forms.TextBox();
            this.cboMoneda = new System.Windows.Forms.ComboBox();
            this.cboMetodoPago = new System.Windows.Forms.ComboBox();
            this.cboTipoComprobante = new System.Windows.Forms.ComboBox();
            this.lblFormaPago = new System.Windows.Forms.Label();
            this.cboFormaPago = new System.Windows.Forms.ComboBox();
            this.lblSerie = new System.Windows.Forms.Label();
            this.lblMetodoPago = new System.Windows.Forms.Label();
            this.lblMoneda = new System.Windows.Forms.Label();
            this.lblTipoComprobante = new System.Windows.Forms.Label();
            this.lblExportacion = new System.Windows.Forms.Label();
            this.panelEmisor = new System.Windows.Forms.Panel();
            this.lblRegimenFiscalEmisor = new System.Windows.Forms.Label();
            this.txtNombreEmisor = new System.Windows.Forms.TextBox();
            this.cboRegimenFiscalEmisor = new System.Windows.Forms.ComboBox();
            this.txtRfcEmisor = new System.Windows.Forms.TextBox();
            this.lblRfcEmisor = new System.Windows.Forms.Label();
            this.panelReceptor = new System.Windows.Forms.Panel();
            this.lblCodigoPostal = new System.Windows.Forms.Label();
            this.txtDomicilioFiscalReceptor = new System.Windows.Forms.TextBox();
            this.txtCorreo = new System.Windows.Forms.TextBox();
            this.lblCorreo = new System.Windows.Forms.Label();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.lblUsoCFDI = new System.Windows.Forms.Label();
            this.cboUsoCfdi = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNombreReceptor = new System.Windows.Forms.TextBox();
            this.cboRegimenFiscalReceptor = new System.Windows.Forms.ComboBox();
            this.lblReceptor = new System.Windows.Forms.Label();
            this.txtRfcReceptor = new System.Windows.Forms.TextBox();
            this.lblDomicilio = new System.Windows.Forms.Label();
            this.dgvConceptos = new System.Windows.Forms.DataGridView();
            this.colIdRemision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClaveProdServ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNoIdentificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecionCompra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValorUnitario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoImpuesto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colObjetoImp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImpuesto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipoFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTasaOCuota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSubtotal = new System.Windows.Forms.Label();
            this.txtSubtotal = new System.Windows.Forms.TextBox();
            this.lblva = new System.Windows.Forms.Label();
            this.txtIva = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.lblDescuento = new System.Windows.Forms.Label();
            this.txtDescuento = new System.Windows.Forms.TextBox();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panelParametro = new System.Windows.Forms.Panel();
            this.txtConsecutivoRemision = new System.Windows.Forms.TextBox();
            this.lblRemision = new System.Windows.Forms.Label();
            this.btnFacturar = new System.Windows.Forms.Button();
            this.btnComprobantes = new System.Windows.Forms.Button();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            this.panelComprobante.SuspendLayout();
            this.panelEmisor.SuspendLayout();
            this.panelReceptor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConceptos)).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.panelParametro.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFolio
            // 
            this.txtFolio.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtFolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtFolio.Location = new System.Drawing.Point(1133, 35);
            this.txtFolio.MaxLength = 7;
            this.txtFolio.Name = "txtFolio";
            this.txtFolio.ReadOnly = true;
            this.txtFolio.Size = new System.Drawing.Size(75, 24);
            this.txtFolio.TabIndex = 9;
            this.txtFolio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.BackColor = System.Drawing.Color.Transparent;
            this.lblFolio.Location = new System.Drawing.Point(1103, 42);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(29, 13);
            this.lblFolio.TabIndex = 44;
            this.lblFolio.Text = "Folio";
            // 
            // cboVersion
            // 
            this.cboVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVersion.Enabled = false;
            this.cboVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboVersion.FormattingEnabled = true;
            this.cboVersion.Location = new System.Drawing.Point(54, 7);
            this.cboVersion.Name = "cboVersion";
            this.cboVersion.Size = new System.Drawing.Size(52, 24);
            this.cboVersion.TabIndex = 0;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Location = new System.Drawing.Point(3, 12);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(42, 13);
            this.lblVersion.TabIndex = 58;
            this.lblVersion.Text = "Versión";
            // 
            // panelComprobante
            // 
            this.panelComprobante.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelComprobante.Controls.Add(this.cboExportacion);
            this.panelComprobante.Controls.Add(this.txtConfirmacion);
            this.panelComprobante.Controls.Add(this.lblCofirmacion);
            this.panelComprobante.Controls.Add(this.txtSerie);
            this.panelComprobante.Controls.Add(this.txtLugarExpedicion);
            this.panelComprobante.Controls.Add(this.lblFecha);
            this.panelComprobante.Controls.Add(this.txtFecha);
            this.panelComprobante.Controls.Add(this.lblLugarExpedicion);
            this.panelComprobante.Controls.Add(this.txtLugarExpedicionCp);
            this.panelComprobante.Controls.Add(this.cboMoneda);
            this.panelComprobante.Controls.Add(this.cboMetodoPago);
            this.panelComprobante.Controls.Add(this.cboTipoComprobante);
            this.panelComprobante.Controls.Add(this.lblFormaPago);
            this.panelComprobante.Controls.Add(this.cboFormaPago);
            this.panelComprobante.Controls.Add(this.lblSerie);
            this.panelComprobante.Controls.Add(this.txtFolio);
            this.panelComprobante.Controls.Add(this.lblVersion);
            this.panelComprobante.Controls.Add(this.cboVersion);
            this.panelComprobante.Controls.Add(this.lblMetodoPago);
            this.panelComprobante.Controls.Add(this.lblMoneda);
            this.panelComprobante.Controls.Add(this.lblTipoComprobante);
            this.panelComprobante.Controls.Add(this.lblFolio);
            this.panelComprobante.Controls.Add(this.lblExportacion);
            this.panelComprobante.Location = new System.Drawing.Point(9, 50);
            this.panelComprobante.Name = "panelComprobante";
            this.panelComprobante.Size = new System.Drawing.Size(1215, 72);
            this.panelComprobante.TabIndex = 0;
            this.panelComprobante.TabStop = true;
            // 
            // cboExportacion
            // 
            this.cboExportacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExportacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboExportacion.FormattingEnabled = true;
            this.cboExportacion.Location = new System.Drawing.Point(865, 37);
            this.cboExportacion.Name = "cboExportacion";
            this.cboExportacion.Size = new System.Drawing.Size(127, 24);
            this.cboExportacion.TabIndex = 101;
            // 
            // txtConfirmacion
            // 
            this.txtConfirmacion.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtConfirmacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtConfirmacion.Location = new System.Drawing.Point(715, 35);
            this.txtConfirmacion.MaxLength = 5;
            this.txtConfirmacion.Name = "txtConfirmacion";
            this.txtConfirmacion.Size = new System.Drawing.Size(85, 24);
            this.txtConfirmacion.TabIndex = 100;
            this.txtConfirmacion.TabStop = false;
            // 
            // lblCofirmacion
            // 
            this.lblCofirmacion.AutoSize = true;
            this.lblCofirmacion.BackColor = System.Drawing.Color.Transparent;
            this.lblCofirmacion.Location = new System.Drawing.Point(644, 42);
            this.lblCofirmacion.Name = "lblCofirmacion";
            this.lblCofirmacion.Size = new System.Drawing.Size(68, 13);
            this.lblCofirmacion.TabIndex = 74;
            this.lblCofirmacion.Text = "Confirmacion";
            // 
            // txtSerie
            // 
            this.txtSerie.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtSerie.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtSerie.Location = new System.Drawing.Point(1032, 35);
            this.txtSerie.MaxLength = 10;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.ReadOnly = true;
            this.txtSerie.Size = new System.Drawing.Size(69, 24);
            this.txtSerie.TabIndex = 8;
            this.txtSerie.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLugarExpedicion
            // 
            this.txtLugarExpedicion.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtLugarExpedicion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtLugarExpedicion.Location = new System.Drawing.Point(109, 35);
            this.txtLugarExpedicion.MaxLength = 100;
            this.txtLugarExpedicion.Name = "txtLugarExpedicion";
            this.txtLugarExpedicion.ReadOnly = true;
            this.txtLugarExpedicion.Size = new System.Drawing.Size(380, 24);
            this.txtLugarExpedicion.TabIndex = 6;
            // 
            // lblFecha
            // 
            this.lblFecha.AutoSize = true;
            this.lblFecha.BackColor = System.Drawing.Color.Transparent;
            this.lblFecha.Location = new System.Drawing.Point(492, 42);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(37, 13);
            this.lblFecha.TabIndex = 72;
            this.lblFecha.Text = "Fecha";
            // 
            // txtFecha
            // 
            this.txtFecha.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtFecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtFecha.Location = new System.Drawing.Point(527, 35);
            this.txtFecha.MaxLength = 10;
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.ReadOnly = true;
            this.txtFecha.Size = new System.Drawing.Size(112, 24);
            this.txtFecha.TabIndex = 7;
            // 
            // lblLugarExpedicion
            // 
            this.lblLugarExpedicion.AutoSize = true;
            this.lblLugarExpedicion.BackColor = System.Drawing.Color.Transparent;
            this.lblLugarExpedicion.Location = new System.Drawing.Point(3, 42);
            this.lblLugarExpedicion.Name = "lblLugarExpedicion";
            this.lblLugarExpedicion.Size = new System.Drawing.Size(40, 13);
            this.lblLugarExpedicion.TabIndex = 70;
            this.lblLugarExpedicion.Text = "L. Exp.";
            // 
            // txtLugarExpedicionCp
            // 
            this.txtLugarExpedicionCp.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtLugarExpedicionCp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtLugarExpedicionCp.Location = new System.Drawing.Point(54, 35);
            this.txtLugarExpedicionCp.MaxLength = 5;
            this.txtLugarExpedicionCp.Name = "txtLugarExpedicionCp";
            this.txtLugarExpedicionCp.ReadOnly = true;
            this.txtLugarExpedicionCp.Size = new System.Drawing.Size(55, 24);
            this.txtLugarExpedicionCp.TabIndex = 5;
            // 
            // cboMoneda
            // 
            this.cboMoneda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMoneda.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboMoneda.FormattingEnabled = true;
            this.cboMoneda.Location = new System.Drawing.Point(1048, 7);
            this.cboMoneda.Name = "cboMoneda";
            this.cboMoneda.Size = new System.Drawing.Size(160, 24);
            this.cboMoneda.TabIndex = 4;
            // 
            // cboMetodoPago
            // 
            this.cboMetodoPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMetodoPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboMetodoPago.FormattingEnabled = true;
            this.cboMetodoPago.Location = new System.Drawing.Point(677, 7);
            this.cboMetodoPago.Name = "cboMetodoPago";
            this.cboMetodoPago.Size = new System.Drawing.Size(313, 24);
            this.cboMetodoPago.TabIndex = 3;
            // 
            // cboTipoComprobante
            // 
            this.cboTipoComprobante.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoComprobante.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboTipoComprobante.FormattingEnabled = true;
            this.cboTipoComprobante.Location = new System.Drawing.Point(139, 7);
            this.cboTipoComprobante.Name = "cboTipoComprobante";
            this.cboTipoComprobante.Size = new System.Drawing.Size(109, 24);
            this.cboTipoComprobante.TabIndex = 1;
            // 
            // lblFormaPago
            // 
            this.lblFormaPago.AutoSize = true;
            this.lblFormaPago.BackColor = System.Drawing.Color.Transparent;
            this.lblFormaPago.Location = new System.Drawing.Point(254, 12);
            this.lblFormaPago.Name = "lblFormaPago";
            this.lblFormaPago.Size = new System.Drawing.Size(59, 13);
            this.lblFormaPago.TabIndex = 62;
            this.lblFormaPago.Text = "F. de Pago";
            // 
            // cboFormaPago
            // 
            this.cboFormaPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormaPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboFormaPago.FormattingEnabled = true;
            this.cboFormaPago.Location = new System.Drawing.Point(316, 7);
            this.cboFormaPago.Name = "cboFormaPago";
            this.cboFormaPago.Size = new System.Drawing.Size(289, 24);
            this.cboFormaPago.TabIndex = 2;
            // 
            // lblSerie
            // 
            this.lblSerie.AutoSize = true;
            this.lblSerie.BackColor = System.Drawing.Color.Transparent;
            this.lblSerie.Location = new System.Drawing.Point(999, 42);
            this.lblSerie.Name = "lblSerie";
            this.lblSerie.Size = new System.Drawing.Size(31, 13);
            this.lblSerie.TabIndex = 60;
            this.lblSerie.Text = "Serie";
            // 
            // lblMetodoPago
            // 
            this.lblMetodoPago.AutoSize = true;
            this.lblMetodoPago.BackColor = System.Drawing.Color.Transparent;
            this.lblMetodoPago.Location = new System.Drawing.Point(609, 12);
            this.lblMetodoPago.Name = "lblMetodoPago";
            this.lblMetodoPago.Size = new System.Drawing.Size(62, 13);
            this.lblMetodoPago.TabIndex = 66;
            this.lblMetodoPago.Text = "M. de Pago";
            // 
            // lblMoneda
            // 
            this.lblMoneda.AutoSize = true;
            this.lblMoneda.BackColor = System.Drawing.Color.Transparent;
            this.lblMoneda.Location = new System.Drawing.Point(996, 12);
            this.lblMoneda.Name = "lblMoneda";
            this.lblMoneda.Size = new System.Drawing.Size(46, 13);
            this.lblMoneda.TabIndex = 68;
            this.lblMoneda.Text = "Moneda";
            // 
            // lblTipoComprobante
            // 
            this.lblTipoComprobante.AutoSize = true;
            this.lblTipoComprobante.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoComprobante.Location = new System.Drawing.Point(108, 12);
            this.lblTipoComprobante.Name = "lblTipoComprobante";
            this.lblTipoComprobante.Size = new System.Drawing.Size(28, 13);
            this.lblTipoComprobante.TabIndex = 64;
            this.lblTipoComprobante.Text = "Tipo";
            // 
            // lblExportacion
            // 
            this.lblExportacion.AutoSize = true;
            this.lblExportacion.BackColor = System.Drawing.Color.Transparent;
            this.lblExportacion.Location = new System.Drawing.Point(801, 42);
            this.lblExportacion.Name = "lblExportacion";
            this.lblExportacion.Size = new System.Drawing.Size(63, 13);
            this.lblExportacion.TabIndex = 102;
            this.lblExportacion.Text = "Exportación";
            // 
            // panelEmisor
            // 
            this.panelEmisor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelEmisor.Controls.Add(this.lblRegimenFiscalEmisor);
            this.panelEmisor.Controls.Add(this.txtNombreEmisor);
            this.panelEmisor.Controls.Add(this.cboRegimenFiscalEmisor);
            this.panelEmisor.Controls.Add(this.txtRfcEmisor);
            this.panelEmisor.Controls.Add(this.lblRfcEmisor);
            this.panelEmisor.Location = new System.Drawing.Point(9, 128);
            this.panelEmisor.Name = "panelEmisor";
            this.panelEmisor.Size = new System.Drawing.Size(1215, 41);
            this.panelEmisor.TabIndex = 60;
            this.panelEmisor.TabStop = true;
            // 
            // lblRegimenFiscalEmisor
            // 
            this.lblRegimenFiscalEmisor.AutoSize = true;
            this.lblRegimenFiscalEmisor.BackColor = System.Drawing.Color.Transparent;
            this.lblRegimenFiscalEmisor.Location = new System.Drawing.Point(763, 14);
            this.lblRegimenFiscalEmisor.Name = "lblRegimenFiscalEmisor";
            this.lblRegimenFiscalEmisor.Size = new System.Drawing.Size(49, 13);
            this.lblRegimenFiscalEmisor.TabIndex = 75;
            this.lblRegimenFiscalEmisor.Text = "Régimen";
            // 
            // txtNombreEmisor
            // 
            this.txtNombreEmisor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNombreEmisor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNombreEmisor.Location = new System.Drawing.Point(196, 7);
            this.txtNombreEmisor.MaxLength = 200;
            this.txtNombreEmisor.Name = "txtNombreEmisor";
            this.txtNombreEmisor.ReadOnly = true;
            this.txtNombreEmisor.Size = new System.Drawing.Size(567, 24);
            this.txtNombreEmisor.TabIndex = 11;
            // 
            // cboRegimenFiscalEmisor
            // 
            this.cboRegimenFiscalEmisor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRegimenFiscalEmisor.Enabled = false;
            this.cboRegimenFiscalEmisor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboRegimenFiscalEmisor.FormattingEnabled = true;
            this.cboRegimenFiscalEmisor.Location = new System.Drawing.Point(814, 7);
            this.cboRegimenFiscalEmisor.Name = "cboRegimenFiscalEmisor";
            this.cboRegimenFiscalEmisor.Size = new System.Drawing.Size(394, 24);
            this.cboRegimenFiscalEmisor.TabIndex = 12;
            // 
            // txtRfcEmisor
            // 
            this.txtRfcEmisor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRfcEmisor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRfcEmisor.Location = new System.Drawing.Point(54, 7);
            this.txtRfcEmisor.MaxLength = 15;
            this.txtRfcEmisor.Name = "txtRfcEmisor";
            this.txtRfcEmisor.ReadOnly = true;
            this.txtRfcEmisor.Size = new System.Drawing.Size(141, 24);
            this.txtRfcEmisor.TabIndex = 10;
            this.txtRfcEmisor.Tag = "0";
            this.txtRfcEmisor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblRfcEmisor
            // 
            this.lblRfcEmisor.AutoSize = true;
            this.lblRfcEmisor.BackColor = System.Drawing.Color.Transparent;
            this.lblRfcEmisor.Location = new System.Drawing.Point(3, 14);
            this.lblRfcEmisor.Name = "lblRfcEmisor";
            this.lblRfcEmisor.Size = new System.Drawing.Size(38, 13);
            this.lblRfcEmisor.TabIndex = 75;
            this.lblRfcEmisor.Text = "Emisor";
            // 
            // panelReceptor
            // 
            this.panelReceptor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelReceptor.Controls.Add(this.lblCodigoPostal);
            this.panelReceptor.Controls.Add(this.txtDomicilioFiscalReceptor);
            this.panelReceptor.Controls.Add(this.txtCorreo);
            this.panelReceptor.Controls.Add(this.lblCorreo);
            this.panelReceptor.Controls.Add(this.txtDireccion);
            this.panelReceptor.Controls.Add(this.lblUsoCFDI);
            this.panelReceptor.Controls.Add(this.cboUsoCfdi);
            this.panelReceptor.Controls.Add(this.label1);
            this.panelReceptor.Controls.Add(this.txtNombreReceptor);
            this.panelReceptor.Controls.Add(this.cboRegimenFiscalReceptor);
            this.panelReceptor.Controls.Add(this.lblReceptor);
            this.panelReceptor.Controls.Add(this.txtRfcReceptor);
            this.panelReceptor.Controls.Add(this.lblDomicilio);
            this.panelReceptor.Location = new System.Drawing.Point(9, 175);
            this.panelReceptor.Name = "panelReceptor";
            this.panelReceptor.Size = new System.Drawing.Size(1215, 108);
            this.panelReceptor.TabIndex = 61;
            this.panelReceptor.TabStop = true;
            // 
            // lblCodigoPostal
            // 
            this.lblCodigoPostal.AutoSize = true;
            this.lblCodigoPostal.BackColor = System.Drawing.Color.Transparent;
            this.lblCodigoPostal.Location = new System.Drawing.Point(1058, 78);
            this.lblCodigoPostal.Name = "lblCodigoPostal";
            this.lblCodigoPostal.Size = new System.Drawing.Size(72, 13);
            this.lblCodigoPostal.TabIndex = 87;
            this.lblCodigoPostal.Text = "Código Postal";
            // 
            // txtDomicilioFiscalReceptor
            // 
            this.txtDomicilioFiscalReceptor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtDomicilioFiscalReceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtDomicilioFiscalReceptor.Location = new System.Drawing.Point(1133, 71);
            this.txtDomicilioFiscalReceptor.MaxLength = 15;
            this.txtDomicilioFiscalReceptor.Name = "txtDomicilioFiscalReceptor";
            this.txtDomicilioFiscalReceptor.ReadOnly = true;
            this.txtDomicilioFiscalReceptor.Size = new System.Drawing.Size(75, 24);
            this.txtDomicilioFiscalReceptor.TabIndex = 18;
            // 
            // txtCorreo
            // 
            this.txtCorreo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCorreo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCorreo.Location = new System.Drawing.Point(814, 7);
            this.txtCorreo.MaxLength = 15;
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.ReadOnly = true;
            this.txtCorreo.Size = new System.Drawing.Size(394, 24);
            this.txtCorreo.TabIndex = 76;
            this.txtCorreo.Tag = "0";
            // 
            // lblCorreo
            // 
            this.lblCorreo.AutoSize = true;
            this.lblCorreo.BackColor = System.Drawing.Color.Transparent;
            this.lblCorreo.Location = new System.Drawing.Point(763, 14);
            this.lblCorreo.Name = "lblCorreo";
            this.lblCorreo.Size = new System.Drawing.Size(38, 13);
            this.lblCorreo.TabIndex = 77;
            this.lblCorreo.Text = "Correo";
            // 
            // txtDireccion
            // 
            this.txtDireccion.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtDireccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtDireccion.Location = new System.Drawing.Point(54, 71);
            this.txtDireccion.MaxLength = 250;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.ReadOnly = true;
            this.txtDireccion.Size = new System.Drawing.Size(998, 24);
            this.txtDireccion.TabIndex = 17;
            // 
            // lblUsoCFDI
            // 
            this.lblUsoCFDI.AutoSize = true;
            this.lblUsoCFDI.BackColor = System.Drawing.Color.Transparent;
            this.lblUsoCFDI.Location = new System.Drawing.Point(611, 46);
            this.lblUsoCFDI.Name = "lblUsoCFDI";
            this.lblUsoCFDI.Size = new System.Drawing.Size(26, 13);
            this.lblUsoCFDI.TabIndex = 83;
            this.lblUsoCFDI.Text = "Uso";
            // 
            // cboUsoCfdi
            // 
            this.cboUsoCfdi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUsoCfdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboUsoCfdi.FormattingEnabled = true;
            this.cboUsoCfdi.Location = new System.Drawing.Point(643, 41);
            this.cboUsoCfdi.Name = "cboUsoCfdi";
            this.cboUsoCfdi.Size = new System.Drawing.Size(565, 24);
            this.cboUsoCfdi.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(5, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 79;
            this.label1.Text = "Régimen";
            // 
            // txtNombreReceptor
            // 
            this.txtNombreReceptor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNombreReceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNombreReceptor.Location = new System.Drawing.Point(196, 7);
            this.txtNombreReceptor.MaxLength = 250;
            this.txtNombreReceptor.Name = "txtNombreReceptor";
            this.txtNombreReceptor.ReadOnly = true;
            this.txtNombreReceptor.Size = new System.Drawing.Size(567, 24);
            this.txtNombreReceptor.TabIndex = 14;
            // 
            // cboRegimenFiscalReceptor
            // 
            this.cboRegimenFiscalReceptor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRegimenFiscalReceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboRegimenFiscalReceptor.FormattingEnabled = true;
            this.cboRegimenFiscalReceptor.Location = new System.Drawing.Point(54, 41);
            this.cboRegimenFiscalReceptor.Name = "cboRegimenFiscalReceptor";
            this.cboRegimenFiscalReceptor.Size = new System.Drawing.Size(551, 24);
            this.cboRegimenFiscalReceptor.TabIndex = 15;
            // 
            // lblReceptor
            // 
            this.lblReceptor.AutoSize = true;
            this.lblReceptor.BackColor = System.Drawing.Color.Transparent;
            this.lblReceptor.Location = new System.Drawing.Point(4, 14);
            this.lblReceptor.Name = "lblReceptor";
            this.lblReceptor.Size = new System.Drawing.Size(51, 13);
            this.lblReceptor.TabIndex = 80;
            this.lblReceptor.Text = "Receptor";
            // 
            // txtRfcReceptor
            // 
            this.txtRfcReceptor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRfcReceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRfcReceptor.Location = new System.Drawing.Point(54, 7);
            this.txtRfcReceptor.MaxLength = 15;
            this.txtRfcReceptor.Name = "txtRfcReceptor";
            this.txtRfcReceptor.ReadOnly = true;
            this.txtRfcReceptor.Size = new System.Drawing.Size(141, 24);
            this.txtRfcReceptor.TabIndex = 13;
            // 
            // lblDomicilio
            // 
            this.lblDomicilio.AutoSize = true;
            this.lblDomicilio.BackColor = System.Drawing.Color.Transparent;
            this.lblDomicilio.Location = new System.Drawing.Point(4, 78);
            this.lblDomicilio.Name = "lblDomicilio";
            this.lblDomicilio.Size = new System.Drawing.Size(49, 13);
            this.lblDomicilio.TabIndex = 85;
            this.lblDomicilio.Text = "Domicilio";
            // 
            // dgvConceptos
            // 
            this.dgvConceptos.AllowUserToAddRows = false;
            this.dgvConceptos.AllowUserToDeleteRows = false;
            this.dgvConceptos.AllowUserToResizeColumns = false;
            this.dgvConceptos.AllowUserToResizeRows = false;
            this.dgvConceptos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvConceptos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvConceptos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvConceptos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvConceptos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvConceptos.ColumnHeadersHeight = 35;
            this.dgvConceptos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvConceptos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdRemision,
            this.colIdProducto,
            this.colClaveProdServ,
            this.colNoIdentificacion,
            this.colCantidad,
            this.colDescripcion,
            this.colPrecionCompra,
            this.colValorUnitario,
            this.colImporte,
            this.colDescuento,
            this.colMontoImpuesto,
            this.colUnidad,
            this.colObjetoImp,
            this.colImpuesto,
            this.colTipoFactor,
            this.colTasaOCuota});
            this.dgvConceptos.EnableHeadersVisualStyles = false;
            this.dgvConceptos.Location = new System.Drawing.Point(8, 288);
            this.dgvConceptos.MultiSelect = false;
            this.dgvConceptos.Name = "dgvConceptos";
            this.dgvConceptos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvConceptos.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvConceptos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvConceptos.RowTemplate.Height = 24;
            this.dgvConceptos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvConceptos.Size = new System.Drawing.Size(1216, 298);
            this.dgvConceptos.TabIndex = 0;
            this.dgvConceptos.TabStop = false;
            // 
            // colIdRemision
            // 
            this.colIdRemision.DataPropertyName = "idRemision";
            this.colIdRemision.HeaderText = "idRemision";
            this.colIdRemision.Name = "colIdRemision";
            this.colIdRemision.ReadOnly = true;
            this.colIdRemision.Visible = false;
            // 
            // colIdProducto
            // 
            this.colIdProducto.DataPropertyName = "idProducto";
            this.colIdProducto.HeaderText = "idProducto";
            this.colIdProducto.Name = "colIdProducto";
            this.colIdProducto.ReadOnly = true;
            this.colIdProducto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdProducto.Visible = false;
            // 
            // colClaveProdServ
            // 
            this.colClaveProdServ.DataPropertyName = "ClaveProdServ";
            this.colClaveProdServ.HeaderText = "C. Servicio";
            this.colClaveProdServ.Name = "colClaveProdServ";
            this.colClaveProdServ.ReadOnly = true;
            this.colClaveProdServ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colNoIdentificacion
            // 
            this.colNoIdentificacion.DataPropertyName = "NoIdentificacion";
            this.colNoIdentificacion.HeaderText = "Código";
            this.colNoIdentificacion.Name = "colNoIdentificacion";
            this.colNoIdentificacion.ReadOnly = true;
            this.colNoIdentificacion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCantidad
            // 
            this.colCantidad.DataPropertyName = "cantidad";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = "0.00";
            this.colCantidad.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCantidad.HeaderText = "Cant.";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.ReadOnly = true;
            this.colCantidad.Width = 70;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.DataPropertyName = "Descripcion";
            this.colDescripcion.HeaderText = "Descripcion";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrecionCompra
            // 
            this.colPrecionCompra.DataPropertyName = "claveUnidad";
            this.colPrecionCompra.HeaderText = "C. Unidad";
            this.colPrecionCompra.Name = "colPrecionCompra";
            this.colPrecionCompra.ReadOnly = true;
            this.colPrecionCompra.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colValorUnitario
            // 
            this.colValorUnitario.DataPropertyName = "ValorUnitario";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "C2";
            dataGridViewCellStyle4.NullValue = "0.00";
            this.colValorUnitario.DefaultCellStyle = dataGridViewCellStyle4;
            this.colValorUnitario.HeaderText = "V. Unitario";
            this.colValorUnitario.Name = "colValorUnitario";
            this.colValorUnitario.ReadOnly = true;
            // 
            // colImporte
            // 
            this.colImporte.DataPropertyName = "Importe";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "C2";
            dataGridViewCellStyle5.NullValue = "0.00";
            this.colImporte.DefaultCellStyle = dataGridViewCellStyle5;
            this.colImporte.HeaderText = "Importe";
            this.colImporte.Name = "colImporte";
            this.colImporte.ReadOnly = true;
            // 
            // colDescuento
            // 
            this.colDescuento.DataPropertyName = "Descuento";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "C2";
            dataGridViewCellStyle6.NullValue = "0.00";
            this.colDescuento.DefaultCellStyle = dataGridViewCellStyle6;
            this.colDescuento.HeaderText = "Descuento";
            this.colDescuento.Name = "colDescuento";
            this.colDescuento.ReadOnly = true;
            this.colDescuento.Visible = false;
            // 
            // colMontoImpuesto
            // 
            this.colMontoImpuesto.DataPropertyName = "montoImpuesto";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "C2";
            dataGridViewCellStyle7.NullValue = "0.00";
            this.colMontoImpuesto.DefaultCellStyle = dataGridViewCellStyle7;
            this.colMontoImpuesto.HeaderText = "Impuesto";
            this.colMontoImpuesto.Name = "colMontoImpuesto";
            this.colMontoImpuesto.ReadOnly = true;
            this.colMontoImpuesto.Visible = false;
            // 
            // colUnidad
            // 
            this.colUnidad.DataPropertyName = "Unidad";
            this.colUnidad.HeaderText = "Unidad";
            this.colUnidad.Name = "colUnidad";
            this.colUnidad.ReadOnly = true;
            this.colUnidad.Visible = false;
            // 
            // colObjetoImp
            // 
            this.colObjetoImp.DataPropertyName = "ObjetoImp";
            this.colObjetoImp.HeaderText = "ObjetoImp";
            this.colObjetoImp.Name = "colObjetoImp";
            this.colObjetoImp.ReadOnly = true;
            this.colObjetoImp.Visible = false;
            // 
            // colImpuesto
            // 
            this.colImpuesto.DataPropertyName = "Impuesto";
            this.colImpuesto.HeaderText = "Impuesto";
            this.colImpuesto.Name = "colImpuesto";
            this.colImpuesto.ReadOnly = true;
            this.colImpuesto.Visible = false;
            // 
            // colTipoFactor
            // 
            this.colTipoFactor.DataPropertyName = "TipoFactor";
            this.colTipoFactor.HeaderText = "TipoFactor";
            this.colTipoFactor.Name = "colTipoFactor";
            this.colTipoFactor.ReadOnly = true;
            this.colTipoFactor.Visible = false;
            // 
            // colTasaOCuota
            // 
            this.colTasaOCuota.DataPropertyName = "TasaOCuota";
            this.colTasaOCuota.HeaderText = "TasaOCuota";
            this.colTasaOCuota.Name = "colTasaOCuota";
            this.colTasaOCuota.ReadOnly = true;
            this.colTasaOCuota.Visible = false;
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.AutoSize = true;
            this.lblSubtotal.BackColor = System.Drawing.Color.Transparent;
            this.lblSubtotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubtotal.Location = new System.Drawing.Point(366, 594);
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.Size = new System.Drawing.Size(85, 24);
            this.lblSubtotal.TabIndex = 78;
            this.lblSubtotal.Text = "Subtotal";
            // 
            // txtSubtotal
            // 
            this.txtSubtotal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtSubtotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubtotal.Location = new System.Drawing.Point(457, 591);
            this.txtSubtotal.MaxLength = 35;
            this.txtSubtotal.Name = "txtSubtotal";
            this.txtSubtotal.ReadOnly = true;
            this.txtSubtotal.Size = new System.Drawing.Size(130, 29);
            this.txtSubtotal.TabIndex = 18;
            this.txtSubtotal.Text = "0.00";
            this.txtSubtotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblva
            // 
            this.lblva.AutoSize = true;
            this.lblva.BackColor = System.Drawing.Color.Transparent;
            this.lblva.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblva.Location = new System.Drawing.Point(593, 594);
            this.lblva.Name = "lblva";
            this.lblva.Size = new System.Drawing.Size(55, 24);
            this.lblva.TabIndex = 80;
            this.lblva.Text = "I.V.A";
            // 
            // txtIva
            // 
            this.txtIva.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtIva.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIva.Location = new System.Drawing.Point(654, 591);
            this.txtIva.MaxLength = 35;
            this.txtIva.Name = "txtIva";
            this.txtIva.ReadOnly = true;
            this.txtIva.Size = new System.Drawing.Size(130, 29);
            this.txtIva.TabIndex = 19;
            this.txtIva.Text = "0.00";
            this.txtIva.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(1033, 594);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(56, 24);
            this.lblTotal.TabIndex = 82;
            this.lblTotal.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(1094, 591);
            this.txtTotal.MaxLength = 35;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(130, 29);
            this.txtTotal.TabIndex = 21;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDescuento
            // 
            this.lblDescuento.AutoSize = true;
            this.lblDescuento.BackColor = System.Drawing.Color.Transparent;
            this.lblDescuento.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescuento.Location = new System.Drawing.Point(790, 594);
            this.lblDescuento.Name = "lblDescuento";
            this.lblDescuento.Size = new System.Drawing.Size(110, 24);
            this.lblDescuento.TabIndex = 84;
            this.lblDescuento.Text = "Descuento";
            // 
            // txtDescuento
            // 
            this.txtDescuento.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtDescuento.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescuento.Location = new System.Drawing.Point(904, 591);
            this.txtDescuento.MaxLength = 35;
            this.txtDescuento.Name = "txtDescuento";
            this.txtDescuento.ReadOnly = true;
            this.txtDescuento.Size = new System.Drawing.Size(130, 29);
            this.txtDescuento.TabIndex = 20;
            this.txtDescuento.Text = "0.00";
            this.txtDescuento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panelParametro);
            this.layoutBotones.Controls.Add(this.btnFacturar);
            this.layoutBotones.Controls.Add(this.btnComprobantes);
            this.layoutBotones.Controls.Add(this.btnEnviar);
            this.layoutBotones.Controls.Add(this.btnSalir);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1232, 47);
            this.layoutBotones.TabIndex = 124;
            // 
            // panelParametro
            // 
            this.panelParametro.Controls.Add(this.txtConsecutivoRemision);
            this.panelParametro.Controls.Add(this.lblRemision);
            this.panelParametro.Location = new System.Drawing.Point(3, 3);
            this.panelParametro.Name = "panelParametro";
            this.panelParametro.Size = new System.Drawing.Size(169, 39);
            this.panelParametro.TabIndex = 125;
            // 
            // txtConsecutivoRemision
            // 
            this.txtConsecutivoRemision.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtConsecutivoRemision.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtConsecutivoRemision.Location = new System.Drawing.Point(85, 8);
            this.txtConsecutivoRemision.MaxLength = 7;
            this.txtConsecutivoRemision.Name = "txtConsecutivoRemision";
            this.txtConsecutivoRemision.ReadOnly = true;
            this.txtConsecutivoRemision.Size = new System.Drawing.Size(78, 24);
            this.txtConsecutivoRemision.TabIndex = 0;
            this.txtConsecutivoRemision.TabStop = false;
            this.txtConsecutivoRemision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblRemision
            // 
            this.lblRemision.AutoSize = true;
            this.lblRemision.BackColor = System.Drawing.Color.Transparent;
            this.lblRemision.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemision.Location = new System.Drawing.Point(2, 10);
            this.lblRemision.Name = "lblRemision";
            this.lblRemision.Size = new System.Drawing.Size(83, 20);
            this.lblRemision.TabIndex = 30;
            this.lblRemision.Text = "Remisión";
            // 
            // btnFacturar
            // 
            this.btnFacturar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFacturar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnFacturar.Image = ((System.Drawing.Image)(resources.GetObject("btnFacturar.Image")));
            this.btnFacturar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFacturar.Location = new System.Drawing.Point(178, 3);
            this.btnFacturar.Name = "btnFacturar";
            this.btnFacturar.Size = new System.Drawing.Size(114, 41);
            this.btnFacturar.TabIndex = 85;
            this.btnFacturar.Text = "&Generar";
            this.btnFacturar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFacturar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFacturar.UseVisualStyleBackColor = true;
            this.btnFacturar.Click += new System.EventHandler(this.btnFacturar_Click);
            // 
            // btnComprobantes
            // 
            this.btnComprobantes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnComprobantes.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnComprobantes.Image = ((System.Drawing.Image)(resources.GetObject("btnComprobantes.Image")));
            this.btnComprobantes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnComprobantes.Location = new System.Drawing.Point(298, 3);
            this.btnComprobantes.Name = "btnComprobantes";
            this.btnComprobantes.Size = new System.Drawing.Size(159, 41);
            this.btnComprobantes.TabIndex = 126;
            this.btnComprobantes.Text = "&Comprobantes";
            this.btnComprobantes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnComprobantes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnComprobantes.UseVisualStyleBackColor = true;
            this.btnComprobantes.Visible = false;
            this.btnComprobantes.Click += new System.EventHandler(this.btnComprobantes_Click);
            // 
            // btnEnviar
            // 
            this.btnEnviar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnEnviar.Image = ((System.Drawing.Image)(resources.GetObject("btnEnviar.Image")));
            this.btnEnviar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviar.Location = new System.Drawing.Point(463, 3);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(197, 41);
            this.btnEnviar.TabIndex = 86;
            this.btnEnviar.Text = "&Enviar Documentos";
            this.btnEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Visible = false;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSalir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSalir.Image = ((System.Drawing.Image)(resources.GetObject("btnSalir.Image")));
            this.btnSalir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.Location = new System.Drawing.Point(666, 3);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(93, 41);
            this.btnSalir.TabIndex = 23;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmFacturacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1232, 630);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.lblDescuento);
            this.Controls.Add(this.txtDescuento);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.lblva);
            this.Controls.Add(this.txtIva);
            this.Controls.Add(this.lblSubtotal);
            this.Controls.Add(this.txtSubtotal);
            this.Controls.Add(this.dgvConceptos);
            this.Controls.Add(this.panelReceptor);
            this.Controls.Add(this.panelEmisor);
            this.Controls.Add(this.panelComprobante);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFacturacion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Facturas";
            this.Load += new System.EventHandler(this.frmFacturacion_Load);
            this.panelComprobante.ResumeLayout(false);
            this.panelComprobante.PerformLayout();
            this.panelEmisor.ResumeLayout(false);
            this.panelEmisor.PerformLayout();
            this.panelReceptor.ResumeLayout(false);
            this.panelReceptor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConceptos)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.panelParametro.ResumeLayout(false);
            this.panelParametro.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSalir;
        private System.Windows.Forms.TextBox txtFolio;
        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.ComboBox cboVersion;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Panel panelComprobante;
        private System.Windows.Forms.Label lblSerie;
        private System.Windows.Forms.Label lblFormaPago;
        private System.Windows.Forms.ComboBox cboFormaPago;
        private System.Windows.Forms.Label lblTipoComprobante;
        private System.Windows.Forms.ComboBox cboTipoComprobante;
        private System.Windows.Forms.Label lblMetodoPago;
        private System.Windows.Forms.ComboBox cboMetodoPago;
        private System.Windows.Forms.Label lblMoneda;
        private System.Windows.Forms.ComboBox cboMoneda;
        private System.Windows.Forms.Label lblLugarExpedicion;
        private System.Windows.Forms.TextBox txtLugarExpedicionCp;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.TextBox txtFecha;
        private System.Windows.Forms.TextBox txtLugarExpedicion;
        private System.Windows.Forms.Panel panelEmisor;
        private System.Windows.Forms.Panel panelReceptor;
        private System.Windows.Forms.Label lblRfcEmisor;
        private System.Windows.Forms.TextBox txtRfcEmisor;
        private System.Windows.Forms.TextBox txtNombreEmisor;
        private System.Windows.Forms.Label lblRegimenFiscalEmisor;
        private System.Windows.Forms.ComboBox cboRegimenFiscalEmisor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNombreReceptor;
        private System.Windows.Forms.ComboBox cboRegimenFiscalReceptor;
        private System.Windows.Forms.Label lblReceptor;
        private System.Windows.Forms.TextBox txtRfcReceptor;
        private System.Windows.Forms.Label lblUsoCFDI;
        private System.Windows.Forms.ComboBox cboUsoCfdi;
        private System.Windows.Forms.DataGridView dgvConceptos;
        private System.Windows.Forms.Label lblSubtotal;
        private System.Windows.Forms.TextBox txtSubtotal;
        private System.Windows.Forms.Label lblva;
        private System.Windows.Forms.TextBox txtIva;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.TextBox txtSerie;
        private System.Windows.Forms.Label lblDescuento;
        private System.Windows.Forms.TextBox txtDescuento;
        private System.Windows.Forms.TextBox txtDireccion;
        private System.Windows.Forms.Label lblDomicilio;
        private System.Windows.Forms.Button btnFacturar;
        private System.Windows.Forms.TextBox txtConfirmacion;
        private System.Windows.Forms.Label lblCofirmacion;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnEnviar;
        private System.Windows.Forms.Panel panelParametro;
        private System.Windows.Forms.Label lblRemision;
        private System.Windows.Forms.TextBox txtConsecutivoRemision;
        private System.Windows.Forms.Button btnComprobantes;
        private System.Windows.Forms.TextBox txtCorreo;
        private System.Windows.Forms.Label lblCorreo;
        private System.Windows.Forms.Label lblCodigoPostal;
        private System.Windows.Forms.TextBox txtDomicilioFiscalReceptor;
        private System.Windows.Forms.ComboBox cboExportacion;
        private System.Windows.Forms.Label lblExportacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdRemision;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClaveProdServ;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNoIdentificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecionCompra;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValorUnitario;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImporte;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescuento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoImpuesto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colObjetoImp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImpuesto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipoFactor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTasaOCuota;
    }
}
