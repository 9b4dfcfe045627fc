namespace Presentation.Formularios
{
    partial class frmDatosFiscales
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDatosFiscales));
            this.txtNombreRazonSocial = new System.Windows.Forms.TextBox();
            this.lblClienteRazon = new System.Windows.Forms.Label();
            this.txtRfc = new System.Windows.Forms.TextBox();
            this.lblRfc = new System.Windows.Forms.Label();
            this.cboColonia = new System.Windows.Forms.ComboBox();
            this.lblColonia = new System.Windows.Forms.Label();
            this.cboMunicipio = new System.Windows.Forms.ComboBox();
            this.lblMunicipio = new System.Windows.Forms.Label();
            this.cboEstado = new System.Windows.Forms.ComboBox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.cboPais = new System.Windows.Forms.ComboBox();
            this.lblPais = new System.Windows.Forms.Label();
            this.txtCodigoPostal = new System.Windows.Forms.TextBox();
            this.lblCodigoPostal = new System.Windows.Forms.Label();
            this.txtCalle = new System.Windows.Forms.TextBox();
            this.lblCalle = new System.Windows.Forms.Label();
            this.txtNumeroExterior = new System.Windows.Forms.TextBox();
            this.lblNumeroExterior = new System.Windows.Forms.Label();
            this.txtNumeroInterior = new System.Windows.Forms.TextBox();
            this.lblNumeroInterior = new System.Windows.Forms.Label();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.lblTelefono = new System.Windows.Forms.Label();
            this.txtCorreo = new System.Windows.Forms.TextBox();
            this.lblCorreo1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkValidarRfc = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboRegimenFiscalReceptor = new System.Windows.Forms.ComboBox();
            this.cboCiudad = new System.Windows.Forms.ComboBox();
            this.lblCiudad = new System.Windows.Forms.Label();
            this.lblUsoDefault = new System.Windows.Forms.Label();
            this.cboUsoCfdi = new System.Windows.Forms.ComboBox();
            this.txtCorreo2 = new System.Windows.Forms.TextBox();
            this.lblCorreo2 = new System.Windows.Forms.Label();
            this.txtCorreo3 = new System.Windows.Forms.TextBox();
            this.lblCorreo3 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNombreRazonSocial
            // 
            this.txtNombreRazonSocial.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNombreRazonSocial.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNombreRazonSocial.Location = new System.Drawing.Point(9, 67);
            this.txtNombreRazonSocial.MaxLength = 250;
            this.txtNombreRazonSocial.Name = "txtNombreRazonSocial";
            this.txtNombreRazonSocial.Size = new System.Drawing.Size(545, 24);
            this.txtNombreRazonSocial.TabIndex = 0;
            this.txtNombreRazonSocial.Tag = "0";
            this.txtNombreRazonSocial.Leave += new System.EventHandler(this.txtNombreRazonSocial_Leave);
            // 
            // lblClienteRazon
            // 
            this.lblClienteRazon.AutoSize = true;
            this.lblClienteRazon.BackColor = System.Drawing.Color.Transparent;
            this.lblClienteRazon.Location = new System.Drawing.Point(10, 51);
            this.lblClienteRazon.Name = "lblClienteRazon";
            this.lblClienteRazon.Size = new System.Drawing.Size(39, 13);
            this.lblClienteRazon.TabIndex = 79;
            this.lblClienteRazon.Text = "Cliente";
            // 
            // txtRfc
            // 
            this.txtRfc.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRfc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRfc.Location = new System.Drawing.Point(560, 67);
            this.txtRfc.MaxLength = 13;
            this.txtRfc.Name = "txtRfc";
            this.txtRfc.Size = new System.Drawing.Size(196, 24);
            this.txtRfc.TabIndex = 1;
            this.txtRfc.Leave += new System.EventHandler(this.txtRfc_Leave);
            // 
            // lblRfc
            // 
            this.lblRfc.AutoSize = true;
            this.lblRfc.BackColor = System.Drawing.Color.Transparent;
            this.lblRfc.Location = new System.Drawing.Point(561, 51);
            this.lblRfc.Name = "lblRfc";
            this.lblRfc.Size = new System.Drawing.Size(24, 13);
            this.lblRfc.TabIndex = 81;
            this.lblRfc.Text = "Rfc";
            // 
            // cboColonia
            // 
            this.cboColonia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColonia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboColonia.FormattingEnabled = true;
            this.cboColonia.Location = new System.Drawing.Point(9, 174);
            this.cboColonia.Name = "cboColonia";
            this.cboColonia.Size = new System.Drawing.Size(249, 24);
            this.cboColonia.TabIndex = 7;
            // 
            // lblColonia
            // 
            this.lblColonia.AutoSize = true;
            this.lblColonia.BackColor = System.Drawing.Color.Transparent;
            this.lblColonia.Location = new System.Drawing.Point(8, 158);
            this.lblColonia.Name = "lblColonia";
            this.lblColonia.Size = new System.Drawing.Size(42, 13);
            this.lblColonia.TabIndex = 87;
            this.lblColonia.Text = "Colonia";
            // 
            // cboMunicipio
            // 
            this.cboMunicipio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMunicipio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboMunicipio.FormattingEnabled = true;
            this.cboMunicipio.Location = new System.Drawing.Point(264, 122);
            this.cboMunicipio.Name = "cboMunicipio";
            this.cboMunicipio.Size = new System.Drawing.Size(190, 24);
            this.cboMunicipio.TabIndex = 4;
            this.cboMunicipio.SelectedIndexChanged += new System.EventHandler(this.cboMunicipio_SelectedIndexChanged);
            // 
            // lblMunicipio
            // 
            this.lblMunicipio.AutoSize = true;
            this.lblMunicipio.BackColor = System.Drawing.Color.Transparent;
            this.lblMunicipio.Location = new System.Drawing.Point(261, 106);
            this.lblMunicipio.Name = "lblMunicipio";
            this.lblMunicipio.Size = new System.Drawing.Size(52, 13);
            this.lblMunicipio.TabIndex = 86;
            this.lblMunicipio.Text = "Municipio";
            // 
            // cboEstado
            // 
            this.cboEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboEstado.FormattingEnabled = true;
            this.cboEstado.Location = new System.Drawing.Point(125, 122);
            this.cboEstado.Name = "cboEstado";
            this.cboEstado.Size = new System.Drawing.Size(133, 24);
            this.cboEstado.TabIndex = 3;
            this.cboEstado.SelectedIndexChanged += new System.EventHandler(this.cboEstado_SelectedIndexChanged);
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.BackColor = System.Drawing.Color.Transparent;
            this.lblEstado.Location = new System.Drawing.Point(122, 106);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(40, 13);
            this.lblEstado.TabIndex = 85;
            this.lblEstado.Text = "Estado";
            // 
            // cboPais
            // 
            this.cboPais.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPais.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboPais.FormattingEnabled = true;
            this.cboPais.Location = new System.Drawing.Point(9, 122);
            this.cboPais.Name = "cboPais";
            this.cboPais.Size = new System.Drawing.Size(110, 24);
            this.cboPais.TabIndex = 2;
            this.cboPais.SelectedIndexChanged += new System.EventHandler(this.cboPais_SelectedIndexChanged);
            // 
            // lblPais
            // 
            this.lblPais.AutoSize = true;
            this.lblPais.BackColor = System.Drawing.Color.Transparent;
            this.lblPais.Location = new System.Drawing.Point(8, 106);
            this.lblPais.Name = "lblPais";
            this.lblPais.Size = new System.Drawing.Size(27, 13);
            this.lblPais.TabIndex = 89;
            this.lblPais.Text = "Pais";
            // 
            // txtCodigoPostal
            // 
            this.txtCodigoPostal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCodigoPostal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCodigoPostal.Location = new System.Drawing.Point(646, 122);
            this.txtCodigoPostal.MaxLength = 6;
            this.txtCodigoPostal.Name = "txtCodigoPostal";
            this.txtCodigoPostal.Size = new System.Drawing.Size(110, 24);
            this.txtCodigoPostal.TabIndex = 6;
            this.txtCodigoPostal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigoPostal_KeyPress);
            this.txtCodigoPostal.Leave += new System.EventHandler(this.txtCodigoPostal_Leave);
            // 
            // lblCodigoPostal
            // 
            this.lblCodigoPostal.AutoSize = true;
            this.lblCodigoPostal.BackColor = System.Drawing.Color.Transparent;
            this.lblCodigoPostal.Location = new System.Drawing.Point(647, 106);
            this.lblCodigoPostal.Name = "lblCodigoPostal";
            this.lblCodigoPostal.Size = new System.Drawing.Size(71, 13);
            this.lblCodigoPostal.TabIndex = 91;
            this.lblCodigoPostal.Text = "Código postal";
            // 
            // txtCalle
            // 
            this.txtCalle.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCalle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCalle.Location = new System.Drawing.Point(264, 174);
            this.txtCalle.MaxLength = 200;
            this.txtCalle.Name = "txtCalle";
            this.txtCalle.Size = new System.Drawing.Size(492, 24);
            this.txtCalle.TabIndex = 8;
            this.txtCalle.Tag = "0";
            // 
            // lblCalle
            // 
            this.lblCalle.AutoSize = true;
            this.lblCalle.BackColor = System.Drawing.Color.Transparent;
            this.lblCalle.Location = new System.Drawing.Point(261, 158);
            this.lblCalle.Name = "lblCalle";
            this.lblCalle.Size = new System.Drawing.Size(30, 13);
            this.lblCalle.TabIndex = 93;
            this.lblCalle.Text = "Calle";
            // 
            // txtNumeroExterior
            // 
            this.txtNumeroExterior.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNumeroExterior.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNumeroExterior.Location = new System.Drawing.Point(9, 223);
            this.txtNumeroExterior.MaxLength = 10;
            this.txtNumeroExterior.Name = "txtNumeroExterior";
            this.txtNumeroExterior.Size = new System.Drawing.Size(72, 24);
            this.txtNumeroExterior.TabIndex = 9;
            // 
            // lblNumeroExterior
            // 
            this.lblNumeroExterior.AutoSize = true;
            this.lblNumeroExterior.BackColor = System.Drawing.Color.Transparent;
            this.lblNumeroExterior.Location = new System.Drawing.Point(10, 207);
            this.lblNumeroExterior.Name = "lblNumeroExterior";
            this.lblNumeroExterior.Size = new System.Drawing.Size(70, 13);
            this.lblNumeroExterior.TabIndex = 95;
            this.lblNumeroExterior.Text = "Núm. Exterior";
            // 
            // txtNumeroInterior
            // 
            this.txtNumeroInterior.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNumeroInterior.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNumeroInterior.Location = new System.Drawing.Point(87, 223);
            this.txtNumeroInterior.MaxLength = 10;
            this.txtNumeroInterior.Name = "txtNumeroInterior";
            this.txtNumeroInterior.Size = new System.Drawing.Size(72, 24);
            this.txtNumeroInterior.TabIndex = 10;
            // 
            // lblNumeroInterior
            // 
            this.lblNumeroInterior.AutoSize = true;
            this.lblNumeroInterior.BackColor = System.Drawing.Color.Transparent;
            this.lblNumeroInterior.Location = new System.Drawing.Point(86, 207);
            this.lblNumeroInterior.Name = "lblNumeroInterior";
            this.lblNumeroInterior.Size = new System.Drawing.Size(67, 13);
            this.lblNumeroInterior.TabIndex = 97;
            this.lblNumeroInterior.Text = "Núm. Interior";
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(3, 3);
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
            // txtTelefono
            // 
            this.txtTelefono.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtTelefono.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtTelefono.Location = new System.Drawing.Point(166, 223);
            this.txtTelefono.MaxLength = 13;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(171, 24);
            this.txtTelefono.TabIndex = 11;
            // 
            // lblTelefono
            // 
            this.lblTelefono.AutoSize = true;
            this.lblTelefono.BackColor = System.Drawing.Color.Transparent;
            this.lblTelefono.Location = new System.Drawing.Point(163, 207);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Size = new System.Drawing.Size(49, 13);
            this.lblTelefono.TabIndex = 99;
            this.lblTelefono.Text = "Teléfono";
            // 
            // txtCorreo
            // 
            this.txtCorreo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCorreo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCorreo.Location = new System.Drawing.Point(343, 223);
            this.txtCorreo.MaxLength = 90;
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.Size = new System.Drawing.Size(413, 24);
            this.txtCorreo.TabIndex = 12;
            // 
            // lblCorreo1
            // 
            this.lblCorreo1.AutoSize = true;
            this.lblCorreo1.BackColor = System.Drawing.Color.Transparent;
            this.lblCorreo1.Location = new System.Drawing.Point(340, 207);
            this.lblCorreo1.Name = "lblCorreo1";
            this.lblCorreo1.Size = new System.Drawing.Size(103, 13);
            this.lblCorreo1.TabIndex = 101;
            this.lblCorreo1.Text = "Correo Electrónico 1";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnGuardar);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(762, 46);
            this.flowLayoutPanel1.TabIndex = 102;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkValidarRfc);
            this.panel3.Location = new System.Drawing.Point(125, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(289, 40);
            this.panel3.TabIndex = 77;
            // 
            // chkValidarRfc
            // 
            this.chkValidarRfc.AutoSize = true;
            this.chkValidarRfc.BackColor = System.Drawing.Color.Transparent;
            this.chkValidarRfc.Checked = true;
            this.chkValidarRfc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkValidarRfc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkValidarRfc.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkValidarRfc.Location = new System.Drawing.Point(5, 7);
            this.chkValidarRfc.Name = "chkValidarRfc";
            this.chkValidarRfc.Size = new System.Drawing.Size(203, 26);
            this.chkValidarRfc.TabIndex = 1;
            this.chkValidarRfc.TabStop = false;
            this.chkValidarRfc.Text = "Validar Rfc existente";
            this.chkValidarRfc.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 301);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Régimen";
            // 
            // cboRegimenFiscalReceptor
            // 
            this.cboRegimenFiscalReceptor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRegimenFiscalReceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboRegimenFiscalReceptor.FormattingEnabled = true;
            this.cboRegimenFiscalReceptor.Location = new System.Drawing.Point(11, 318);
            this.cboRegimenFiscalReceptor.Name = "cboRegimenFiscalReceptor";
            this.cboRegimenFiscalReceptor.Size = new System.Drawing.Size(745, 24);
            this.cboRegimenFiscalReceptor.TabIndex = 15;
            // 
            // cboCiudad
            // 
            this.cboCiudad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCiudad.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboCiudad.FormattingEnabled = true;
            this.cboCiudad.Location = new System.Drawing.Point(460, 122);
            this.cboCiudad.Name = "cboCiudad";
            this.cboCiudad.Size = new System.Drawing.Size(180, 24);
            this.cboCiudad.TabIndex = 5;
            // 
            // lblCiudad
            // 
            this.lblCiudad.AutoSize = true;
            this.lblCiudad.BackColor = System.Drawing.Color.Transparent;
            this.lblCiudad.Location = new System.Drawing.Point(457, 106);
            this.lblCiudad.Name = "lblCiudad";
            this.lblCiudad.Size = new System.Drawing.Size(40, 13);
            this.lblCiudad.TabIndex = 106;
            this.lblCiudad.Text = "Ciudad";
            // 
            // lblUsoDefault
            // 
            this.lblUsoDefault.AutoSize = true;
            this.lblUsoDefault.BackColor = System.Drawing.Color.Transparent;
            this.lblUsoDefault.Location = new System.Drawing.Point(10, 351);
            this.lblUsoDefault.Name = "lblUsoDefault";
            this.lblUsoDefault.Size = new System.Drawing.Size(97, 13);
            this.lblUsoDefault.TabIndex = 108;
            this.lblUsoDefault.Text = "Uso de Cfdi default";
            // 
            // cboUsoCfdi
            // 
            this.cboUsoCfdi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUsoCfdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboUsoCfdi.FormattingEnabled = true;
            this.cboUsoCfdi.Location = new System.Drawing.Point(11, 368);
            this.cboUsoCfdi.Name = "cboUsoCfdi";
            this.cboUsoCfdi.Size = new System.Drawing.Size(745, 24);
            this.cboUsoCfdi.TabIndex = 16;
            // 
            // txtCorreo2
            // 
            this.txtCorreo2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCorreo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCorreo2.Location = new System.Drawing.Point(9, 270);
            this.txtCorreo2.MaxLength = 90;
            this.txtCorreo2.Name = "txtCorreo2";
            this.txtCorreo2.Size = new System.Drawing.Size(328, 24);
            this.txtCorreo2.TabIndex = 13;
            // 
            // lblCorreo2
            // 
            this.lblCorreo2.AutoSize = true;
            this.lblCorreo2.BackColor = System.Drawing.Color.Transparent;
            this.lblCorreo2.Location = new System.Drawing.Point(6, 254);
            this.lblCorreo2.Name = "lblCorreo2";
            this.lblCorreo2.Size = new System.Drawing.Size(103, 13);
            this.lblCorreo2.TabIndex = 110;
            this.lblCorreo2.Text = "Correo Electrónico 2";
            // 
            // txtCorreo3
            // 
            this.txtCorreo3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCorreo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCorreo3.Location = new System.Drawing.Point(343, 270);
            this.txtCorreo3.MaxLength = 90;
            this.txtCorreo3.Name = "txtCorreo3";
            this.txtCorreo3.Size = new System.Drawing.Size(413, 24);
            this.txtCorreo3.TabIndex = 14;
            // 
            // lblCorreo3
            // 
            this.lblCorreo3.AutoSize = true;
            this.lblCorreo3.BackColor = System.Drawing.Color.Transparent;
            this.lblCorreo3.Location = new System.Drawing.Point(340, 254);
            this.lblCorreo3.Name = "lblCorreo3";
            this.lblCorreo3.Size = new System.Drawing.Size(103, 13);
            this.lblCorreo3.TabIndex = 112;
            this.lblCorreo3.Text = "Correo Electrónico 3";
            // 
            // frmDatosFiscales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 403);
            this.Controls.Add(this.txtCorreo3);
            this.Controls.Add(this.lblCorreo3);
            this.Controls.Add(this.txtCorreo2);
            this.Controls.Add(this.lblCorreo2);
            this.Controls.Add(this.lblUsoDefault);
            this.Controls.Add(this.cboUsoCfdi);
            this.Controls.Add(this.cboCiudad);
            this.Controls.Add(this.lblCiudad);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboRegimenFiscalReceptor);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.txtCorreo);
            this.Controls.Add(this.lblCorreo1);
            this.Controls.Add(this.txtTelefono);
            this.Controls.Add(this.lblTelefono);
            this.Controls.Add(this.txtNumeroInterior);
            this.Controls.Add(this.lblNumeroInterior);
            this.Controls.Add(this.txtNumeroExterior);
            this.Controls.Add(this.lblNumeroExterior);
            this.Controls.Add(this.txtCalle);
            this.Controls.Add(this.lblCalle);
            this.Controls.Add(this.txtCodigoPostal);
            this.Controls.Add(this.lblCodigoPostal);
            this.Controls.Add(this.cboPais);
            this.Controls.Add(this.lblPais);
            this.Controls.Add(this.cboColonia);
            this.Controls.Add(this.lblColonia);
            this.Controls.Add(this.cboMunicipio);
            this.Controls.Add(this.lblMunicipio);
            this.Controls.Add(this.cboEstado);
            this.Controls.Add(this.lblEstado);
            this.Controls.Add(this.txtRfc);
            this.Controls.Add(this.lblRfc);
            this.Controls.Add(this.txtNombreRazonSocial);
            this.Controls.Add(this.lblClienteRazon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDatosFiscales";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos Fiscales";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDatosFiscales_FormClosing);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.TextBox txtNombreRazonSocial;
        private System.Windows.Forms.Label lblClienteRazon;
        private System.Windows.Forms.TextBox txtRfc;
        private System.Windows.Forms.Label lblRfc;
        private System.Windows.Forms.ComboBox cboColonia;
        private System.Windows.Forms.Label lblColonia;
        private System.Windows.Forms.ComboBox cboMunicipio;
        private System.Windows.Forms.Label lblMunicipio;
        private System.Windows.Forms.ComboBox cboEstado;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.ComboBox cboPais;
        private System.Windows.Forms.Label lblPais;
        private System.Windows.Forms.TextBox txtCodigoPostal;
        private System.Windows.Forms.Label lblCodigoPostal;
        private System.Windows.Forms.TextBox txtCalle;
        private System.Windows.Forms.Label lblCalle;
        private System.Windows.Forms.TextBox txtNumeroExterior;
        private System.Windows.Forms.Label lblNumeroExterior;
        private System.Windows.Forms.TextBox txtNumeroInterior;
        private System.Windows.Forms.Label lblNumeroInterior;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.Label lblTelefono;
        private System.Windows.Forms.TextBox txtCorreo;
        private System.Windows.Forms.Label lblCorreo1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chkValidarRfc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboRegimenFiscalReceptor;
        private System.Windows.Forms.ComboBox cboCiudad;
        private System.Windows.Forms.Label lblCiudad;
        private System.Windows.Forms.Label lblUsoDefault;
        private System.Windows.Forms.ComboBox cboUsoCfdi;
        private System.Windows.Forms.TextBox txtCorreo2;
        private System.Windows.Forms.Label lblCorreo2;
        private System.Windows.Forms.TextBox txtCorreo3;
        private System.Windows.Forms.Label lblCorreo3;
    }
}
