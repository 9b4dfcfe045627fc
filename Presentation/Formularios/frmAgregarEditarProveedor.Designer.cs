namespace Presentation.Formularios
{
    partial class frmAgregarEditarProveedor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAgregarEditarProveedor));
            this.lblTipoPersona = new System.Windows.Forms.Label();
            this.panelDatosCliente = new System.Windows.Forms.Panel();
            this.lblContacto = new System.Windows.Forms.Label();
            this.txtContacto = new System.Windows.Forms.TextBox();
            this.txtMetodoEnvio = new System.Windows.Forms.TextBox();
            this.lblMetodoEnvio = new System.Windows.Forms.Label();
            this.txtCondicion = new System.Windows.Forms.TextBox();
            this.lblCondicion = new System.Windows.Forms.Label();
            this.txtContactoPago = new System.Windows.Forms.TextBox();
            this.lblContactoPago = new System.Windows.Forms.Label();
            this.lblContactoCompra = new System.Windows.Forms.Label();
            this.txtContactoCompra = new System.Windows.Forms.TextBox();
            this.txtRfc = new System.Windows.Forms.TextBox();
            this.lblRfc = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtObservaciones = new System.Windows.Forms.TextBox();
            this.lblObservaciones = new System.Windows.Forms.Label();
            this.txtCorreoElectronico = new System.Windows.Forms.TextBox();
            this.lblCorreo = new System.Windows.Forms.Label();
            this.txtTelefono2 = new System.Windows.Forms.TextBox();
            this.lblTelefono2 = new System.Windows.Forms.Label();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.lblTelefono = new System.Windows.Forms.Label();
            this.txtApellidoMaterno = new System.Windows.Forms.TextBox();
            this.lblApellidoMaterno = new System.Windows.Forms.Label();
            this.txtApellidoPaterno = new System.Windows.Forms.TextBox();
            this.lblApellidoPaterno = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.lblNombre = new System.Windows.Forms.Label();
            this.txtNombrePersonaMoral = new System.Windows.Forms.TextBox();
            this.cboTipoPersona = new System.Windows.Forms.ComboBox();
            this.chkActivo = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboColonia = new System.Windows.Forms.ComboBox();
            this.lblColonia = new System.Windows.Forms.Label();
            this.cboMunicipio = new System.Windows.Forms.ComboBox();
            this.lblMunicipio = new System.Windows.Forms.Label();
            this.cboEstado = new System.Windows.Forms.ComboBox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.txtReferencias = new System.Windows.Forms.TextBox();
            this.lblReferencias = new System.Windows.Forms.Label();
            this.txtEntrecalles = new System.Windows.Forms.TextBox();
            this.lblEntrecalles = new System.Windows.Forms.Label();
            this.txtNumero = new System.Windows.Forms.TextBox();
            this.lblNumero = new System.Windows.Forms.Label();
            this.txtCalle = new System.Windows.Forms.TextBox();
            this.lblCalle = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.panelDatosCliente.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTipoPersona
            // 
            this.lblTipoPersona.AutoSize = true;
            this.lblTipoPersona.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoPersona.Location = new System.Drawing.Point(6, 12);
            this.lblTipoPersona.Name = "lblTipoPersona";
            this.lblTipoPersona.Size = new System.Drawing.Size(70, 13);
            this.lblTipoPersona.TabIndex = 7;
            this.lblTipoPersona.Text = "Tipo Persona";
            // 
            // panelDatosCliente
            // 
            this.panelDatosCliente.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDatosCliente.Controls.Add(this.lblContacto);
            this.panelDatosCliente.Controls.Add(this.txtContacto);
            this.panelDatosCliente.Controls.Add(this.txtMetodoEnvio);
            this.panelDatosCliente.Controls.Add(this.lblMetodoEnvio);
            this.panelDatosCliente.Controls.Add(this.txtCondicion);
            this.panelDatosCliente.Controls.Add(this.lblCondicion);
            this.panelDatosCliente.Controls.Add(this.txtContactoPago);
            this.panelDatosCliente.Controls.Add(this.lblContactoPago);
            this.panelDatosCliente.Controls.Add(this.lblContactoCompra);
            this.panelDatosCliente.Controls.Add(this.txtContactoCompra);
            this.panelDatosCliente.Controls.Add(this.txtRfc);
            this.panelDatosCliente.Controls.Add(this.lblRfc);
            this.panelDatosCliente.Controls.Add(this.txtFax);
            this.panelDatosCliente.Controls.Add(this.lblFax);
            this.panelDatosCliente.Controls.Add(this.txtObservaciones);
            this.panelDatosCliente.Controls.Add(this.lblObservaciones);
            this.panelDatosCliente.Controls.Add(this.txtCorreoElectronico);
            this.panelDatosCliente.Controls.Add(this.lblCorreo);
            this.panelDatosCliente.Controls.Add(this.txtTelefono2);
            this.panelDatosCliente.Controls.Add(this.lblTelefono2);
            this.panelDatosCliente.Controls.Add(this.txtTelefono);
            this.panelDatosCliente.Controls.Add(this.lblTelefono);
            this.panelDatosCliente.Controls.Add(this.txtApellidoMaterno);
            this.panelDatosCliente.Controls.Add(this.lblApellidoMaterno);
            this.panelDatosCliente.Controls.Add(this.txtApellidoPaterno);
            this.panelDatosCliente.Controls.Add(this.lblApellidoPaterno);
            this.panelDatosCliente.Controls.Add(this.txtNombre);
            this.panelDatosCliente.Controls.Add(this.lblNombre);
            this.panelDatosCliente.Controls.Add(this.txtNombrePersonaMoral);
            this.panelDatosCliente.Location = new System.Drawing.Point(9, 36);
            this.panelDatosCliente.Name = "panelDatosCliente";
            this.panelDatosCliente.Size = new System.Drawing.Size(634, 290);
            this.panelDatosCliente.TabIndex = 8;
            this.panelDatosCliente.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDatosCliente_Paint);
            // 
            // lblContacto
            // 
            this.lblContacto.AutoSize = true;
            this.lblContacto.BackColor = System.Drawing.Color.Transparent;
            this.lblContacto.Location = new System.Drawing.Point(319, 96);
            this.lblContacto.Name = "lblContacto";
            this.lblContacto.Size = new System.Drawing.Size(50, 13);
            this.lblContacto.TabIndex = 45;
            this.lblContacto.Text = "Contacto";
            // 
            // txtContacto
            // 
            this.txtContacto.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtContacto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtContacto.Location = new System.Drawing.Point(322, 112);
            this.txtContacto.MaxLength = 50;
            this.txtContacto.Name = "txtContacto";
            this.txtContacto.Size = new System.Drawing.Size(300, 24);
            this.txtContacto.TabIndex = 9;
            // 
            // txtMetodoEnvio
            // 
            this.txtMetodoEnvio.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtMetodoEnvio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtMetodoEnvio.Location = new System.Drawing.Point(322, 204);
            this.txtMetodoEnvio.MaxLength = 100;
            this.txtMetodoEnvio.Multiline = true;
            this.txtMetodoEnvio.Name = "txtMetodoEnvio";
            this.txtMetodoEnvio.Size = new System.Drawing.Size(300, 44);
            this.txtMetodoEnvio.TabIndex = 13;
            // 
            // lblMetodoEnvio
            // 
            this.lblMetodoEnvio.AutoSize = true;
            this.lblMetodoEnvio.BackColor = System.Drawing.Color.Transparent;
            this.lblMetodoEnvio.Location = new System.Drawing.Point(319, 188);
            this.lblMetodoEnvio.Name = "lblMetodoEnvio";
            this.lblMetodoEnvio.Size = new System.Drawing.Size(75, 13);
            this.lblMetodoEnvio.TabIndex = 43;
            this.lblMetodoEnvio.Text = "Método Envío";
            // 
            // txtCondicion
            // 
            this.txtCondicion.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCondicion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCondicion.Location = new System.Drawing.Point(69, 256);
            this.txtCondicion.MaxLength = 50;
            this.txtCondicion.Name = "txtCondicion";
            this.txtCondicion.Size = new System.Drawing.Size(553, 24);
            this.txtCondicion.TabIndex = 14;
            // 
            // lblCondicion
            // 
            this.lblCondicion.AutoSize = true;
            this.lblCondicion.BackColor = System.Drawing.Color.Transparent;
            this.lblCondicion.Location = new System.Drawing.Point(7, 261);
            this.lblCondicion.Name = "lblCondicion";
            this.lblCondicion.Size = new System.Drawing.Size(54, 13);
            this.lblCondicion.TabIndex = 41;
            this.lblCondicion.Text = "Condición";
            // 
            // txtContactoPago
            // 
            this.txtContactoPago.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtContactoPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtContactoPago.Location = new System.Drawing.Point(10, 158);
            this.txtContactoPago.MaxLength = 50;
            this.txtContactoPago.Name = "txtContactoPago";
            this.txtContactoPago.Size = new System.Drawing.Size(300, 24);
            this.txtContactoPago.TabIndex = 10;
            // 
            // lblContactoPago
            // 
            this.lblContactoPago.AutoSize = true;
            this.lblContactoPago.BackColor = System.Drawing.Color.Transparent;
            this.lblContactoPago.Location = new System.Drawing.Point(7, 142);
            this.lblContactoPago.Name = "lblContactoPago";
            this.lblContactoPago.Size = new System.Drawing.Size(93, 13);
            this.lblContactoPago.TabIndex = 39;
            this.lblContactoPago.Text = "Contacto de Pago";
            // 
            // lblContactoCompra
            // 
            this.lblContactoCompra.AutoSize = true;
            this.lblContactoCompra.BackColor = System.Drawing.Color.Transparent;
            this.lblContactoCompra.Location = new System.Drawing.Point(319, 142);
            this.lblContactoCompra.Name = "lblContactoCompra";
            this.lblContactoCompra.Size = new System.Drawing.Size(104, 13);
            this.lblContactoCompra.TabIndex = 23;
            this.lblContactoCompra.Text = "Contacto de Compra";
            // 
            // txtContactoCompra
            // 
            this.txtContactoCompra.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtContactoCompra.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtContactoCompra.Location = new System.Drawing.Point(322, 158);
            this.txtContactoCompra.MaxLength = 50;
            this.txtContactoCompra.Name = "txtContactoCompra";
            this.txtContactoCompra.Size = new System.Drawing.Size(300, 24);
            this.txtContactoCompra.TabIndex = 11;
            // 
            // txtRfc
            // 
            this.txtRfc.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRfc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRfc.Location = new System.Drawing.Point(461, 66);
            this.txtRfc.MaxLength = 13;
            this.txtRfc.Name = "txtRfc";
            this.txtRfc.Size = new System.Drawing.Size(161, 24);
            this.txtRfc.TabIndex = 7;
            // 
            // lblRfc
            // 
            this.lblRfc.AutoSize = true;
            this.lblRfc.BackColor = System.Drawing.Color.Transparent;
            this.lblRfc.Location = new System.Drawing.Point(460, 50);
            this.lblRfc.Name = "lblRfc";
            this.lblRfc.Size = new System.Drawing.Size(24, 13);
            this.lblRfc.TabIndex = 37;
            this.lblRfc.Text = "Rfc";
            // 
            // txtFax
            // 
            this.txtFax.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtFax.Location = new System.Drawing.Point(302, 66);
            this.txtFax.MaxLength = 13;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(153, 24);
            this.txtFax.TabIndex = 6;
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.BackColor = System.Drawing.Color.Transparent;
            this.lblFax.Location = new System.Drawing.Point(301, 50);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(24, 13);
            this.lblFax.TabIndex = 35;
            this.lblFax.Text = "Fax";
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtObservaciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtObservaciones.Location = new System.Drawing.Point(10, 204);
            this.txtObservaciones.MaxLength = 100;
            this.txtObservaciones.Multiline = true;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.Size = new System.Drawing.Size(300, 44);
            this.txtObservaciones.TabIndex = 12;
            // 
            // lblObservaciones
            // 
            this.lblObservaciones.AutoSize = true;
            this.lblObservaciones.BackColor = System.Drawing.Color.Transparent;
            this.lblObservaciones.Location = new System.Drawing.Point(7, 188);
            this.lblObservaciones.Name = "lblObservaciones";
            this.lblObservaciones.Size = new System.Drawing.Size(78, 13);
            this.lblObservaciones.TabIndex = 27;
            this.lblObservaciones.Text = "Observaciones";
            // 
            // txtCorreoElectronico
            // 
            this.txtCorreoElectronico.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCorreoElectronico.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCorreoElectronico.Location = new System.Drawing.Point(10, 112);
            this.txtCorreoElectronico.MaxLength = 60;
            this.txtCorreoElectronico.Name = "txtCorreoElectronico";
            this.txtCorreoElectronico.Size = new System.Drawing.Size(300, 24);
            this.txtCorreoElectronico.TabIndex = 8;
            // 
            // lblCorreo
            // 
            this.lblCorreo.AutoSize = true;
            this.lblCorreo.BackColor = System.Drawing.Color.Transparent;
            this.lblCorreo.Location = new System.Drawing.Point(7, 96);
            this.lblCorreo.Name = "lblCorreo";
            this.lblCorreo.Size = new System.Drawing.Size(94, 13);
            this.lblCorreo.TabIndex = 21;
            this.lblCorreo.Text = "Correo Electrónico";
            // 
            // txtTelefono2
            // 
            this.txtTelefono2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtTelefono2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtTelefono2.Location = new System.Drawing.Point(156, 66);
            this.txtTelefono2.MaxLength = 14;
            this.txtTelefono2.Name = "txtTelefono2";
            this.txtTelefono2.Size = new System.Drawing.Size(140, 24);
            this.txtTelefono2.TabIndex = 5;
            // 
            // lblTelefono2
            // 
            this.lblTelefono2.AutoSize = true;
            this.lblTelefono2.BackColor = System.Drawing.Color.Transparent;
            this.lblTelefono2.Location = new System.Drawing.Point(155, 50);
            this.lblTelefono2.Name = "lblTelefono2";
            this.lblTelefono2.Size = new System.Drawing.Size(58, 13);
            this.lblTelefono2.TabIndex = 17;
            this.lblTelefono2.Text = "Telefono 2";
            // 
            // txtTelefono
            // 
            this.txtTelefono.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtTelefono.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtTelefono.Location = new System.Drawing.Point(10, 66);
            this.txtTelefono.MaxLength = 14;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(140, 24);
            this.txtTelefono.TabIndex = 4;
            // 
            // lblTelefono
            // 
            this.lblTelefono.AutoSize = true;
            this.lblTelefono.BackColor = System.Drawing.Color.Transparent;
            this.lblTelefono.Location = new System.Drawing.Point(7, 50);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Size = new System.Drawing.Size(49, 13);
            this.lblTelefono.TabIndex = 15;
            this.lblTelefono.Text = "Teléfono";
            // 
            // txtApellidoMaterno
            // 
            this.txtApellidoMaterno.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtApellidoMaterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtApellidoMaterno.Location = new System.Drawing.Point(422, 21);
            this.txtApellidoMaterno.MaxLength = 35;
            this.txtApellidoMaterno.Name = "txtApellidoMaterno";
            this.txtApellidoMaterno.Size = new System.Drawing.Size(200, 24);
            this.txtApellidoMaterno.TabIndex = 3;
            // 
            // lblApellidoMaterno
            // 
            this.lblApellidoMaterno.AutoSize = true;
            this.lblApellidoMaterno.BackColor = System.Drawing.Color.Transparent;
            this.lblApellidoMaterno.Location = new System.Drawing.Point(419, 5);
            this.lblApellidoMaterno.Name = "lblApellidoMaterno";
            this.lblApellidoMaterno.Size = new System.Drawing.Size(86, 13);
            this.lblApellidoMaterno.TabIndex = 13;
            this.lblApellidoMaterno.Text = "Apellido Materno";
            // 
            // txtApellidoPaterno
            // 
            this.txtApellidoPaterno.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtApellidoPaterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtApellidoPaterno.Location = new System.Drawing.Point(216, 21);
            this.txtApellidoPaterno.MaxLength = 35;
            this.txtApellidoPaterno.Name = "txtApellidoPaterno";
            this.txtApellidoPaterno.Size = new System.Drawing.Size(200, 24);
            this.txtApellidoPaterno.TabIndex = 2;
            // 
            // lblApellidoPaterno
            // 
            this.lblApellidoPaterno.AutoSize = true;
            this.lblApellidoPaterno.BackColor = System.Drawing.Color.Transparent;
            this.lblApellidoPaterno.Location = new System.Drawing.Point(213, 5);
            this.lblApellidoPaterno.Name = "lblApellidoPaterno";
            this.lblApellidoPaterno.Size = new System.Drawing.Size(84, 13);
            this.lblApellidoPaterno.TabIndex = 11;
            this.lblApellidoPaterno.Text = "Apellido Paterno";
            // 
            // txtNombre
            // 
            this.txtNombre.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNombre.Location = new System.Drawing.Point(10, 21);
            this.txtNombre.MaxLength = 35;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(200, 24);
            this.txtNombre.TabIndex = 1;
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.BackColor = System.Drawing.Color.Transparent;
            this.lblNombre.Location = new System.Drawing.Point(7, 5);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(44, 13);
            this.lblNombre.TabIndex = 9;
            this.lblNombre.Text = "Nombre";
            // 
            // txtNombrePersonaMoral
            // 
            this.txtNombrePersonaMoral.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNombrePersonaMoral.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNombrePersonaMoral.Location = new System.Drawing.Point(10, 21);
            this.txtNombrePersonaMoral.MaxLength = 50;
            this.txtNombrePersonaMoral.Name = "txtNombrePersonaMoral";
            this.txtNombrePersonaMoral.Size = new System.Drawing.Size(612, 24);
            this.txtNombrePersonaMoral.TabIndex = 1;
            this.txtNombrePersonaMoral.Visible = false;
            // 
            // cboTipoPersona
            // 
            this.cboTipoPersona.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoPersona.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboTipoPersona.FormattingEnabled = true;
            this.cboTipoPersona.Location = new System.Drawing.Point(82, 7);
            this.cboTipoPersona.Name = "cboTipoPersona";
            this.cboTipoPersona.Size = new System.Drawing.Size(121, 24);
            this.cboTipoPersona.TabIndex = 0;
            this.cboTipoPersona.SelectedIndexChanged += new System.EventHandler(this.cboTipoPersona_SelectedIndexChanged);
            // 
            // chkActivo
            // 
            this.chkActivo.AutoSize = true;
            this.chkActivo.BackColor = System.Drawing.Color.Transparent;
            this.chkActivo.Checked = true;
            this.chkActivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActivo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkActivo.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkActivo.Location = new System.Drawing.Point(561, 5);
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new System.Drawing.Size(82, 26);
            this.chkActivo.TabIndex = 0;
            this.chkActivo.TabStop = false;
            this.chkActivo.Text = "Activo";
            this.chkActivo.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.cboColonia);
            this.panel1.Controls.Add(this.lblColonia);
            this.panel1.Controls.Add(this.cboMunicipio);
            this.panel1.Controls.Add(this.lblMunicipio);
            this.panel1.Controls.Add(this.cboEstado);
            this.panel1.Controls.Add(this.lblEstado);
            this.panel1.Controls.Add(this.txtReferencias);
            this.panel1.Controls.Add(this.lblReferencias);
            this.panel1.Controls.Add(this.txtEntrecalles);
            this.panel1.Controls.Add(this.lblEntrecalles);
            this.panel1.Controls.Add(this.txtNumero);
            this.panel1.Controls.Add(this.lblNumero);
            this.panel1.Controls.Add(this.txtCalle);
            this.panel1.Controls.Add(this.lblCalle);
            this.panel1.Location = new System.Drawing.Point(9, 334);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(634, 201);
            this.panel1.TabIndex = 11;
            this.panel1.TabStop = true;
            // 
            // cboColonia
            // 
            this.cboColonia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColonia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboColonia.FormattingEnabled = true;
            this.cboColonia.Location = new System.Drawing.Point(10, 164);
            this.cboColonia.Name = "cboColonia";
            this.cboColonia.Size = new System.Drawing.Size(612, 24);
            this.cboColonia.TabIndex = 21;
            // 
            // lblColonia
            // 
            this.lblColonia.AutoSize = true;
            this.lblColonia.BackColor = System.Drawing.Color.Transparent;
            this.lblColonia.Location = new System.Drawing.Point(7, 148);
            this.lblColonia.Name = "lblColonia";
            this.lblColonia.Size = new System.Drawing.Size(42, 13);
            this.lblColonia.TabIndex = 39;
            this.lblColonia.Text = "Colonia";
            // 
            // cboMunicipio
            // 
            this.cboMunicipio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMunicipio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboMunicipio.FormattingEnabled = true;
            this.cboMunicipio.Location = new System.Drawing.Point(322, 116);
            this.cboMunicipio.Name = "cboMunicipio";
            this.cboMunicipio.Size = new System.Drawing.Size(300, 24);
            this.cboMunicipio.TabIndex = 20;
            this.cboMunicipio.SelectedIndexChanged += new System.EventHandler(this.cboMunicipio_SelectedIndexChanged);
            // 
            // lblMunicipio
            // 
            this.lblMunicipio.AutoSize = true;
            this.lblMunicipio.BackColor = System.Drawing.Color.Transparent;
            this.lblMunicipio.Location = new System.Drawing.Point(319, 100);
            this.lblMunicipio.Name = "lblMunicipio";
            this.lblMunicipio.Size = new System.Drawing.Size(52, 13);
            this.lblMunicipio.TabIndex = 37;
            this.lblMunicipio.Text = "Municipio";
            // 
            // cboEstado
            // 
            this.cboEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboEstado.FormattingEnabled = true;
            this.cboEstado.Location = new System.Drawing.Point(10, 116);
            this.cboEstado.Name = "cboEstado";
            this.cboEstado.Size = new System.Drawing.Size(300, 24);
            this.cboEstado.TabIndex = 19;
            this.cboEstado.SelectedIndexChanged += new System.EventHandler(this.cboEstado_SelectedIndexChanged);
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.BackColor = System.Drawing.Color.Transparent;
            this.lblEstado.Location = new System.Drawing.Point(7, 100);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(40, 13);
            this.lblEstado.TabIndex = 35;
            this.lblEstado.Text = "Estado";
            // 
            // txtReferencias
            // 
            this.txtReferencias.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtReferencias.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtReferencias.Location = new System.Drawing.Point(322, 67);
            this.txtReferencias.MaxLength = 45;
            this.txtReferencias.Name = "txtReferencias";
            this.txtReferencias.Size = new System.Drawing.Size(300, 24);
            this.txtReferencias.TabIndex = 18;
            // 
            // lblReferencias
            // 
            this.lblReferencias.AutoSize = true;
            this.lblReferencias.BackColor = System.Drawing.Color.Transparent;
            this.lblReferencias.Location = new System.Drawing.Point(319, 51);
            this.lblReferencias.Name = "lblReferencias";
            this.lblReferencias.Size = new System.Drawing.Size(64, 13);
            this.lblReferencias.TabIndex = 31;
            this.lblReferencias.Text = "Referencias";
            // 
            // txtEntrecalles
            // 
            this.txtEntrecalles.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtEntrecalles.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtEntrecalles.Location = new System.Drawing.Point(10, 67);
            this.txtEntrecalles.MaxLength = 45;
            this.txtEntrecalles.Name = "txtEntrecalles";
            this.txtEntrecalles.Size = new System.Drawing.Size(300, 24);
            this.txtEntrecalles.TabIndex = 17;
            // 
            // lblEntrecalles
            // 
            this.lblEntrecalles.AutoSize = true;
            this.lblEntrecalles.BackColor = System.Drawing.Color.Transparent;
            this.lblEntrecalles.Location = new System.Drawing.Point(7, 51);
            this.lblEntrecalles.Name = "lblEntrecalles";
            this.lblEntrecalles.Size = new System.Drawing.Size(59, 13);
            this.lblEntrecalles.TabIndex = 29;
            this.lblEntrecalles.Text = "Entrecalles";
            // 
            // txtNumero
            // 
            this.txtNumero.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNumero.Location = new System.Drawing.Point(531, 21);
            this.txtNumero.MaxLength = 10;
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Size = new System.Drawing.Size(91, 24);
            this.txtNumero.TabIndex = 16;
            // 
            // lblNumero
            // 
            this.lblNumero.AutoSize = true;
            this.lblNumero.BackColor = System.Drawing.Color.Transparent;
            this.lblNumero.Location = new System.Drawing.Point(528, 5);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(44, 13);
            this.lblNumero.TabIndex = 13;
            this.lblNumero.Text = "Número";
            // 
            // txtCalle
            // 
            this.txtCalle.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCalle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCalle.Location = new System.Drawing.Point(10, 21);
            this.txtCalle.MaxLength = 90;
            this.txtCalle.Name = "txtCalle";
            this.txtCalle.Size = new System.Drawing.Size(515, 24);
            this.txtCalle.TabIndex = 15;
            // 
            // lblCalle
            // 
            this.lblCalle.AutoSize = true;
            this.lblCalle.BackColor = System.Drawing.Color.Transparent;
            this.lblCalle.Location = new System.Drawing.Point(7, 5);
            this.lblCalle.Name = "lblCalle";
            this.lblCalle.Size = new System.Drawing.Size(30, 13);
            this.lblCalle.TabIndex = 9;
            this.lblCalle.Text = "Calle";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(527, 544);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(116, 41);
            this.btnCancelar.TabIndex = 23;
            this.btnCancelar.Text = "Cancela&r";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(400, 544);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(116, 41);
            this.btnGuardar.TabIndex = 22;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // frmAgregarEditarProveedor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 593);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkActivo);
            this.Controls.Add(this.cboTipoPersona);
            this.Controls.Add(this.panelDatosCliente);
            this.Controls.Add(this.lblTipoPersona);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAgregarEditarProveedor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Agregar/Editar Proveedor";
            this.Load += new System.EventHandler(this.frmAgregarEditarCliente_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAgregarEditarProveedor_KeyDown);
            this.panelDatosCliente.ResumeLayout(false);
            this.panelDatosCliente.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTipoPersona;
        private System.Windows.Forms.Panel panelDatosCliente;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.TextBox txtNombre;
        private System.Windows.Forms.TextBox txtApellidoMaterno;
        private System.Windows.Forms.Label lblApellidoMaterno;
        private System.Windows.Forms.TextBox txtApellidoPaterno;
        private System.Windows.Forms.Label lblApellidoPaterno;
        private System.Windows.Forms.TextBox txtObservaciones;
        private System.Windows.Forms.Label lblObservaciones;
        private System.Windows.Forms.TextBox txtContactoCompra;
        private System.Windows.Forms.Label lblContactoCompra;
        private System.Windows.Forms.TextBox txtCorreoElectronico;
        private System.Windows.Forms.Label lblCorreo;
        private System.Windows.Forms.TextBox txtTelefono2;
        private System.Windows.Forms.Label lblTelefono2;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.Label lblTelefono;
        private System.Windows.Forms.ComboBox cboTipoPersona;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.CheckBox chkActivo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtNumero;
        private System.Windows.Forms.Label lblNumero;
        private System.Windows.Forms.TextBox txtCalle;
        private System.Windows.Forms.Label lblCalle;
        private System.Windows.Forms.TextBox txtReferencias;
        private System.Windows.Forms.Label lblReferencias;
        private System.Windows.Forms.TextBox txtEntrecalles;
        private System.Windows.Forms.Label lblEntrecalles;
        private System.Windows.Forms.ComboBox cboColonia;
        private System.Windows.Forms.Label lblColonia;
        private System.Windows.Forms.ComboBox cboMunicipio;
        private System.Windows.Forms.Label lblMunicipio;
        private System.Windows.Forms.ComboBox cboEstado;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.TextBox txtNombrePersonaMoral;
        private System.Windows.Forms.TextBox txtRfc;
        private System.Windows.Forms.Label lblRfc;
        private System.Windows.Forms.TextBox txtContactoPago;
        private System.Windows.Forms.Label lblContactoPago;
        private System.Windows.Forms.TextBox txtCondicion;
        private System.Windows.Forms.Label lblCondicion;
        private System.Windows.Forms.TextBox txtMetodoEnvio;
        private System.Windows.Forms.Label lblMetodoEnvio;
        private System.Windows.Forms.Label lblContacto;
        private System.Windows.Forms.TextBox txtContacto;
    }
}
