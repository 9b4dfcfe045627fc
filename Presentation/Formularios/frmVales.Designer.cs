namespace Presentation.Formularios
{
    partial class frmVales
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVales));
            this.label3 = new System.Windows.Forms.Label();
            this.txtConsecutivoElemento = new System.Windows.Forms.TextBox();
            this.txtMontoOrigen = new System.Windows.Forms.TextBox();
            this.cboOrigen = new System.Windows.Forms.ComboBox();
            this.lblAreaDestino = new System.Windows.Forms.Label();
            this.lblSolicita = new System.Windows.Forms.Label();
            this.lblFechaRequisicion = new System.Windows.Forms.Label();
            this.txtFechaOrigen = new System.Windows.Forms.DateTimePicker();
            this.txtMontoVale = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.txtConcepto = new System.Windows.Forms.TextBox();
            this.txtAutoriza = new System.Windows.Forms.TextBox();
            this.lblAutoriza = new System.Windows.Forms.Label();
            this.txtFechaVale = new System.Windows.Forms.TextBox();
            this.lblFechaEstatus = new System.Windows.Forms.Label();
            this.lblFolio = new System.Windows.Forms.Label();
            this.txtConsecutivo = new System.Windows.Forms.TextBox();
            this.cboEstatus = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFechaEstatus = new System.Windows.Forms.TextBox();
            this.txtComentarioEstatus = new System.Windows.Forms.TextBox();
            this.lblComentarioEstatus = new System.Windows.Forms.Label();
            this.txtIdentificador = new System.Windows.Forms.TextBox();
            this.btnAgregarProductos = new System.Windows.Forms.Button();
            this.layoutBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(353, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 20);
            this.label3.TabIndex = 141;
            this.label3.Text = "Folio";
            // 
            // txtConsecutivoElemento
            // 
            this.txtConsecutivoElemento.BackColor = System.Drawing.SystemColors.Control;
            this.txtConsecutivoElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsecutivoElemento.Location = new System.Drawing.Point(357, 137);
            this.txtConsecutivoElemento.MaxLength = 8;
            this.txtConsecutivoElemento.Name = "txtConsecutivoElemento";
            this.txtConsecutivoElemento.Size = new System.Drawing.Size(94, 29);
            this.txtConsecutivoElemento.TabIndex = 7;
            this.txtConsecutivoElemento.Tag = "0";
            this.txtConsecutivoElemento.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtConsecutivoElemento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivoElemento_KeyDown);
            this.txtConsecutivoElemento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivoElemento_KeyPress);
            // 
            // txtMontoOrigen
            // 
            this.txtMontoOrigen.BackColor = System.Drawing.SystemColors.Control;
            this.txtMontoOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMontoOrigen.Location = new System.Drawing.Point(500, 137);
            this.txtMontoOrigen.MaxLength = 12;
            this.txtMontoOrigen.Name = "txtMontoOrigen";
            this.txtMontoOrigen.ReadOnly = true;
            this.txtMontoOrigen.Size = new System.Drawing.Size(130, 29);
            this.txtMontoOrigen.TabIndex = 8;
            this.txtMontoOrigen.TabStop = false;
            this.txtMontoOrigen.Text = "0.00";
            this.txtMontoOrigen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboOrigen
            // 
            this.cboOrigen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOrigen.FormattingEnabled = true;
            this.cboOrigen.Location = new System.Drawing.Point(11, 138);
            this.cboOrigen.Name = "cboOrigen";
            this.cboOrigen.Size = new System.Drawing.Size(206, 28);
            this.cboOrigen.TabIndex = 5;
            this.cboOrigen.SelectedValueChanged += new System.EventHandler(this.cboOrigen_SelectedValueChanged);
            // 
            // lblAreaDestino
            // 
            this.lblAreaDestino.AutoSize = true;
            this.lblAreaDestino.BackColor = System.Drawing.Color.Transparent;
            this.lblAreaDestino.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAreaDestino.Location = new System.Drawing.Point(7, 117);
            this.lblAreaDestino.Name = "lblAreaDestino";
            this.lblAreaDestino.Size = new System.Drawing.Size(62, 20);
            this.lblAreaDestino.TabIndex = 139;
            this.lblAreaDestino.Text = "Origen";
            // 
            // lblSolicita
            // 
            this.lblSolicita.AutoSize = true;
            this.lblSolicita.BackColor = System.Drawing.Color.Transparent;
            this.lblSolicita.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSolicita.Location = new System.Drawing.Point(496, 116);
            this.lblSolicita.Name = "lblSolicita";
            this.lblSolicita.Size = new System.Drawing.Size(117, 20);
            this.lblSolicita.TabIndex = 138;
            this.lblSolicita.Text = "Monto Origen";
            // 
            // lblFechaRequisicion
            // 
            this.lblFechaRequisicion.AutoSize = true;
            this.lblFechaRequisicion.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaRequisicion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaRequisicion.Location = new System.Drawing.Point(221, 114);
            this.lblFechaRequisicion.Name = "lblFechaRequisicion";
            this.lblFechaRequisicion.Size = new System.Drawing.Size(112, 20);
            this.lblFechaRequisicion.TabIndex = 137;
            this.lblFechaRequisicion.Text = "Fecha Ticket";
            // 
            // txtFechaOrigen
            // 
            this.txtFechaOrigen.CustomFormat = "dd/MM/yyyy";
            this.txtFechaOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaOrigen.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaOrigen.Location = new System.Drawing.Point(223, 137);
            this.txtFechaOrigen.Name = "txtFechaOrigen";
            this.txtFechaOrigen.Size = new System.Drawing.Size(127, 29);
            this.txtFechaOrigen.TabIndex = 6;
            // 
            // txtMontoVale
            // 
            this.txtMontoVale.BackColor = System.Drawing.SystemColors.Control;
            this.txtMontoVale.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMontoVale.Location = new System.Drawing.Point(636, 137);
            this.txtMontoVale.MaxLength = 12;
            this.txtMontoVale.Name = "txtMontoVale";
            this.txtMontoVale.Size = new System.Drawing.Size(130, 29);
            this.txtMontoVale.TabIndex = 9;
            this.txtMontoVale.Tag = "0";
            this.txtMontoVale.Text = "0.00";
            this.txtMontoVale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMontoVale.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontoVale_KeyPress);
            this.txtMontoVale.Leave += new System.EventHandler(this.txtMontoVale_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(633, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.TabIndex = 143;
            this.label4.Text = "Monto Vale";
            // 
            // lblComentarios
            // 
            this.lblComentarios.AutoSize = true;
            this.lblComentarios.BackColor = System.Drawing.Color.Transparent;
            this.lblComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComentarios.Location = new System.Drawing.Point(7, 174);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.Size = new System.Drawing.Size(86, 20);
            this.lblComentarios.TabIndex = 145;
            this.lblComentarios.Text = "Concepto";
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnImprimir);
            this.layoutBotones.Controls.Add(this.btnCancelar);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(778, 47);
            this.layoutBotones.TabIndex = 146;
            // 
            // btnNueva
            // 
            this.btnNueva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNueva.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNueva.Image = ((System.Drawing.Image)(resources.GetObject("btnNueva.Image")));
            this.btnNueva.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.Location = new System.Drawing.Point(3, 3);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new System.Drawing.Size(99, 39);
            this.btnNueva.TabIndex = 12;
            this.btnNueva.TabStop = false;
            this.btnNueva.Text = "&Nuevo";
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
            this.btnGuardar.Location = new System.Drawing.Point(108, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(109, 39);
            this.btnGuardar.TabIndex = 13;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.Text = "&Guardar";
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
            this.btnImprimir.Location = new System.Drawing.Point(223, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(119, 39);
            this.btnImprimir.TabIndex = 14;
            this.btnImprimir.TabStop = false;
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.Enabled = false;
            this.btnCancelar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(348, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(119, 39);
            this.btnCancelar.TabIndex = 15;
            this.btnCancelar.TabStop = false;
            this.btnCancelar.Text = "&Salir";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // txtConcepto
            // 
            this.txtConcepto.BackColor = System.Drawing.SystemColors.Control;
            this.txtConcepto.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConcepto.Location = new System.Drawing.Point(11, 197);
            this.txtConcepto.MaxLength = 150;
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.Size = new System.Drawing.Size(755, 29);
            this.txtConcepto.TabIndex = 10;
            this.txtConcepto.Tag = "0";
            // 
            // txtAutoriza
            // 
            this.txtAutoriza.BackColor = System.Drawing.SystemColors.Control;
            this.txtAutoriza.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAutoriza.Location = new System.Drawing.Point(11, 77);
            this.txtAutoriza.MaxLength = 8;
            this.txtAutoriza.Name = "txtAutoriza";
            this.txtAutoriza.Size = new System.Drawing.Size(173, 29);
            this.txtAutoriza.TabIndex = 0;
            this.txtAutoriza.Tag = "0";
            // 
            // lblAutoriza
            // 
            this.lblAutoriza.AutoSize = true;
            this.lblAutoriza.BackColor = System.Drawing.Color.Transparent;
            this.lblAutoriza.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoriza.Location = new System.Drawing.Point(7, 54);
            this.lblAutoriza.Name = "lblAutoriza";
            this.lblAutoriza.Size = new System.Drawing.Size(76, 20);
            this.lblAutoriza.TabIndex = 148;
            this.lblAutoriza.Text = "Autoriza";
            // 
            // txtFechaVale
            // 
            this.txtFechaVale.BackColor = System.Drawing.SystemColors.Control;
            this.txtFechaVale.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaVale.Location = new System.Drawing.Point(478, 77);
            this.txtFechaVale.MaxLength = 10;
            this.txtFechaVale.Name = "txtFechaVale";
            this.txtFechaVale.ReadOnly = true;
            this.txtFechaVale.Size = new System.Drawing.Size(113, 29);
            this.txtFechaVale.TabIndex = 3;
            this.txtFechaVale.TabStop = false;
            this.txtFechaVale.Tag = "0";
            this.txtFechaVale.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFechaEstatus
            // 
            this.lblFechaEstatus.AutoSize = true;
            this.lblFechaEstatus.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaEstatus.Location = new System.Drawing.Point(474, 53);
            this.lblFechaEstatus.Name = "lblFechaEstatus";
            this.lblFechaEstatus.Size = new System.Drawing.Size(98, 20);
            this.lblFechaEstatus.TabIndex = 152;
            this.lblFechaEstatus.Text = "Fecha folio";
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.BackColor = System.Drawing.Color.Transparent;
            this.lblFolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFolio.Location = new System.Drawing.Point(596, 53);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(48, 20);
            this.lblFolio.TabIndex = 154;
            this.lblFolio.Text = "Folio";
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.BackColor = System.Drawing.SystemColors.Control;
            this.txtConsecutivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsecutivo.Location = new System.Drawing.Point(643, 77);
            this.txtConsecutivo.MaxLength = 8;
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.Size = new System.Drawing.Size(70, 29);
            this.txtConsecutivo.TabIndex = 4;
            this.txtConsecutivo.TabStop = false;
            this.txtConsecutivo.Tag = "0";
            this.txtConsecutivo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtConsecutivo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivo_KeyDown);
            this.txtConsecutivo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivo_KeyPress);
            // 
            // cboEstatus
            // 
            this.cboEstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstatus.Enabled = false;
            this.cboEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEstatus.FormattingEnabled = true;
            this.cboEstatus.Location = new System.Drawing.Point(190, 78);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new System.Drawing.Size(143, 28);
            this.cboEstatus.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(186, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 20);
            this.label1.TabIndex = 156;
            this.label1.Text = "Estatus";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(335, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(124, 20);
            this.label5.TabIndex = 158;
            this.label5.Text = "Fecha estatus";
            // 
            // txtFechaEstatus
            // 
            this.txtFechaEstatus.BackColor = System.Drawing.SystemColors.Control;
            this.txtFechaEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaEstatus.Location = new System.Drawing.Point(339, 77);
            this.txtFechaEstatus.MaxLength = 10;
            this.txtFechaEstatus.Name = "txtFechaEstatus";
            this.txtFechaEstatus.ReadOnly = true;
            this.txtFechaEstatus.Size = new System.Drawing.Size(133, 29);
            this.txtFechaEstatus.TabIndex = 2;
            this.txtFechaEstatus.TabStop = false;
            this.txtFechaEstatus.Tag = "0";
            this.txtFechaEstatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtComentarioEstatus
            // 
            this.txtComentarioEstatus.BackColor = System.Drawing.SystemColors.Control;
            this.txtComentarioEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComentarioEstatus.Location = new System.Drawing.Point(11, 260);
            this.txtComentarioEstatus.MaxLength = 150;
            this.txtComentarioEstatus.Name = "txtComentarioEstatus";
            this.txtComentarioEstatus.ReadOnly = true;
            this.txtComentarioEstatus.Size = new System.Drawing.Size(755, 29);
            this.txtComentarioEstatus.TabIndex = 11;
            this.txtComentarioEstatus.Tag = "0";
            // 
            // lblComentarioEstatus
            // 
            this.lblComentarioEstatus.AutoSize = true;
            this.lblComentarioEstatus.BackColor = System.Drawing.Color.Transparent;
            this.lblComentarioEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComentarioEstatus.Location = new System.Drawing.Point(7, 237);
            this.lblComentarioEstatus.Name = "lblComentarioEstatus";
            this.lblComentarioEstatus.Size = new System.Drawing.Size(168, 20);
            this.lblComentarioEstatus.TabIndex = 160;
            this.lblComentarioEstatus.Text = "Comentario Estatus";
            // 
            // txtIdentificador
            // 
            this.txtIdentificador.BackColor = System.Drawing.SystemColors.Control;
            this.txtIdentificador.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdentificador.Location = new System.Drawing.Point(600, 77);
            this.txtIdentificador.MaxLength = 2;
            this.txtIdentificador.Name = "txtIdentificador";
            this.txtIdentificador.ReadOnly = true;
            this.txtIdentificador.Size = new System.Drawing.Size(37, 29);
            this.txtIdentificador.TabIndex = 161;
            this.txtIdentificador.TabStop = false;
            this.txtIdentificador.Tag = "";
            this.txtIdentificador.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnAgregarProductos
            // 
            this.btnAgregarProductos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAgregarProductos.Enabled = false;
            this.btnAgregarProductos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAgregarProductos.Image = ((System.Drawing.Image)(resources.GetObject("btnAgregarProductos.Image")));
            this.btnAgregarProductos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarProductos.Location = new System.Drawing.Point(457, 139);
            this.btnAgregarProductos.Name = "btnAgregarProductos";
            this.btnAgregarProductos.Size = new System.Drawing.Size(28, 26);
            this.btnAgregarProductos.TabIndex = 162;
            this.btnAgregarProductos.Text = " ";
            this.btnAgregarProductos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarProductos.UseVisualStyleBackColor = true;
            this.btnAgregarProductos.Click += new System.EventHandler(this.btnAgregarProductos_Click);
            // 
            // frmVales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 296);
            this.Controls.Add(this.btnAgregarProductos);
            this.Controls.Add(this.txtIdentificador);
            this.Controls.Add(this.txtComentarioEstatus);
            this.Controls.Add(this.lblComentarioEstatus);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtFechaEstatus);
            this.Controls.Add(this.cboEstatus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFolio);
            this.Controls.Add(this.txtConsecutivo);
            this.Controls.Add(this.lblFechaEstatus);
            this.Controls.Add(this.txtFechaVale);
            this.Controls.Add(this.txtAutoriza);
            this.Controls.Add(this.lblAutoriza);
            this.Controls.Add(this.txtConcepto);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.lblComentarios);
            this.Controls.Add(this.txtMontoVale);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtConsecutivoElemento);
            this.Controls.Add(this.txtMontoOrigen);
            this.Controls.Add(this.cboOrigen);
            this.Controls.Add(this.lblAreaDestino);
            this.Controls.Add(this.lblSolicita);
            this.Controls.Add(this.lblFechaRequisicion);
            this.Controls.Add(this.txtFechaOrigen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmVales";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vales";
            this.Load += new System.EventHandler(this.frmVales_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVales_KeyDown);
            this.layoutBotones.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMontoOrigen;
        private System.Windows.Forms.ComboBox cboOrigen;
        private System.Windows.Forms.Label lblAreaDestino;
        private System.Windows.Forms.Label lblSolicita;
        private System.Windows.Forms.Label lblFechaRequisicion;
        private System.Windows.Forms.DateTimePicker txtFechaOrigen;
        private System.Windows.Forms.TextBox txtMontoVale;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblComentarios;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Label lblAutoriza;
        private System.Windows.Forms.Label lblFechaEstatus;
        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.ComboBox cboEstatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtFechaEstatus;
        private System.Windows.Forms.TextBox txtConsecutivoElemento;
        private System.Windows.Forms.TextBox txtConcepto;
        private System.Windows.Forms.TextBox txtAutoriza;
        private System.Windows.Forms.TextBox txtFechaVale;
        private System.Windows.Forms.TextBox txtConsecutivo;
        private System.Windows.Forms.TextBox txtComentarioEstatus;
        private System.Windows.Forms.Label lblComentarioEstatus;
        private System.Windows.Forms.TextBox txtIdentificador;
        private System.Windows.Forms.Button btnAgregarProductos;
    }
}
