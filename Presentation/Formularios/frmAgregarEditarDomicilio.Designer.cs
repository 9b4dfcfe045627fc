namespace Presentation.Formularios
{
    using System.ComponentModel;
    using System.Windows.Forms;
    public partial class frmAgregarEditarDomicilio
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "InitializeComponent"
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAgregarEditarDomicilio));
            this.panel1 = new Panel();
            this.chkEsEmpresa = new CheckBox();
            this.lblEstatus = new Label();
            this.chkActivo = new CheckBox();
            this.btnSeleccionarColonia = new Button();
            this.cboColonia = new ComboBox();
            this.lblColonia = new Label();
            this.cboMunicipio = new ComboBox();
            this.lblMunicipio = new Label();
            this.cboEstado = new ComboBox();
            this.lblEstado = new Label();
            this.txtReferencias = new TextBox();
            this.lblReferencias = new Label();
            this.txtEntrecalles = new TextBox();
            this.lblEntrecalles = new Label();
            this.txtNumero = new TextBox();
            this.lblNumero = new Label();
            this.txtCalle = new TextBox();
            this.lblCalle = new Label();
            this.btnGuardar = new Button();
            this.btnCancelar = new Button();
            this.gbDatosContacto = new GroupBox();
            this.txtRecibe = new TextBox();
            this.lblRecibe = new Label();
            this.txtCelular = new TextBox();
            this.lblCelular = new Label();
            this.txtTelefono = new TextBox();
            this.lblTelefono = new Label();
            this.txtClienteContacto = new TextBox();
            this.lblContactoCliente = new Label();
            this.panel1.SuspendLayout();
            this.gbDatosContacto.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.chkEsEmpresa);
            this.panel1.Controls.Add(this.lblEstatus);
            this.panel1.Controls.Add(this.chkActivo);
            this.panel1.Controls.Add(this.btnSeleccionarColonia);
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
            this.panel1.Location = new System.Drawing.Point(9, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(634, 262);
            this.panel1.TabIndex = 12;
            this.panel1.TabStop = true;
            // 
            // chkEsEmpresa
            // 
            this.chkEsEmpresa.AutoSize = true;
            this.chkEsEmpresa.BackColor = System.Drawing.Color.Transparent;
            this.chkEsEmpresa.Cursor = Cursors.Hand;
            this.chkEsEmpresa.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEsEmpresa.Location = new System.Drawing.Point(436, 195);
            this.chkEsEmpresa.Name = "chkEsEmpresa";
            this.chkEsEmpresa.Size = new System.Drawing.Size(185, 26);
            this.chkEsEmpresa.TabIndex = 102;
            this.chkEsEmpresa.TabStop = false;
            this.chkEsEmpresa.Text = "Dirección Empresa";
            this.chkEsEmpresa.UseVisualStyleBackColor = false;
            // 
            // lblEstatus
            // 
            this.lblEstatus.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblEstatus.BackColor = System.Drawing.Color.Goldenrod;
            this.lblEstatus.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.lblEstatus.ForeColor = System.Drawing.Color.Black;
            this.lblEstatus.Location = new System.Drawing.Point(92, 230);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(530, 24);
            this.lblEstatus.TabIndex = 101;
            this.lblEstatus.Text = "La Dirección Principal no se puede eliminar";
            this.lblEstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstatus.Visible = false;
            // 
            // chkActivo
            // 
            this.chkActivo.AutoSize = true;
            this.chkActivo.BackColor = System.Drawing.Color.Transparent;
            this.chkActivo.Checked = true;
            this.chkActivo.CheckState = CheckState.Checked;
            this.chkActivo.Cursor = Cursors.Hand;
            this.chkActivo.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkActivo.Location = new System.Drawing.Point(10, 229);
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new System.Drawing.Size(82, 26);
            this.chkActivo.TabIndex = 42;
            this.chkActivo.TabStop = false;
            this.chkActivo.Text = "Activo";
            this.chkActivo.UseVisualStyleBackColor = false;
            // 
            // btnSeleccionarColonia
            // 
            this.btnSeleccionarColonia.Cursor = Cursors.Hand;
            this.btnSeleccionarColonia.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSeleccionarColonia.Image = ((System.Drawing.Image)(resources.GetObject("btnSeleccionarColonia.Image")));
            this.btnSeleccionarColonia.Location = new System.Drawing.Point(9, 98);
            this.btnSeleccionarColonia.Name = "btnSeleccionarColonia";
            this.btnSeleccionarColonia.Size = new System.Drawing.Size(612, 31);
            this.btnSeleccionarColonia.TabIndex = 41;
            this.btnSeleccionarColonia.TabStop = false;
            this.btnSeleccionarColonia.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnSeleccionarColonia.UseVisualStyleBackColor = true;
            this.btnSeleccionarColonia.Click += new System.EventHandler(this.btnSeleccionarColonia_Click);
            // 
            // cboColonia
            // 
            this.cboColonia.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboColonia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboColonia.FormattingEnabled = true;
            this.cboColonia.Location = new System.Drawing.Point(10, 197);
            this.cboColonia.Name = "cboColonia";
            this.cboColonia.Size = new System.Drawing.Size(410, 24);
            this.cboColonia.TabIndex = 18;
            // 
            // lblColonia
            // 
            this.lblColonia.AutoSize = true;
            this.lblColonia.BackColor = System.Drawing.Color.Transparent;
            this.lblColonia.Location = new System.Drawing.Point(7, 181);
            this.lblColonia.Name = "lblColonia";
            this.lblColonia.Size = new System.Drawing.Size(42, 13);
            this.lblColonia.TabIndex = 39;
            this.lblColonia.Text = "Colonia";
            // 
            // cboMunicipio
            // 
            this.cboMunicipio.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMunicipio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboMunicipio.FormattingEnabled = true;
            this.cboMunicipio.Location = new System.Drawing.Point(322, 148);
            this.cboMunicipio.Name = "cboMunicipio";
            this.cboMunicipio.Size = new System.Drawing.Size(300, 24);
            this.cboMunicipio.TabIndex = 17;
            this.cboMunicipio.SelectedIndexChanged += new System.EventHandler(this.cboMunicipio_SelectedIndexChanged);
            // 
            // lblMunicipio
            // 
            this.lblMunicipio.AutoSize = true;
            this.lblMunicipio.BackColor = System.Drawing.Color.Transparent;
            this.lblMunicipio.Location = new System.Drawing.Point(319, 132);
            this.lblMunicipio.Name = "lblMunicipio";
            this.lblMunicipio.Size = new System.Drawing.Size(52, 13);
            this.lblMunicipio.TabIndex = 37;
            this.lblMunicipio.Text = "Municipio";
            // 
            // cboEstado
            // 
            this.cboEstado.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboEstado.FormattingEnabled = true;
            this.cboEstado.Location = new System.Drawing.Point(10, 148);
            this.cboEstado.Name = "cboEstado";
            this.cboEstado.Size = new System.Drawing.Size(300, 24);
            this.cboEstado.TabIndex = 16;
            this.cboEstado.SelectedIndexChanged += new System.EventHandler(this.cboEstado_SelectedIndexChanged);
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.BackColor = System.Drawing.Color.Transparent;
            this.lblEstado.Location = new System.Drawing.Point(7, 132);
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
            this.txtReferencias.TabIndex = 15;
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
            this.txtEntrecalles.TabIndex = 14;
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
            this.txtNumero.TabIndex = 13;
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
            this.txtCalle.TabIndex = 12;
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
            // btnGuardar
            // 
            this.btnGuardar.Cursor = Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(400, 371);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(116, 41);
            this.btnGuardar.TabIndex = 23;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Cursor = Cursors.Hand;
            this.btnCancelar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(527, 371);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(116, 41);
            this.btnCancelar.TabIndex = 24;
            this.btnCancelar.Text = "Cancela&r";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // gbDatosContacto
            // 
            this.gbDatosContacto.Controls.Add(this.txtRecibe);
            this.gbDatosContacto.Controls.Add(this.lblRecibe);
            this.gbDatosContacto.Controls.Add(this.txtCelular);
            this.gbDatosContacto.Controls.Add(this.lblCelular);
            this.gbDatosContacto.Controls.Add(this.txtTelefono);
            this.gbDatosContacto.Controls.Add(this.lblTelefono);
            this.gbDatosContacto.Controls.Add(this.txtClienteContacto);
            this.gbDatosContacto.Controls.Add(this.lblContactoCliente);
            this.gbDatosContacto.Location = new System.Drawing.Point(9, 276);
            this.gbDatosContacto.Name = "gbDatosContacto";
            this.gbDatosContacto.Size = new System.Drawing.Size(634, 89);
            this.gbDatosContacto.TabIndex = 23;
            this.gbDatosContacto.TabStop = false;
            this.gbDatosContacto.Text = "Datos de contacto para el domicilio";
            // 
            // txtRecibe
            // 
            this.txtRecibe.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRecibe.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRecibe.Location = new System.Drawing.Point(442, 52);
            this.txtRecibe.MaxLength = 56;
            this.txtRecibe.Name = "txtRecibe";
            this.txtRecibe.Size = new System.Drawing.Size(181, 24);
            this.txtRecibe.TabIndex = 22;
            // 
            // lblRecibe
            // 
            this.lblRecibe.AutoSize = true;
            this.lblRecibe.BackColor = System.Drawing.Color.Transparent;
            this.lblRecibe.Location = new System.Drawing.Point(397, 59);
            this.lblRecibe.Name = "lblRecibe";
            this.lblRecibe.Size = new System.Drawing.Size(41, 13);
            this.lblRecibe.TabIndex = 23;
            this.lblRecibe.Text = "Recibe";
            // 
            // txtCelular
            // 
            this.txtCelular.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCelular.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCelular.Location = new System.Drawing.Point(253, 52);
            this.txtCelular.MaxLength = 12;
            this.txtCelular.Name = "txtCelular";
            this.txtCelular.Size = new System.Drawing.Size(140, 24);
            this.txtCelular.TabIndex = 21;
            // 
            // lblCelular
            // 
            this.lblCelular.AutoSize = true;
            this.lblCelular.BackColor = System.Drawing.Color.Transparent;
            this.lblCelular.Location = new System.Drawing.Point(208, 59);
            this.lblCelular.Name = "lblCelular";
            this.lblCelular.Size = new System.Drawing.Size(39, 13);
            this.lblCelular.TabIndex = 21;
            this.lblCelular.Text = "Celular";
            // 
            // txtTelefono
            // 
            this.txtTelefono.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtTelefono.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtTelefono.Location = new System.Drawing.Point(62, 52);
            this.txtTelefono.MaxLength = 12;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(140, 24);
            this.txtTelefono.TabIndex = 20;
            // 
            // lblTelefono
            // 
            this.lblTelefono.AutoSize = true;
            this.lblTelefono.BackColor = System.Drawing.Color.Transparent;
            this.lblTelefono.Location = new System.Drawing.Point(8, 59);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Size = new System.Drawing.Size(49, 13);
            this.lblTelefono.TabIndex = 20;
            this.lblTelefono.Text = "Teléfono";
            // 
            // txtClienteContacto
            // 
            this.txtClienteContacto.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtClienteContacto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtClienteContacto.Location = new System.Drawing.Point(62, 19);
            this.txtClienteContacto.MaxLength = 90;
            this.txtClienteContacto.Name = "txtClienteContacto";
            this.txtClienteContacto.Size = new System.Drawing.Size(562, 24);
            this.txtClienteContacto.TabIndex = 19;
            // 
            // lblContactoCliente
            // 
            this.lblContactoCliente.AutoSize = true;
            this.lblContactoCliente.BackColor = System.Drawing.Color.Transparent;
            this.lblContactoCliente.Location = new System.Drawing.Point(8, 26);
            this.lblContactoCliente.Name = "lblContactoCliente";
            this.lblContactoCliente.Size = new System.Drawing.Size(39, 13);
            this.lblContactoCliente.TabIndex = 13;
            this.lblContactoCliente.Text = "Cliente";
            // 
            // frmAgregarEditarDomicilio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 423);
            this.Controls.Add(this.gbDatosContacto);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAgregarEditarDomicilio";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Agregar/Editar Domicilio";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbDatosContacto.ResumeLayout(false);
            this.gbDatosContacto.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Declaraciones
        private bool resultado = false;
        private Common.Entities.Domicilio domicilioTmp = new Common.Entities.Domicilio();
        private Panel panel1;
        private ComboBox cboColonia;
        private Label lblColonia;
        private ComboBox cboMunicipio;
        private Label lblMunicipio;
        private ComboBox cboEstado;
        private Label lblEstado;
        private TextBox txtReferencias;
        private Label lblReferencias;
        private TextBox txtEntrecalles;
        private Label lblEntrecalles;
        private TextBox txtNumero;
        private Label lblNumero;
        private TextBox txtCalle;
        private Label lblCalle;
        private Button btnGuardar;
        private Button btnCancelar;
        private Button btnSeleccionarColonia;
        private CheckBox chkActivo;
        private Label lblEstatus;
        private CheckBox chkEsEmpresa;
        private GroupBox gbDatosContacto;
        private TextBox txtClienteContacto;
        private Label lblContactoCliente;
        private TextBox txtCelular;
        private Label lblCelular;
        private TextBox txtTelefono;
        private Label lblTelefono;
        private TextBox txtRecibe;
        private Label lblRecibe;
        #endregion
    }
}
