namespace Presentation.Formularios
{
    partial class frmRemision
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle estiloEncabezado = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloCantidad = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloPrecio = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloIva = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloImporte = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloDescuento = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloPromo = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelControlBox = new System.Windows.Forms.Panel();
            this.lblBarraTitulo = new System.Windows.Forms.Label();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnCotizar = new System.Windows.Forms.Button();
            this.btnGenerarRemision = new System.Windows.Forms.Button();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnImprimeCeros = new System.Windows.Forms.Button();
            this.btnImpresionAlternativa = new System.Windows.Forms.Button();
            this.btnPdf = new System.Windows.Forms.Button();
            this.btnEnviarPorCorreo = new System.Windows.Forms.Button();
            this.btnPagar = new System.Windows.Forms.Button();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.btnNumeroViajes = new System.Windows.Forms.Button();
            this.btnFolioRojo = new System.Windows.Forms.Button();
            this.btnCfdi = new System.Windows.Forms.Button();
            this.btnCambiarDatos = new System.Windows.Forms.Button();
            this.btnComentarios = new System.Windows.Forms.Button();
            this.btnValidarPrecios = new System.Windows.Forms.Button();
            this.btnCopiar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lblTipoRemision = new System.Windows.Forms.Label();
            this.cboTipoRemision = new System.Windows.Forms.ComboBox();
            this.lblCotizacion = new System.Windows.Forms.Label();
            this.txtCotizacion = new System.Windows.Forms.TextBox();
            this.lblConsecutivo = new System.Windows.Forms.Label();
            this.txtConsecutivo = new System.Windows.Forms.TextBox();
            this.lblFechaEntrega = new System.Windows.Forms.Label();
            this.txtFechaEntrega = new System.Windows.Forms.DateTimePicker();
            this.lblFechaCreacion = new System.Windows.Forms.Label();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.imgEstatus = new System.Windows.Forms.PictureBox();
            this.lblTelefono = new System.Windows.Forms.Label();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.lblCliente = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.lblCelular = new System.Windows.Forms.Label();
            this.txtCelular = new System.Windows.Forms.TextBox();
            this.chkAplicaCredito = new System.Windows.Forms.CheckBox();
            this.btnIncidencias = new System.Windows.Forms.Button();
            this.btnSaldoFavor = new System.Windows.Forms.Button();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.lblRecibe = new System.Windows.Forms.Label();
            this.txtRecibe = new System.Windows.Forms.TextBox();
            this.lblEntrecalles = new System.Windows.Forms.Label();
            this.txtEntrecalles = new System.Windows.Forms.TextBox();
            this.lblReferencias = new System.Windows.Forms.Label();
            this.txtReferencias = new System.Windows.Forms.TextBox();
            this.panelDatosCliente = new System.Windows.Forms.Panel();
            this.chkEnvioExpress = new System.Windows.Forms.CheckBox();
            this.chkEnvioDomingo = new System.Windows.Forms.CheckBox();
            this.chkEnvioCredito = new System.Windows.Forms.CheckBox();
            this.chkTransferencia = new System.Windows.Forms.CheckBox();
            this.chkMejoravit = new System.Windows.Forms.CheckBox();
            this.chkMontosCeros = new System.Windows.Forms.CheckBox();
            this.lblCintaVacia = new System.Windows.Forms.Label();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblAtiende = new System.Windows.Forms.Label();
            this.txtAtiende = new System.Windows.Forms.TextBox();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.lblNumeroProductos = new System.Windows.Forms.Label();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIva = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdProductoReferenciado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidadVenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecioTmp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTmpImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsecutivoPromocion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdIncidenciaCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPromo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPromocionAplicada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdPromocion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdProductoPromocion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecioCompra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblParametro = new System.Windows.Forms.Label();
            this.txtParametro = new System.Windows.Forms.TextBox();
            this.lblEnvio = new System.Windows.Forms.Label();
            this.txtEnvio = new System.Windows.Forms.TextBox();
            this.lblDescuento = new System.Windows.Forms.Label();
            this.txtDescuento = new System.Windows.Forms.TextBox();
            this.lblSubtotal = new System.Windows.Forms.Label();
            this.txtSubtotal = new System.Windows.Forms.TextBox();
            this.lblIva = new System.Windows.Forms.Label();
            this.txtIva = new System.Windows.Forms.TextBox();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.panelControlBox.SuspendLayout();
            this.layoutBotones.SuspendLayout();
            this.panelDatosCliente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgEstatus)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlBox
            // 
            this.panelControlBox.Controls.Add(this.lblBarraTitulo);
            this.panelControlBox.Controls.Add(this.btnCerrar);
            this.panelControlBox.BackColor = System.Drawing.Color.SteelBlue;
            this.panelControlBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlBox.Location = new System.Drawing.Point(0, 0);
            this.panelControlBox.Name = "panelControlBox";
            this.panelControlBox.Size = new System.Drawing.Size(1250, 32);
            this.panelControlBox.TabIndex = 20;
            this.panelControlBox.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControlBox_Paint);
            this.panelControlBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelControlBox_MouseMove);
            // 
            // lblBarraTitulo
            // 
            this.lblBarraTitulo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBarraTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBarraTitulo.ForeColor = System.Drawing.Color.White;
            this.lblBarraTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblBarraTitulo.Name = "lblBarraTitulo";
            this.lblBarraTitulo.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblBarraTitulo.Size = new System.Drawing.Size(1210, 32);
            this.lblBarraTitulo.TabIndex = 0;
            this.lblBarraTitulo.Text = "Remisiones";
            this.lblBarraTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBarraTitulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBarraTitulo_MouseMove);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCerrar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCerrar.FlatAppearance.BorderSize = 0;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrar.ForeColor = System.Drawing.Color.White;
            this.btnCerrar.Location = new System.Drawing.Point(1210, 0);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(40, 32);
            this.btnCerrar.TabIndex = 1;
            this.btnCerrar.TabStop = false;
            this.btnCerrar.Text = "X";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Visible = false;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnCotizar);
            this.layoutBotones.Controls.Add(this.btnGenerarRemision);
            this.layoutBotones.Controls.Add(this.btnModificar);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnImprimir);
            this.layoutBotones.Controls.Add(this.btnImprimeCeros);
            this.layoutBotones.Controls.Add(this.btnImpresionAlternativa);
            this.layoutBotones.Controls.Add(this.btnPdf);
            this.layoutBotones.Controls.Add(this.btnEnviarPorCorreo);
            this.layoutBotones.Controls.Add(this.btnPagar);
            this.layoutBotones.Controls.Add(this.btnEnviar);
            this.layoutBotones.Controls.Add(this.btnNumeroViajes);
            this.layoutBotones.Controls.Add(this.btnFolioRojo);
            this.layoutBotones.Controls.Add(this.btnCfdi);
            this.layoutBotones.Controls.Add(this.btnCambiarDatos);
            this.layoutBotones.Controls.Add(this.btnComentarios);
            this.layoutBotones.Controls.Add(this.btnValidarPrecios);
            this.layoutBotones.Controls.Add(this.btnCopiar);
            this.layoutBotones.Controls.Add(this.btnCancelar);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 32);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Padding = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.layoutBotones.Size = new System.Drawing.Size(1250, 90);
            this.layoutBotones.TabIndex = 19;
            // 
            // btnNueva
            // 
            this.btnNueva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNueva.Location = new System.Drawing.Point(3, 3);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new System.Drawing.Size(104, 36);
            this.btnNueva.TabIndex = 0;
            this.btnNueva.TabStop = false;
            this.btnNueva.Text = "&Nueva";
            this.btnNueva.UseVisualStyleBackColor = true;
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // btnCotizar
            // 
            this.btnCotizar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCotizar.Location = new System.Drawing.Point(3, 3);
            this.btnCotizar.Name = "btnCotizar";
            this.btnCotizar.Size = new System.Drawing.Size(104, 36);
            this.btnCotizar.TabIndex = 1;
            this.btnCotizar.TabStop = false;
            this.btnCotizar.Text = "Gen. &Cotización";
            this.btnCotizar.UseVisualStyleBackColor = true;
            this.btnCotizar.Enabled = false;
            this.btnCotizar.Click += new System.EventHandler(this.btnCotizar_Click);
            // 
            // btnGenerarRemision
            // 
            this.btnGenerarRemision.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGenerarRemision.Location = new System.Drawing.Point(3, 3);
            this.btnGenerarRemision.Name = "btnGenerarRemision";
            this.btnGenerarRemision.Size = new System.Drawing.Size(104, 36);
            this.btnGenerarRemision.TabIndex = 2;
            this.btnGenerarRemision.TabStop = false;
            this.btnGenerarRemision.Text = "&Generar Remisión";
            this.btnGenerarRemision.UseVisualStyleBackColor = true;
            this.btnGenerarRemision.Enabled = false;
            this.btnGenerarRemision.Click += new System.EventHandler(this.btnGenerarRemision_Click);
            // 
            // btnModificar
            // 
            this.btnModificar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModificar.Location = new System.Drawing.Point(3, 3);
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Size = new System.Drawing.Size(104, 36);
            this.btnModificar.TabIndex = 3;
            this.btnModificar.TabStop = false;
            this.btnModificar.Text = "&Modificar";
            this.btnModificar.UseVisualStyleBackColor = true;
            this.btnModificar.Enabled = false;
            this.btnModificar.Visible = false;
            this.btnModificar.Click += new System.EventHandler(this.btnModificar_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Location = new System.Drawing.Point(3, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(104, 36);
            this.btnGuardar.TabIndex = 4;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Visible = false;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprimir.Location = new System.Drawing.Point(3, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(104, 36);
            this.btnImprimir.TabIndex = 5;
            this.btnImprimir.TabStop = false;
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnImprimeCeros
            // 
            this.btnImprimeCeros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprimeCeros.Location = new System.Drawing.Point(3, 3);
            this.btnImprimeCeros.Name = "btnImprimeCeros";
            this.btnImprimeCeros.Size = new System.Drawing.Size(104, 36);
            this.btnImprimeCeros.TabIndex = 6;
            this.btnImprimeCeros.TabStop = false;
            this.btnImprimeCeros.Text = "Imprimir ceros";
            this.btnImprimeCeros.UseVisualStyleBackColor = true;
            this.btnImprimeCeros.Enabled = false;
            this.btnImprimeCeros.Click += new System.EventHandler(this.btnImprimeCeros_Click);
            // 
            // btnImpresionAlternativa
            // 
            this.btnImpresionAlternativa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImpresionAlternativa.Location = new System.Drawing.Point(3, 3);
            this.btnImpresionAlternativa.Name = "btnImpresionAlternativa";
            this.btnImpresionAlternativa.Size = new System.Drawing.Size(104, 36);
            this.btnImpresionAlternativa.TabIndex = 7;
            this.btnImpresionAlternativa.TabStop = false;
            this.btnImpresionAlternativa.Text = "Imp. alternativa";
            this.btnImpresionAlternativa.UseVisualStyleBackColor = true;
            this.btnImpresionAlternativa.Enabled = false;
            this.btnImpresionAlternativa.Visible = false;
            this.btnImpresionAlternativa.Click += new System.EventHandler(this.btnImpresionAlternativa_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPdf.Location = new System.Drawing.Point(3, 3);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(104, 36);
            this.btnPdf.TabIndex = 8;
            this.btnPdf.TabStop = false;
            this.btnPdf.Text = "PDF";
            this.btnPdf.UseVisualStyleBackColor = true;
            this.btnPdf.Enabled = false;
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnEnviarPorCorreo
            // 
            this.btnEnviarPorCorreo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviarPorCorreo.Location = new System.Drawing.Point(3, 3);
            this.btnEnviarPorCorreo.Name = "btnEnviarPorCorreo";
            this.btnEnviarPorCorreo.Size = new System.Drawing.Size(104, 36);
            this.btnEnviarPorCorreo.TabIndex = 9;
            this.btnEnviarPorCorreo.TabStop = false;
            this.btnEnviarPorCorreo.Text = "Correo";
            this.btnEnviarPorCorreo.UseVisualStyleBackColor = true;
            this.btnEnviarPorCorreo.Visible = false;
            this.btnEnviarPorCorreo.Click += new System.EventHandler(this.btnEnviarPorCorreo_Click);
            // 
            // btnPagar
            // 
            this.btnPagar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPagar.Location = new System.Drawing.Point(3, 3);
            this.btnPagar.Name = "btnPagar";
            this.btnPagar.Size = new System.Drawing.Size(104, 36);
            this.btnPagar.TabIndex = 10;
            this.btnPagar.TabStop = false;
            this.btnPagar.Text = "&Pagar";
            this.btnPagar.UseVisualStyleBackColor = true;
            this.btnPagar.Enabled = false;
            this.btnPagar.Click += new System.EventHandler(this.btnPagar_Click);
            // 
            // btnEnviar
            // 
            this.btnEnviar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviar.Location = new System.Drawing.Point(3, 3);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(104, 36);
            this.btnEnviar.TabIndex = 11;
            this.btnEnviar.TabStop = false;
            this.btnEnviar.Text = "&Enviar";
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Enabled = false;
            this.btnEnviar.Visible = false;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // btnNumeroViajes
            // 
            this.btnNumeroViajes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNumeroViajes.Location = new System.Drawing.Point(3, 3);
            this.btnNumeroViajes.Name = "btnNumeroViajes";
            this.btnNumeroViajes.Size = new System.Drawing.Size(104, 36);
            this.btnNumeroViajes.TabIndex = 12;
            this.btnNumeroViajes.TabStop = false;
            this.btnNumeroViajes.Text = "Viajes";
            this.btnNumeroViajes.UseVisualStyleBackColor = true;
            this.btnNumeroViajes.Visible = false;
            this.btnNumeroViajes.Click += new System.EventHandler(this.btnNumeroViajes_Click);
            // 
            // btnFolioRojo
            // 
            this.btnFolioRojo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFolioRojo.Location = new System.Drawing.Point(3, 3);
            this.btnFolioRojo.Name = "btnFolioRojo";
            this.btnFolioRojo.Size = new System.Drawing.Size(104, 36);
            this.btnFolioRojo.TabIndex = 13;
            this.btnFolioRojo.TabStop = false;
            this.btnFolioRojo.Text = "Folio rojo";
            this.btnFolioRojo.UseVisualStyleBackColor = true;
            this.btnFolioRojo.Visible = false;
            this.btnFolioRojo.Click += new System.EventHandler(this.btnFolioRojo_Click);
            // 
            // btnCfdi
            // 
            this.btnCfdi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCfdi.Location = new System.Drawing.Point(3, 3);
            this.btnCfdi.Name = "btnCfdi";
            this.btnCfdi.Size = new System.Drawing.Size(104, 36);
            this.btnCfdi.TabIndex = 14;
            this.btnCfdi.TabStop = false;
            this.btnCfdi.Text = "CFDI";
            this.btnCfdi.UseVisualStyleBackColor = true;
            this.btnCfdi.Visible = false;
            this.btnCfdi.Click += new System.EventHandler(this.btnCfdi_Click);
            // 
            // btnCambiarDatos
            // 
            this.btnCambiarDatos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCambiarDatos.Location = new System.Drawing.Point(3, 3);
            this.btnCambiarDatos.Name = "btnCambiarDatos";
            this.btnCambiarDatos.Size = new System.Drawing.Size(104, 36);
            this.btnCambiarDatos.TabIndex = 15;
            this.btnCambiarDatos.TabStop = false;
            this.btnCambiarDatos.Text = "Cambiar datos";
            this.btnCambiarDatos.UseVisualStyleBackColor = true;
            this.btnCambiarDatos.Visible = false;
            this.btnCambiarDatos.Click += new System.EventHandler(this.btnCambiarDatos_Click);
            // 
            // btnComentarios
            // 
            this.btnComentarios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnComentarios.Location = new System.Drawing.Point(3, 3);
            this.btnComentarios.Name = "btnComentarios";
            this.btnComentarios.Size = new System.Drawing.Size(104, 36);
            this.btnComentarios.TabIndex = 16;
            this.btnComentarios.TabStop = false;
            this.btnComentarios.Text = "Seguimiento";
            this.btnComentarios.UseVisualStyleBackColor = true;
            this.btnComentarios.Visible = false;
            this.btnComentarios.Click += new System.EventHandler(this.btnComentarios_Click);
            // 
            // btnValidarPrecios
            // 
            this.btnValidarPrecios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnValidarPrecios.Location = new System.Drawing.Point(3, 3);
            this.btnValidarPrecios.Name = "btnValidarPrecios";
            this.btnValidarPrecios.Size = new System.Drawing.Size(104, 36);
            this.btnValidarPrecios.TabIndex = 17;
            this.btnValidarPrecios.TabStop = false;
            this.btnValidarPrecios.Text = "Validar precios";
            this.btnValidarPrecios.UseVisualStyleBackColor = true;
            this.btnValidarPrecios.Visible = false;
            this.btnValidarPrecios.Click += new System.EventHandler(this.btnValidarPrecios_Click);
            // 
            // btnCopiar
            // 
            this.btnCopiar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCopiar.Location = new System.Drawing.Point(3, 3);
            this.btnCopiar.Name = "btnCopiar";
            this.btnCopiar.Size = new System.Drawing.Size(104, 36);
            this.btnCopiar.TabIndex = 18;
            this.btnCopiar.TabStop = false;
            this.btnCopiar.Text = "Copiar";
            this.btnCopiar.UseVisualStyleBackColor = true;
            this.btnCopiar.Enabled = false;
            this.btnCopiar.Click += new System.EventHandler(this.btnCopiar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.Location = new System.Drawing.Point(3, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(104, 36);
            this.btnCancelar.TabIndex = 19;
            this.btnCancelar.TabStop = false;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Enabled = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // lblTipoRemision
            // 
            this.lblTipoRemision.AutoSize = true;
            this.lblTipoRemision.Location = new System.Drawing.Point(12, 134);
            this.lblTipoRemision.Name = "lblTipoRemision";
            this.lblTipoRemision.Size = new System.Drawing.Size(28, 13);
            this.lblTipoRemision.TabIndex = 0;
            this.lblTipoRemision.Text = "Tipo";
            // 
            // cboTipoRemision
            // 
            this.cboTipoRemision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoRemision.FormattingEnabled = true;
            this.cboTipoRemision.Location = new System.Drawing.Point(46, 130);
            this.cboTipoRemision.Name = "cboTipoRemision";
            this.cboTipoRemision.Size = new System.Drawing.Size(196, 21);
            this.cboTipoRemision.TabIndex = 1;
            this.cboTipoRemision.SelectedIndexChanged += new System.EventHandler(this.cboTipoRemision_SelectedIndexChanged);
            // 
            // lblCotizacion
            // 
            this.lblCotizacion.AutoSize = true;
            this.lblCotizacion.Location = new System.Drawing.Point(256, 134);
            this.lblCotizacion.Name = "lblCotizacion";
            this.lblCotizacion.Size = new System.Drawing.Size(70, 13);
            this.lblCotizacion.TabIndex = 2;
            this.lblCotizacion.Text = "Cotización";
            // 
            // txtCotizacion
            // 
            this.txtCotizacion.Location = new System.Drawing.Point(316, 130);
            this.txtCotizacion.Name = "txtCotizacion";
            this.txtCotizacion.Size = new System.Drawing.Size(80, 20);
            this.txtCotizacion.TabIndex = 3;
            this.txtCotizacion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCotizacion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCotizacion_KeyDown);
            this.txtCotizacion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCotizacion_KeyPress);
            // 
            // lblConsecutivo
            // 
            this.lblConsecutivo.AutoSize = true;
            this.lblConsecutivo.Location = new System.Drawing.Point(410, 134);
            this.lblConsecutivo.Name = "lblConsecutivo";
            this.lblConsecutivo.Size = new System.Drawing.Size(56, 13);
            this.lblConsecutivo.TabIndex = 4;
            this.lblConsecutivo.Text = "Remisión";
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.Location = new System.Drawing.Point(466, 130);
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.Size = new System.Drawing.Size(80, 20);
            this.txtConsecutivo.TabIndex = 5;
            this.txtConsecutivo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtConsecutivo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivo_KeyDown);
            this.txtConsecutivo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivo_KeyPress);
            // 
            // lblFechaEntrega
            // 
            this.lblFechaEntrega.AutoSize = true;
            this.lblFechaEntrega.Location = new System.Drawing.Point(560, 134);
            this.lblFechaEntrega.Name = "lblFechaEntrega";
            this.lblFechaEntrega.Size = new System.Drawing.Size(49, 13);
            this.lblFechaEntrega.TabIndex = 6;
            this.lblFechaEntrega.Text = "Entrega";
            // 
            // txtFechaEntrega
            // 
            this.txtFechaEntrega.Location = new System.Drawing.Point(608, 130);
            this.txtFechaEntrega.Name = "txtFechaEntrega";
            this.txtFechaEntrega.Size = new System.Drawing.Size(236, 20);
            this.txtFechaEntrega.TabIndex = 7;
            this.txtFechaEntrega.ValueChanged += new System.EventHandler(this.txtFechaEntrega_ValueChanged);
            // 
            // lblFechaCreacion
            // 
            this.lblFechaCreacion.Location = new System.Drawing.Point(856, 129);
            this.lblFechaCreacion.Name = "lblFechaCreacion";
            this.lblFechaCreacion.Size = new System.Drawing.Size(150, 22);
            this.lblFechaCreacion.TabIndex = 8;
            this.lblFechaCreacion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEstatus
            // 
            this.lblEstatus.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.lblEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstatus.Location = new System.Drawing.Point(1016, 125);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(164, 30);
            this.lblEstatus.TabIndex = 9;
            this.lblEstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstatus.Visible = false;
            // 
            // imgEstatus
            // 
            this.imgEstatus.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.imgEstatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgEstatus.Enabled = false;
            this.imgEstatus.Image = global::Presentation.Properties.Resources.envio;
            this.imgEstatus.Location = new System.Drawing.Point(1186, 124);
            this.imgEstatus.Name = "imgEstatus";
            this.imgEstatus.Size = new System.Drawing.Size(52, 52);
            this.imgEstatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgEstatus.TabIndex = 10;
            this.imgEstatus.TabStop = false;
            this.imgEstatus.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.imgEstatus_MouseDoubleClick);
            // 
            // lblTelefono
            // 
            this.lblTelefono.AutoSize = true;
            this.lblTelefono.Location = new System.Drawing.Point(8, 13);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Size = new System.Drawing.Size(56, 13);
            this.lblTelefono.TabIndex = 0;
            this.lblTelefono.Text = "Teléfono";
            // 
            // txtTelefono
            // 
            this.txtTelefono.Location = new System.Drawing.Point(80, 10);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(120, 20);
            this.txtTelefono.TabIndex = 1;
            this.txtTelefono.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTelefono_KeyDown);
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.Location = new System.Drawing.Point(214, 13);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(49, 13);
            this.lblCliente.TabIndex = 2;
            this.lblCliente.Text = "Cliente";
            // 
            // txtCliente
            // 
            this.txtCliente.Location = new System.Drawing.Point(262, 10);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.Size = new System.Drawing.Size(440, 20);
            this.txtCliente.TabIndex = 3;
            this.txtCliente.ReadOnly = true;
            // 
            // lblCelular
            // 
            this.lblCelular.AutoSize = true;
            this.lblCelular.Location = new System.Drawing.Point(716, 13);
            this.lblCelular.Name = "lblCelular";
            this.lblCelular.Size = new System.Drawing.Size(49, 13);
            this.lblCelular.TabIndex = 4;
            this.lblCelular.Text = "Celular";
            // 
            // txtCelular
            // 
            this.txtCelular.Location = new System.Drawing.Point(786, 10);
            this.txtCelular.Name = "txtCelular";
            this.txtCelular.Size = new System.Drawing.Size(110, 20);
            this.txtCelular.TabIndex = 5;
            this.txtCelular.ReadOnly = true;
            // 
            // chkAplicaCredito
            // 
            this.chkAplicaCredito.AutoCheck = false;
            this.chkAplicaCredito.AutoSize = true;
            this.chkAplicaCredito.Location = new System.Drawing.Point(906, 12);
            this.chkAplicaCredito.Name = "chkAplicaCredito";
            this.chkAplicaCredito.Size = new System.Drawing.Size(92, 17);
            this.chkAplicaCredito.TabIndex = 6;
            this.chkAplicaCredito.TabStop = false;
            this.chkAplicaCredito.Text = "Aplica crédito";
            this.chkAplicaCredito.UseVisualStyleBackColor = true;
            // 
            // btnIncidencias
            // 
            this.btnIncidencias.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnIncidencias.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIncidencias.Location = new System.Drawing.Point(1004, 6);
            this.btnIncidencias.Name = "btnIncidencias";
            this.btnIncidencias.Size = new System.Drawing.Size(104, 28);
            this.btnIncidencias.TabIndex = 7;
            this.btnIncidencias.TabStop = false;
            this.btnIncidencias.Text = "Incidencias";
            this.btnIncidencias.UseVisualStyleBackColor = true;
            this.btnIncidencias.Visible = false;
            this.btnIncidencias.Click += new System.EventHandler(this.btnIncidencias_Click);
            // 
            // btnSaldoFavor
            // 
            this.btnSaldoFavor.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnSaldoFavor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaldoFavor.Location = new System.Drawing.Point(1114, 6);
            this.btnSaldoFavor.Name = "btnSaldoFavor";
            this.btnSaldoFavor.Size = new System.Drawing.Size(104, 28);
            this.btnSaldoFavor.TabIndex = 8;
            this.btnSaldoFavor.TabStop = false;
            this.btnSaldoFavor.Text = "Saldo a favor";
            this.btnSaldoFavor.UseVisualStyleBackColor = true;
            this.btnSaldoFavor.Visible = false;
            this.btnSaldoFavor.Click += new System.EventHandler(this.btnSaldoFavor_Click);
            // 
            // lblDireccion
            // 
            this.lblDireccion.AutoSize = true;
            this.lblDireccion.Location = new System.Drawing.Point(8, 42);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Size = new System.Drawing.Size(63, 13);
            this.lblDireccion.TabIndex = 9;
            this.lblDireccion.Text = "Dirección";
            // 
            // txtDireccion
            // 
            this.txtDireccion.Location = new System.Drawing.Point(80, 39);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new System.Drawing.Size(622, 20);
            this.txtDireccion.TabIndex = 10;
            this.txtDireccion.ReadOnly = true;
            // 
            // lblRecibe
            // 
            this.lblRecibe.AutoSize = true;
            this.lblRecibe.Location = new System.Drawing.Point(716, 42);
            this.lblRecibe.Name = "lblRecibe";
            this.lblRecibe.Size = new System.Drawing.Size(42, 13);
            this.lblRecibe.TabIndex = 11;
            this.lblRecibe.Text = "Recibe";
            // 
            // txtRecibe
            // 
            this.txtRecibe.Location = new System.Drawing.Point(786, 39);
            this.txtRecibe.Name = "txtRecibe";
            this.txtRecibe.Size = new System.Drawing.Size(432, 20);
            this.txtRecibe.TabIndex = 12;
            this.txtRecibe.ReadOnly = true;
            this.txtRecibe.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            // 
            // lblEntrecalles
            // 
            this.lblEntrecalles.AutoSize = true;
            this.lblEntrecalles.Location = new System.Drawing.Point(8, 71);
            this.lblEntrecalles.Name = "lblEntrecalles";
            this.lblEntrecalles.Size = new System.Drawing.Size(84, 13);
            this.lblEntrecalles.TabIndex = 13;
            this.lblEntrecalles.Text = "Entre calles";
            // 
            // txtEntrecalles
            // 
            this.txtEntrecalles.Location = new System.Drawing.Point(80, 68);
            this.txtEntrecalles.Name = "txtEntrecalles";
            this.txtEntrecalles.Size = new System.Drawing.Size(622, 20);
            this.txtEntrecalles.TabIndex = 14;
            this.txtEntrecalles.ReadOnly = true;
            // 
            // lblReferencias
            // 
            this.lblReferencias.AutoSize = true;
            this.lblReferencias.Location = new System.Drawing.Point(716, 71);
            this.lblReferencias.Name = "lblReferencias";
            this.lblReferencias.Size = new System.Drawing.Size(77, 13);
            this.lblReferencias.TabIndex = 15;
            this.lblReferencias.Text = "Referencias";
            // 
            // txtReferencias
            // 
            this.txtReferencias.Location = new System.Drawing.Point(786, 68);
            this.txtReferencias.Name = "txtReferencias";
            this.txtReferencias.Size = new System.Drawing.Size(432, 20);
            this.txtReferencias.TabIndex = 16;
            this.txtReferencias.ReadOnly = true;
            this.txtReferencias.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            // 
            // panelDatosCliente
            // 
            this.panelDatosCliente.Controls.Add(this.lblTelefono);
            this.panelDatosCliente.Controls.Add(this.txtTelefono);
            this.panelDatosCliente.Controls.Add(this.lblCliente);
            this.panelDatosCliente.Controls.Add(this.txtCliente);
            this.panelDatosCliente.Controls.Add(this.lblCelular);
            this.panelDatosCliente.Controls.Add(this.txtCelular);
            this.panelDatosCliente.Controls.Add(this.chkAplicaCredito);
            this.panelDatosCliente.Controls.Add(this.btnIncidencias);
            this.panelDatosCliente.Controls.Add(this.btnSaldoFavor);
            this.panelDatosCliente.Controls.Add(this.lblDireccion);
            this.panelDatosCliente.Controls.Add(this.txtDireccion);
            this.panelDatosCliente.Controls.Add(this.lblRecibe);
            this.panelDatosCliente.Controls.Add(this.txtRecibe);
            this.panelDatosCliente.Controls.Add(this.lblEntrecalles);
            this.panelDatosCliente.Controls.Add(this.txtEntrecalles);
            this.panelDatosCliente.Controls.Add(this.lblReferencias);
            this.panelDatosCliente.Controls.Add(this.txtReferencias);
            this.panelDatosCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.panelDatosCliente.Location = new System.Drawing.Point(12, 182);
            this.panelDatosCliente.Name = "panelDatosCliente";
            this.panelDatosCliente.Size = new System.Drawing.Size(1226, 100);
            this.panelDatosCliente.TabIndex = 11;
            this.panelDatosCliente.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDatosCliente_Paint);
            // 
            // chkEnvioExpress
            // 
            this.chkEnvioExpress.AutoSize = true;
            this.chkEnvioExpress.Enabled = false;
            this.chkEnvioExpress.Location = new System.Drawing.Point(12, 292);
            this.chkEnvioExpress.Name = "chkEnvioExpress";
            this.chkEnvioExpress.Size = new System.Drawing.Size(111, 17);
            this.chkEnvioExpress.TabIndex = 12;
            this.chkEnvioExpress.Text = "Envío express";
            this.chkEnvioExpress.UseVisualStyleBackColor = true;
            this.chkEnvioExpress.CheckedChanged += new System.EventHandler(this.chkEnvioExpress_CheckedChanged);
            // 
            // chkEnvioDomingo
            // 
            this.chkEnvioDomingo.AutoSize = true;
            this.chkEnvioDomingo.Enabled = false;
            this.chkEnvioDomingo.Location = new System.Drawing.Point(122, 292);
            this.chkEnvioDomingo.Name = "chkEnvioDomingo";
            this.chkEnvioDomingo.Size = new System.Drawing.Size(111, 17);
            this.chkEnvioDomingo.TabIndex = 13;
            this.chkEnvioDomingo.Text = "Envío domingo";
            this.chkEnvioDomingo.UseVisualStyleBackColor = true;
            // 
            // chkEnvioCredito
            // 
            this.chkEnvioCredito.AutoSize = true;
            this.chkEnvioCredito.Enabled = false;
            this.chkEnvioCredito.Location = new System.Drawing.Point(234, 292);
            this.chkEnvioCredito.Name = "chkEnvioCredito";
            this.chkEnvioCredito.Size = new System.Drawing.Size(125, 17);
            this.chkEnvioCredito.TabIndex = 14;
            this.chkEnvioCredito.Text = "Envío a crédito";
            this.chkEnvioCredito.UseVisualStyleBackColor = true;
            this.chkEnvioCredito.CheckedChanged += new System.EventHandler(this.chkEnvioCredito_CheckedChanged);
            // 
            // chkTransferencia
            // 
            this.chkTransferencia.AutoSize = true;
            this.chkTransferencia.Enabled = false;
            this.chkTransferencia.Location = new System.Drawing.Point(350, 292);
            this.chkTransferencia.Name = "chkTransferencia";
            this.chkTransferencia.Size = new System.Drawing.Size(111, 17);
            this.chkTransferencia.TabIndex = 15;
            this.chkTransferencia.Text = "Transferencia";
            this.chkTransferencia.UseVisualStyleBackColor = true;
            this.chkTransferencia.CheckedChanged += new System.EventHandler(this.chkTransferencia_CheckedChanged);
            // 
            // chkMejoravit
            // 
            this.chkMejoravit.AutoSize = true;
            this.chkMejoravit.Enabled = false;
            this.chkMejoravit.Location = new System.Drawing.Point(458, 292);
            this.chkMejoravit.Name = "chkMejoravit";
            this.chkMejoravit.Size = new System.Drawing.Size(83, 17);
            this.chkMejoravit.TabIndex = 16;
            this.chkMejoravit.Text = "Mejoravit";
            this.chkMejoravit.UseVisualStyleBackColor = true;
            this.chkMejoravit.CheckedChanged += new System.EventHandler(this.chkMejoravit_CheckedChanged);
            // 
            // chkMontosCeros
            // 
            this.chkMontosCeros.AutoSize = true;
            this.chkMontosCeros.Enabled = false;
            this.chkMontosCeros.Location = new System.Drawing.Point(542, 292);
            this.chkMontosCeros.Name = "chkMontosCeros";
            this.chkMontosCeros.Size = new System.Drawing.Size(104, 17);
            this.chkMontosCeros.TabIndex = 17;
            this.chkMontosCeros.Text = "Montos ceros";
            this.chkMontosCeros.UseVisualStyleBackColor = true;
            this.chkMontosCeros.CheckedChanged += new System.EventHandler(this.chkMontosCeros_CheckedChanged);
            // 
            // lblCintaVacia
            // 
            this.lblCintaVacia.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.lblCintaVacia.BackColor = System.Drawing.Color.Khaki;
            this.lblCintaVacia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCintaVacia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCintaVacia.Location = new System.Drawing.Point(650, 288);
            this.lblCintaVacia.Name = "lblCintaVacia";
            this.lblCintaVacia.Size = new System.Drawing.Size(588, 22);
            this.lblCintaVacia.TabIndex = 18;
            this.lblCintaVacia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCintaVacia.Visible = false;
            this.lblCintaVacia.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblCintaVacia_MouseDoubleClick);
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new System.Drawing.Point(12, 323);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(42, 13);
            this.lblCodigo.TabIndex = 19;
            this.lblCodigo.Text = "Código";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(60, 319);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(200, 20);
            this.txtCodigo.TabIndex = 20;
            this.txtCodigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigo_KeyDown);
            // 
            // lblAtiende
            // 
            this.lblAtiende.AutoSize = true;
            this.lblAtiende.Location = new System.Drawing.Point(276, 323);
            this.lblAtiende.Name = "lblAtiende";
            this.lblAtiende.Size = new System.Drawing.Size(49, 13);
            this.lblAtiende.TabIndex = 21;
            this.lblAtiende.Text = "Atiende";
            // 
            // txtAtiende
            // 
            this.txtAtiende.Location = new System.Drawing.Point(326, 319);
            this.txtAtiende.Name = "txtAtiende";
            this.txtAtiende.Size = new System.Drawing.Size(200, 20);
            this.txtAtiende.TabIndex = 22;
            this.txtAtiende.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAtiende.Enabled = false;
            this.txtAtiende.Leave += new System.EventHandler(this.txtAtiende_Leave);
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = true;
            this.lblMensaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMensaje.Location = new System.Drawing.Point(540, 322);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(0, 16);
            this.lblMensaje.TabIndex = 23;
            this.lblMensaje.Visible = false;
            // 
            // lblNumeroProductos
            // 
            this.lblNumeroProductos.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.lblNumeroProductos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroProductos.Location = new System.Drawing.Point(1158, 319);
            this.lblNumeroProductos.Name = "lblNumeroProductos";
            this.lblNumeroProductos.Size = new System.Drawing.Size(80, 22);
            this.lblNumeroProductos.TabIndex = 24;
            this.lblNumeroProductos.Text = "0";
            this.lblNumeroProductos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvProductos
            // 
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.AllowUserToResizeRows = false;
            this.dgvProductos.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dgvProductos.BackgroundColor = System.Drawing.Color.White;
            estiloEncabezado.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            estiloEncabezado.BackColor = System.Drawing.SystemColors.Control;
            estiloEncabezado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezado.ForeColor = System.Drawing.SystemColors.WindowText;
            estiloEncabezado.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloEncabezado.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloEncabezado.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductos.ColumnHeadersDefaultCellStyle = estiloEncabezado;
            this.dgvProductos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdProducto,
            this.colCodigo,
            this.colCantidad,
            this.colDescripcion,
            this.colPrecio,
            this.colIva,
            this.colImporte,
            this.colIdProductoReferenciado,
            this.colCantidadVenta,
            this.colPrecioTmp,
            this.colTmpImporte,
            this.colConsecutivoPromocion,
            this.colIdIncidenciaCliente,
            this.colDescuento,
            this.colPromo,
            this.colPromocionAplicada,
            this.colIdPromocion,
            this.colIdProductoPromocion,
            this.colPrecioCompra});
            this.dgvProductos.Location = new System.Drawing.Point(12, 348);
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.RowHeadersVisible = false;
            this.dgvProductos.RowTemplate.Height = 32;
            this.dgvProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.Size = new System.Drawing.Size(1226, 226);
            this.dgvProductos.TabIndex = 25;
            this.dgvProductos.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvProductos_CellBeginEdit);
            this.dgvProductos.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductos_CellContentClick);
            this.dgvProductos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductos_CellEndEdit);
            this.dgvProductos.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvProductos_CellMouseDoubleClick);
            this.dgvProductos.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvProductos_EditingControlShowing);
            this.dgvProductos.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvProductos_RowsAdded);
            this.dgvProductos.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvProductos_RowsRemoved);
            this.dgvProductos.SelectionChanged += new System.EventHandler(this.dgvProductos_SelectionChanged);
            this.dgvProductos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProductos_KeyDown);
            this.dgvProductos.Leave += new System.EventHandler(this.dgvProductos_Leave);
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
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCodigo.Width = 110;
            // 
            // colCantidad
            // 
            estiloCantidad.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCantidad.DefaultCellStyle = estiloCantidad;
            this.colCantidad.HeaderText = "Cantidad";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCantidad.Width = 80;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.HeaderText = "Descripción";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrecio
            // 
            estiloPrecio.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrecio.DefaultCellStyle = estiloPrecio;
            this.colPrecio.HeaderText = "Precio";
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.ReadOnly = true;
            this.colPrecio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrecio.Width = 100;
            // 
            // colIva
            // 
            estiloIva.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colIva.DefaultCellStyle = estiloIva;
            this.colIva.HeaderText = "IVA";
            this.colIva.Name = "colIva";
            this.colIva.ReadOnly = true;
            this.colIva.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIva.Width = 80;
            // 
            // colImporte
            // 
            estiloImporte.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colImporte.DefaultCellStyle = estiloImporte;
            this.colImporte.HeaderText = "Importe";
            this.colImporte.Name = "colImporte";
            this.colImporte.ReadOnly = true;
            this.colImporte.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colImporte.Width = 110;
            // 
            // colIdProductoReferenciado
            // 
            this.colIdProductoReferenciado.HeaderText = "idProductoReferenciado";
            this.colIdProductoReferenciado.Name = "colIdProductoReferenciado";
            this.colIdProductoReferenciado.ReadOnly = true;
            this.colIdProductoReferenciado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdProductoReferenciado.Visible = false;
            // 
            // colCantidadVenta
            // 
            this.colCantidadVenta.HeaderText = "cantidadVenta";
            this.colCantidadVenta.Name = "colCantidadVenta";
            this.colCantidadVenta.ReadOnly = true;
            this.colCantidadVenta.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCantidadVenta.Visible = false;
            // 
            // colPrecioTmp
            // 
            this.colPrecioTmp.HeaderText = "precioTmp";
            this.colPrecioTmp.Name = "colPrecioTmp";
            this.colPrecioTmp.ReadOnly = true;
            this.colPrecioTmp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrecioTmp.Visible = false;
            // 
            // colTmpImporte
            // 
            this.colTmpImporte.HeaderText = "tmpImporte";
            this.colTmpImporte.Name = "colTmpImporte";
            this.colTmpImporte.ReadOnly = true;
            this.colTmpImporte.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTmpImporte.Visible = false;
            // 
            // colConsecutivoPromocion
            // 
            this.colConsecutivoPromocion.HeaderText = "consecutivoPromocion";
            this.colConsecutivoPromocion.Name = "colConsecutivoPromocion";
            this.colConsecutivoPromocion.ReadOnly = true;
            this.colConsecutivoPromocion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConsecutivoPromocion.Visible = false;
            // 
            // colIdIncidenciaCliente
            // 
            this.colIdIncidenciaCliente.HeaderText = "idIncidenciaCliente";
            this.colIdIncidenciaCliente.Name = "colIdIncidenciaCliente";
            this.colIdIncidenciaCliente.ReadOnly = true;
            this.colIdIncidenciaCliente.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdIncidenciaCliente.Visible = false;
            // 
            // colDescuento
            // 
            estiloDescuento.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDescuento.DefaultCellStyle = estiloDescuento;
            this.colDescuento.HeaderText = "Descuento";
            this.colDescuento.Name = "colDescuento";
            this.colDescuento.ReadOnly = true;
            this.colDescuento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDescuento.Width = 90;
            // 
            // colPromo
            // 
            estiloPromo.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPromo.DefaultCellStyle = estiloPromo;
            this.colPromo.HeaderText = "Promo";
            this.colPromo.Name = "colPromo";
            this.colPromo.ReadOnly = true;
            this.colPromo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPromo.Width = 60;
            // 
            // colPromocionAplicada
            // 
            this.colPromocionAplicada.HeaderText = "promocionAplicada";
            this.colPromocionAplicada.Name = "colPromocionAplicada";
            this.colPromocionAplicada.ReadOnly = true;
            this.colPromocionAplicada.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPromocionAplicada.Visible = false;
            // 
            // colIdPromocion
            // 
            this.colIdPromocion.HeaderText = "idPromocion";
            this.colIdPromocion.Name = "colIdPromocion";
            this.colIdPromocion.ReadOnly = true;
            this.colIdPromocion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdPromocion.Visible = false;
            // 
            // colIdProductoPromocion
            // 
            this.colIdProductoPromocion.HeaderText = "idProductoPromocion";
            this.colIdProductoPromocion.Name = "colIdProductoPromocion";
            this.colIdProductoPromocion.ReadOnly = true;
            this.colIdProductoPromocion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdProductoPromocion.Visible = false;
            // 
            // colPrecioCompra
            // 
            this.colPrecioCompra.HeaderText = "precioCompra";
            this.colPrecioCompra.Name = "colPrecioCompra";
            this.colPrecioCompra.ReadOnly = true;
            this.colPrecioCompra.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrecioCompra.Visible = false;
            // 
            // lblComentarios
            // 
            this.lblComentarios.AutoSize = true;
            this.lblComentarios.Location = new System.Drawing.Point(12, 584);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.Size = new System.Drawing.Size(77, 13);
            this.lblComentarios.TabIndex = 26;
            this.lblComentarios.Text = "Comentarios";
            this.lblComentarios.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            // 
            // txtComentarios
            // 
            this.txtComentarios.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.txtComentarios.Location = new System.Drawing.Point(12, 601);
            this.txtComentarios.Multiline = true;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.ReadOnly = true;
            this.txtComentarios.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComentarios.Size = new System.Drawing.Size(760, 107);
            this.txtComentarios.TabIndex = 27;
            this.txtComentarios.Leave += new System.EventHandler(this.txtComentarios_Leave);
            // 
            // lblParametro
            // 
            this.lblParametro.AutoSize = true;
            this.lblParametro.Location = new System.Drawing.Point(790, 587);
            this.lblParametro.Name = "lblParametro";
            this.lblParametro.Size = new System.Drawing.Size(63, 13);
            this.lblParametro.TabIndex = 28;
            this.lblParametro.Text = "Parámetro";
            this.lblParametro.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // txtParametro
            // 
            this.txtParametro.Location = new System.Drawing.Point(866, 584);
            this.txtParametro.Name = "txtParametro";
            this.txtParametro.Size = new System.Drawing.Size(120, 20);
            this.txtParametro.TabIndex = 29;
            this.txtParametro.ReadOnly = true;
            this.txtParametro.Text = "0.00";
            this.txtParametro.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtParametro.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.txtParametro.TextChanged += new System.EventHandler(this.txtParametro_TextChanged);
            // 
            // lblEnvio
            // 
            this.lblEnvio.AutoSize = true;
            this.lblEnvio.Location = new System.Drawing.Point(790, 616);
            this.lblEnvio.Name = "lblEnvio";
            this.lblEnvio.Size = new System.Drawing.Size(35, 13);
            this.lblEnvio.TabIndex = 30;
            this.lblEnvio.Text = "Envío";
            this.lblEnvio.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // txtEnvio
            // 
            this.txtEnvio.Location = new System.Drawing.Point(866, 613);
            this.txtEnvio.Name = "txtEnvio";
            this.txtEnvio.Size = new System.Drawing.Size(120, 20);
            this.txtEnvio.TabIndex = 31;
            this.txtEnvio.ReadOnly = true;
            this.txtEnvio.Text = "0.00";
            this.txtEnvio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEnvio.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // lblDescuento
            // 
            this.lblDescuento.AutoSize = true;
            this.lblDescuento.Location = new System.Drawing.Point(790, 645);
            this.lblDescuento.Name = "lblDescuento";
            this.lblDescuento.Size = new System.Drawing.Size(63, 13);
            this.lblDescuento.TabIndex = 32;
            this.lblDescuento.Text = "Descuento";
            this.lblDescuento.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // txtDescuento
            // 
            this.txtDescuento.Location = new System.Drawing.Point(866, 642);
            this.txtDescuento.Name = "txtDescuento";
            this.txtDescuento.Size = new System.Drawing.Size(120, 20);
            this.txtDescuento.TabIndex = 33;
            this.txtDescuento.ReadOnly = true;
            this.txtDescuento.Text = "0.00";
            this.txtDescuento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDescuento.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.AutoSize = true;
            this.lblSubtotal.Location = new System.Drawing.Point(1006, 587);
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.Size = new System.Drawing.Size(56, 13);
            this.lblSubtotal.TabIndex = 34;
            this.lblSubtotal.Text = "Subtotal";
            this.lblSubtotal.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // txtSubtotal
            // 
            this.txtSubtotal.Location = new System.Drawing.Point(1068, 584);
            this.txtSubtotal.Name = "txtSubtotal";
            this.txtSubtotal.Size = new System.Drawing.Size(170, 20);
            this.txtSubtotal.TabIndex = 35;
            this.txtSubtotal.ReadOnly = true;
            this.txtSubtotal.Text = "0.00";
            this.txtSubtotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSubtotal.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // lblIva
            // 
            this.lblIva.AutoSize = true;
            this.lblIva.Location = new System.Drawing.Point(1006, 616);
            this.lblIva.Name = "lblIva";
            this.lblIva.Size = new System.Drawing.Size(21, 13);
            this.lblIva.TabIndex = 36;
            this.lblIva.Text = "IVA";
            this.lblIva.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // txtIva
            // 
            this.txtIva.Location = new System.Drawing.Point(1068, 613);
            this.txtIva.Name = "txtIva";
            this.txtIva.Size = new System.Drawing.Size(170, 20);
            this.txtIva.TabIndex = 37;
            this.txtIva.ReadOnly = true;
            this.txtIva.Text = "0.00";
            this.txtIva.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIva.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(1006, 642);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(232, 29);
            this.txtTotal.TabIndex = 38;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmRemision
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1250, 720);
            // In a tab smaller than this the form scrolls instead of folding the product grid away.
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(1250, 720);
            this.Controls.Add(this.lblTipoRemision);
            this.Controls.Add(this.cboTipoRemision);
            this.Controls.Add(this.lblCotizacion);
            this.Controls.Add(this.txtCotizacion);
            this.Controls.Add(this.lblConsecutivo);
            this.Controls.Add(this.txtConsecutivo);
            this.Controls.Add(this.lblFechaEntrega);
            this.Controls.Add(this.txtFechaEntrega);
            this.Controls.Add(this.lblFechaCreacion);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.imgEstatus);
            this.Controls.Add(this.panelDatosCliente);
            this.Controls.Add(this.chkEnvioExpress);
            this.Controls.Add(this.chkEnvioDomingo);
            this.Controls.Add(this.chkEnvioCredito);
            this.Controls.Add(this.chkTransferencia);
            this.Controls.Add(this.chkMejoravit);
            this.Controls.Add(this.chkMontosCeros);
            this.Controls.Add(this.lblCintaVacia);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblAtiende);
            this.Controls.Add(this.txtAtiende);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.lblNumeroProductos);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.lblComentarios);
            this.Controls.Add(this.txtComentarios);
            this.Controls.Add(this.lblParametro);
            this.Controls.Add(this.txtParametro);
            this.Controls.Add(this.lblEnvio);
            this.Controls.Add(this.txtEnvio);
            this.Controls.Add(this.lblDescuento);
            this.Controls.Add(this.txtDescuento);
            this.Controls.Add(this.lblSubtotal);
            this.Controls.Add(this.txtSubtotal);
            this.Controls.Add(this.lblIva);
            this.Controls.Add(this.txtIva);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.panelControlBox);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1120, 680);
            this.Name = "frmRemision";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Remisiones";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRemision_FormClosing);
            this.Load += new System.EventHandler(this.frmAgregarEditarCliente_Load);
            this.Shown += new System.EventHandler(this.frmRemision_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRemision_KeyDown);
            this.panelDatosCliente.ResumeLayout(false);
            this.panelDatosCliente.PerformLayout();
            this.layoutBotones.ResumeLayout(false);
            this.panelControlBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgEstatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        // Controls named only by their handlers (the rest are declared in frmRemision.cs).
        private System.Windows.Forms.Panel panelControlBox;
        private System.Windows.Forms.Label lblBarraTitulo;
        private System.Windows.Forms.Button btnGuardar;
    }
}
