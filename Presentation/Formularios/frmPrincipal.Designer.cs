namespace Presentation.Formularios
{
    partial class frmPrincipal
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// <remarks>
        /// Each menu button's Tag is its permission code (SeguridadModelo.activarControles) and its key in
        /// UsuarioLoginCache.dictionaryMenu (Menus.getListaMenu): MNU_&lt;SECCION&gt; for the top-level buttons and
        /// MNU_&lt;first four letters of the section&gt;_&lt;button name without btn&gt; for the submenu buttons, except the
        /// codes the code itself names (MNU_VENT_PEDIDO, MNU_CATA_CLIENTE, MNU_INVE_ORDENCOMPRA, MNU_VENT_PED_SUC...).
        /// </remarks>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelBotones = new System.Windows.Forms.Panel();
            this.flpArchivo = new System.Windows.Forms.FlowLayoutPanel();
            this.btnArchivo = new System.Windows.Forms.Button();
            this.flpSubMenuArchivo = new System.Windows.Forms.FlowLayoutPanel();
            this.btnImpresoras = new System.Windows.Forms.Button();
            this.btnConfiguracion = new System.Windows.Forms.Button();
            this.btnConfigurarEquipo = new System.Windows.Forms.Button();
            this.btnParametros = new System.Windows.Forms.Button();
            this.btnActualizaciones = new System.Windows.Forms.Button();
            this.btnCambiarPassword = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            this.flpVentas = new System.Windows.Forms.FlowLayoutPanel();
            this.btnVentas = new System.Windows.Forms.Button();
            this.flpSubMenuVentas = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPedidos = new System.Windows.Forms.Button();
            this.btnPresupuestos = new System.Windows.Forms.Button();
            this.btnTraspasos = new System.Windows.Forms.Button();
            this.btnDevoluciones = new System.Windows.Forms.Button();
            this.btnTablero = new System.Windows.Forms.Button();
            this.btnPedidosSucursal = new System.Windows.Forms.Button();
            this.btnVales = new System.Windows.Forms.Button();
            this.btnVentaAtipica = new System.Windows.Forms.Button();
            this.btnUsoInterno = new System.Windows.Forms.Button();
            this.btnMaterialDaniado = new System.Windows.Forms.Button();
            this.btnRequisicion = new System.Windows.Forms.Button();
            this.flpCatalogos = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCatalogos = new System.Windows.Forms.Button();
            this.flpSubMenuCatalogos = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClientes = new System.Windows.Forms.Button();
            this.btnProductos = new System.Windows.Forms.Button();
            this.btnProveedores = new System.Windows.Forms.Button();
            this.btnEmpleados = new System.Windows.Forms.Button();
            this.btnColonias = new System.Windows.Forms.Button();
            this.btnCamiones = new System.Windows.Forms.Button();
            this.btnMunicipios = new System.Windows.Forms.Button();
            this.btnSucursales = new System.Windows.Forms.Button();
            this.btnUsuarios = new System.Windows.Forms.Button();
            this.btnLineas = new System.Windows.Forms.Button();
            this.btnSublineas = new System.Windows.Forms.Button();
            this.btnMarcas = new System.Windows.Forms.Button();
            this.btnUbicaciones = new System.Windows.Forms.Button();
            this.btnAreas = new System.Windows.Forms.Button();
            this.btnCatPromociones = new System.Windows.Forms.Button();
            this.btnPaquetes = new System.Windows.Forms.Button();
            this.flpFinanciero = new System.Windows.Forms.FlowLayoutPanel();
            this.btnFinanciero = new System.Windows.Forms.Button();
            this.flpSubMenuFinanciero = new System.Windows.Forms.FlowLayoutPanel();
            this.btnFinancieroCreditos = new System.Windows.Forms.Button();
            this.btnFinancieroCamiones = new System.Windows.Forms.Button();
            this.btnFinancieroEgresos = new System.Windows.Forms.Button();
            this.btnPagosLiquidaciones = new System.Windows.Forms.Button();
            this.btnSueldos = new System.Windows.Forms.Button();
            this.btnRetiros = new System.Windows.Forms.Button();
            this.btnConfigurarRetiros = new System.Windows.Forms.Button();
            this.btnEnviarParaCobro = new System.Windows.Forms.Button();
            this.flpInventario = new System.Windows.Forms.FlowLayoutPanel();
            this.btnInventario = new System.Windows.Forms.Button();
            this.flpSubMenuInventario = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMovimientos = new System.Windows.Forms.Button();
            this.btnRecalculo = new System.Windows.Forms.Button();
            this.btnOrdenCompra = new System.Windows.Forms.Button();
            this.btnOrdenTraspaso = new System.Windows.Forms.Button();
            this.btnCalenadarioCompras = new System.Windows.Forms.Button();
            this.btnCalendarioConteo = new System.Windows.Forms.Button();
            this.btnClasificar = new System.Windows.Forms.Button();
            this.btnFaltantes = new System.Windows.Forms.Button();
            this.flpReportes = new System.Windows.Forms.FlowLayoutPanel();
            this.btnReportes = new System.Windows.Forms.Button();
            this.flpSubMenuReportes = new System.Windows.Forms.FlowLayoutPanel();
            this.btnListadoProductos = new System.Windows.Forms.Button();
            this.btnReporteVentas = new System.Windows.Forms.Button();
            this.btnCancelaciones = new System.Windows.Forms.Button();
            this.btnPedidosCliente = new System.Windows.Forms.Button();
            this.btnReporteClienteProducto = new System.Windows.Forms.Button();
            this.btnReporteProductos = new System.Windows.Forms.Button();
            this.btnDeMovimientos = new System.Windows.Forms.Button();
            this.btnOrdenes = new System.Windows.Forms.Button();
            this.btnVarios = new System.Windows.Forms.Button();
            this.btnReporteTraspasos = new System.Windows.Forms.Button();
            this.btnReporteVales = new System.Windows.Forms.Button();
            this.btnPromociones = new System.Windows.Forms.Button();
            this.btnReporteInicidencias = new System.Windows.Forms.Button();
            this.btnReporteCreditos = new System.Windows.Forms.Button();
            this.btnReporteVentaAtipica = new System.Windows.Forms.Button();
            this.btnReporteMaterialDaniado = new System.Windows.Forms.Button();
            this.btnReporteRetiros = new System.Windows.Forms.Button();
            this.btnReporteCobros = new System.Windows.Forms.Button();
            this.btnSaldoFavor = new System.Windows.Forms.Button();
            this.btnReporteAdquisicion = new System.Windows.Forms.Button();
            this.btnReporteUsoInterno = new System.Windows.Forms.Button();
            this.btnReporteFolioRojo = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.flpFacturas = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMenuFacturas = new System.Windows.Forms.Button();
            this.flpSubMenuFacturas = new System.Windows.Forms.FlowLayoutPanel();
            this.btnFacturas = new System.Windows.Forms.Button();
            this.btnFacturasConfiguracion = new System.Windows.Forms.Button();
            this.btnValidarConfiguracionContpaqi = new System.Windows.Forms.Button();
            this.btnDatosFiscales = new System.Windows.Forms.Button();
            this.btnAgregarColonia = new System.Windows.Forms.Button();
            this.flpAdministracion = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMenuAdministracion = new System.Windows.Forms.Button();
            this.flpSubMenuAdministracion = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAdministracionPersonal = new System.Windows.Forms.Button();
            this.btnProgramarFactura = new System.Windows.Forms.Button();
            this.btnCambiarFlujo = new System.Windows.Forms.Button();
            this.btnDespago = new System.Windows.Forms.Button();
            this.flpTaller = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMenuTaller = new System.Windows.Forms.Button();
            this.flpSubMenuTaller = new System.Windows.Forms.FlowLayoutPanel();
            this.btnTallerCamiones = new System.Windows.Forms.Button();
            this.btnTallerRefacciones = new System.Windows.Forms.Button();
            this.flpNominas = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNominas = new System.Windows.Forms.Button();
            this.flpSubMenuNominas = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRegistroNomina = new System.Windows.Forms.Button();
            this.btnMovimientosNomina = new System.Windows.Forms.Button();
            this.btnNominaPrestamo = new System.Windows.Forms.Button();
            this.btnConsumosEmpleado = new System.Windows.Forms.Button();
            this.btnVacaciones = new System.Windows.Forms.Button();
            this.btnExtras = new System.Windows.Forms.Button();
            this.btnCatalogoUniformes = new System.Windows.Forms.Button();
            this.btnReporteMovimientosNomina = new System.Windows.Forms.Button();
            this.flpAndamios = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMenuAndamios = new System.Windows.Forms.Button();
            this.flpSubMenuAndamio = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRentaAndamios = new System.Windows.Forms.Button();
            this.flpAyuda = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAyuda = new System.Windows.Forms.Button();
            this.flpSubMenuAyuda = new System.Windows.Forms.FlowLayoutPanel();
            this.btnManualUsuario = new System.Windows.Forms.Button();
            this.btnAcercaDe = new System.Windows.Forms.Button();
            this.iconSidebar = new FontAwesome.Sharp.IconButton();
            this.panelInferior = new System.Windows.Forms.Panel();
            this.panelFechaHora = new System.Windows.Forms.Panel();
            this.panelContenedor = new System.Windows.Forms.Panel();
            this.panelFormularios = new System.Windows.Forms.Panel();
            this.tabPrincipal = new System.Windows.Forms.TabControl();
            this.logoPrincipal = new System.Windows.Forms.PictureBox();
            this.panelEnvios = new System.Windows.Forms.Panel();
            this.contenedorFrmEnvios = new System.Windows.Forms.Panel();
            this.iconSidebarPedidos = new FontAwesome.Sharp.IconButton();
            this.panelAccesoDirecto = new System.Windows.Forms.Panel();
            this.panelLabelAcceso = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmpleados = new System.Windows.Forms.Label();
            this.lblPedidos = new System.Windows.Forms.Label();
            this.lblPresupuestos = new System.Windows.Forms.Label();
            this.lblColonias = new System.Windows.Forms.Label();
            this.lblCamiones = new System.Windows.Forms.Label();
            this.lblTraspaso = new System.Windows.Forms.Label();
            this.lblClientes = new System.Windows.Forms.Label();
            this.lblOrdenCompra = new System.Windows.Forms.Label();
            this.lblProductos = new System.Windows.Forms.Label();
            this.lblOrdenTraspaso = new System.Windows.Forms.Label();
            this.lblDevoluciones = new System.Windows.Forms.Label();
            this.lblProveedores = new System.Windows.Forms.Label();
            this.panelBusqueda = new System.Windows.Forms.Panel();
            this.btnCerrarSesion = new System.Windows.Forms.Button();
            this.btnIniciarSesion = new System.Windows.Forms.Button();
            this.btnMisPendientes = new System.Windows.Forms.Button();
            this.pbWarning = new System.Windows.Forms.PictureBox();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.imgLogoPrincipal = new System.Windows.Forms.PictureBox();
            this.timerNotificaciones = new System.Windows.Forms.Timer(this.components);
            this.panelBotones.SuspendLayout();
            this.flpArchivo.SuspendLayout();
            this.flpSubMenuArchivo.SuspendLayout();
            this.flpVentas.SuspendLayout();
            this.flpSubMenuVentas.SuspendLayout();
            this.flpCatalogos.SuspendLayout();
            this.flpSubMenuCatalogos.SuspendLayout();
            this.flpFinanciero.SuspendLayout();
            this.flpSubMenuFinanciero.SuspendLayout();
            this.flpInventario.SuspendLayout();
            this.flpSubMenuInventario.SuspendLayout();
            this.flpReportes.SuspendLayout();
            this.flpSubMenuReportes.SuspendLayout();
            this.flpFacturas.SuspendLayout();
            this.flpSubMenuFacturas.SuspendLayout();
            this.flpAdministracion.SuspendLayout();
            this.flpSubMenuAdministracion.SuspendLayout();
            this.flpTaller.SuspendLayout();
            this.flpSubMenuTaller.SuspendLayout();
            this.flpNominas.SuspendLayout();
            this.flpSubMenuNominas.SuspendLayout();
            this.flpAndamios.SuspendLayout();
            this.flpSubMenuAndamio.SuspendLayout();
            this.flpAyuda.SuspendLayout();
            this.flpSubMenuAyuda.SuspendLayout();
            this.panelInferior.SuspendLayout();
            this.panelContenedor.SuspendLayout();
            this.panelFormularios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPrincipal)).BeginInit();
            this.panelEnvios.SuspendLayout();
            this.panelAccesoDirecto.SuspendLayout();
            this.panelLabelAcceso.SuspendLayout();
            this.panelBusqueda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogoPrincipal)).BeginInit();
            // 
            // panelBotones
            // 
            this.panelBotones.AutoScroll = true;
            this.panelBotones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48)))));
            this.panelBotones.Controls.Add(this.flpAyuda);
            this.panelBotones.Controls.Add(this.flpAndamios);
            this.panelBotones.Controls.Add(this.flpNominas);
            this.panelBotones.Controls.Add(this.flpTaller);
            this.panelBotones.Controls.Add(this.flpAdministracion);
            this.panelBotones.Controls.Add(this.flpFacturas);
            this.panelBotones.Controls.Add(this.flpReportes);
            this.panelBotones.Controls.Add(this.flpInventario);
            this.panelBotones.Controls.Add(this.flpFinanciero);
            this.panelBotones.Controls.Add(this.flpCatalogos);
            this.panelBotones.Controls.Add(this.flpVentas);
            this.panelBotones.Controls.Add(this.flpArchivo);
            this.panelBotones.Controls.Add(this.iconSidebar);
            this.panelBotones.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelBotones.Location = new System.Drawing.Point(0, 0);
            this.panelBotones.Name = "panelBotones";
            this.panelBotones.Size = new System.Drawing.Size(200, 730);
            this.panelBotones.TabIndex = 0;
            // 
            // iconSidebar
            // 
            this.iconSidebar.Dock = System.Windows.Forms.DockStyle.Top;
            this.iconSidebar.FlatAppearance.BorderSize = 0;
            this.iconSidebar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconSidebar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.iconSidebar.ForeColor = System.Drawing.Color.White;
            this.iconSidebar.IconChar = FontAwesome.Sharp.IconChar.AngleDoubleLeft;
            this.iconSidebar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.iconSidebar.Location = new System.Drawing.Point(0, 0);
            this.iconSidebar.Name = "iconSidebar";
            this.iconSidebar.Size = new System.Drawing.Size(200, 40);
            this.iconSidebar.TabIndex = 0;
            this.iconSidebar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.iconSidebar.UseVisualStyleBackColor = false;
            this.iconSidebar.Click += new System.EventHandler(this.iconSidebar_Click);
            // 
            // flpArchivo
            // 
            this.flpArchivo.AutoSize = true;
            this.flpArchivo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpArchivo.Controls.Add(this.btnArchivo);
            this.flpArchivo.Controls.Add(this.flpSubMenuArchivo);
            this.flpArchivo.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpArchivo.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpArchivo.Location = new System.Drawing.Point(0, 40);
            this.flpArchivo.Margin = new System.Windows.Forms.Padding(0);
            this.flpArchivo.Name = "flpArchivo";
            this.flpArchivo.Size = new System.Drawing.Size(200, 40);
            this.flpArchivo.TabIndex = 1;
            this.flpArchivo.WrapContents = false;
            // 
            // btnArchivo
            // 
            this.btnArchivo.FlatAppearance.BorderSize = 0;
            this.btnArchivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnArchivo.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnArchivo.ForeColor = System.Drawing.Color.White;
            this.btnArchivo.Location = new System.Drawing.Point(0, 0);
            this.btnArchivo.Margin = new System.Windows.Forms.Padding(0);
            this.btnArchivo.Name = "btnArchivo";
            this.btnArchivo.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnArchivo.Size = new System.Drawing.Size(200, 40);
            this.btnArchivo.TabIndex = 0;
            this.btnArchivo.Tag = "MNU_ARCHIVO";
            this.btnArchivo.Text = "Archivo";
            this.btnArchivo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnArchivo.UseVisualStyleBackColor = false;
            this.btnArchivo.Click += new System.EventHandler(this.btnArchivo_Click);
            // 
            // flpSubMenuArchivo
            // 
            this.flpSubMenuArchivo.AutoSize = true;
            this.flpSubMenuArchivo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpSubMenuArchivo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(66)))));
            this.flpSubMenuArchivo.Controls.Add(this.btnImpresoras);
            this.flpSubMenuArchivo.Controls.Add(this.btnConfiguracion);
            this.flpSubMenuArchivo.Controls.Add(this.btnConfigurarEquipo);
            this.flpSubMenuArchivo.Controls.Add(this.btnParametros);
            this.flpSubMenuArchivo.Controls.Add(this.btnActualizaciones);
            this.flpSubMenuArchivo.Controls.Add(this.btnCambiarPassword);
            this.flpSubMenuArchivo.Controls.Add(this.btnSalir);
            this.flpSubMenuArchivo.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuArchivo.Location = new System.Drawing.Point(0, 40);
            this.flpSubMenuArchivo.Margin = new System.Windows.Forms.Padding(0);
            this.flpSubMenuArchivo.Name = "flpSubMenuArchivo";
            this.flpSubMenuArchivo.Size = new System.Drawing.Size(200, 224);
            this.flpSubMenuArchivo.TabIndex = 1;
            this.flpSubMenuArchivo.Visible = false;
            this.flpSubMenuArchivo.WrapContents = false;
            // 
            // btnImpresoras
            // 
            this.btnImpresoras.FlatAppearance.BorderSize = 0;
            this.btnImpresoras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImpresoras.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnImpresoras.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnImpresoras.Location = new System.Drawing.Point(0, 0);
            this.btnImpresoras.Margin = new System.Windows.Forms.Padding(0);
            this.btnImpresoras.Name = "btnImpresoras";
            this.btnImpresoras.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnImpresoras.Size = new System.Drawing.Size(200, 32);
            this.btnImpresoras.TabIndex = 0;
            this.btnImpresoras.Tag = "MNU_ARCH_IMPRESORAS";
            this.btnImpresoras.Text = "Impresoras";
            this.btnImpresoras.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImpresoras.UseVisualStyleBackColor = false;
            this.btnImpresoras.Click += new System.EventHandler(this.btnImpresoras_Click);
            // 
            // btnConfiguracion
            // 
            this.btnConfiguracion.FlatAppearance.BorderSize = 0;
            this.btnConfiguracion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfiguracion.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnConfiguracion.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnConfiguracion.Location = new System.Drawing.Point(0, 32);
            this.btnConfiguracion.Margin = new System.Windows.Forms.Padding(0);
            this.btnConfiguracion.Name = "btnConfiguracion";
            this.btnConfiguracion.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnConfiguracion.Size = new System.Drawing.Size(200, 32);
            this.btnConfiguracion.TabIndex = 1;
            this.btnConfiguracion.Tag = "MNU_ARCH_CONFIGURACION";
            this.btnConfiguracion.Text = "Configuración";
            this.btnConfiguracion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfiguracion.UseVisualStyleBackColor = false;
            this.btnConfiguracion.Click += new System.EventHandler(this.btnConfiguracion_Click);
            // 
            // btnConfigurarEquipo
            // 
            this.btnConfigurarEquipo.FlatAppearance.BorderSize = 0;
            this.btnConfigurarEquipo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigurarEquipo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnConfigurarEquipo.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnConfigurarEquipo.Location = new System.Drawing.Point(0, 64);
            this.btnConfigurarEquipo.Margin = new System.Windows.Forms.Padding(0);
            this.btnConfigurarEquipo.Name = "btnConfigurarEquipo";
            this.btnConfigurarEquipo.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnConfigurarEquipo.Size = new System.Drawing.Size(200, 32);
            this.btnConfigurarEquipo.TabIndex = 2;
            this.btnConfigurarEquipo.Tag = "MNU_ARCH_CONFIGURAREQUIPO";
            this.btnConfigurarEquipo.Text = "Configurar equipo";
            this.btnConfigurarEquipo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfigurarEquipo.UseVisualStyleBackColor = false;
            this.btnConfigurarEquipo.Click += new System.EventHandler(this.btnConfigurarEquipo_Click);
            // 
            // btnParametros
            // 
            this.btnParametros.FlatAppearance.BorderSize = 0;
            this.btnParametros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParametros.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnParametros.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnParametros.Location = new System.Drawing.Point(0, 96);
            this.btnParametros.Margin = new System.Windows.Forms.Padding(0);
            this.btnParametros.Name = "btnParametros";
            this.btnParametros.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnParametros.Size = new System.Drawing.Size(200, 32);
            this.btnParametros.TabIndex = 3;
            this.btnParametros.Tag = "MNU_ARCH_PARAMETROS";
            this.btnParametros.Text = "Parámetros generales";
            this.btnParametros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnParametros.UseVisualStyleBackColor = false;
            this.btnParametros.Click += new System.EventHandler(this.btnParametros_Click);
            // 
            // btnActualizaciones
            // 
            this.btnActualizaciones.FlatAppearance.BorderSize = 0;
            this.btnActualizaciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActualizaciones.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnActualizaciones.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnActualizaciones.Location = new System.Drawing.Point(0, 128);
            this.btnActualizaciones.Margin = new System.Windows.Forms.Padding(0);
            this.btnActualizaciones.Name = "btnActualizaciones";
            this.btnActualizaciones.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnActualizaciones.Size = new System.Drawing.Size(200, 32);
            this.btnActualizaciones.TabIndex = 4;
            this.btnActualizaciones.Tag = "MNU_ARCH_ACTUALIZACIONES";
            this.btnActualizaciones.Text = "Actualizaciones";
            this.btnActualizaciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActualizaciones.UseVisualStyleBackColor = false;
            this.btnActualizaciones.Click += new System.EventHandler(this.btnActualizaciones_Click);
            // 
            // btnCambiarPassword
            // 
            this.btnCambiarPassword.FlatAppearance.BorderSize = 0;
            this.btnCambiarPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCambiarPassword.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCambiarPassword.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnCambiarPassword.Location = new System.Drawing.Point(0, 160);
            this.btnCambiarPassword.Margin = new System.Windows.Forms.Padding(0);
            this.btnCambiarPassword.Name = "btnCambiarPassword";
            this.btnCambiarPassword.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnCambiarPassword.Size = new System.Drawing.Size(200, 32);
            this.btnCambiarPassword.TabIndex = 5;
            this.btnCambiarPassword.Tag = "MNU_ARCH_CAMBIARPASSWORD";
            this.btnCambiarPassword.Text = "Cambiar contraseña";
            this.btnCambiarPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCambiarPassword.UseVisualStyleBackColor = false;
            this.btnCambiarPassword.Click += new System.EventHandler(this.btnCambiarPassword_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.FlatAppearance.BorderSize = 0;
            this.btnSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalir.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSalir.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnSalir.Location = new System.Drawing.Point(0, 192);
            this.btnSalir.Margin = new System.Windows.Forms.Padding(0);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnSalir.Size = new System.Drawing.Size(200, 32);
            this.btnSalir.TabIndex = 6;
            this.btnSalir.Tag = "MNU_ARCH_SALIR";
            this.btnSalir.Text = "Salir";
            this.btnSalir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.UseVisualStyleBackColor = false;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // flpVentas
            // 
            this.flpVentas.AutoSize = true;
            this.flpVentas.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpVentas.Controls.Add(this.btnVentas);
            this.flpVentas.Controls.Add(this.flpSubMenuVentas);
            this.flpVentas.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpVentas.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpVentas.Location = new System.Drawing.Point(0, 80);
            this.flpVentas.Margin = new System.Windows.Forms.Padding(0);
            this.flpVentas.Name = "flpVentas";
            this.flpVentas.Size = new System.Drawing.Size(200, 40);
            this.flpVentas.TabIndex = 2;
            this.flpVentas.WrapContents = false;
            // 
            // btnVentas
            // 
            this.btnVentas.FlatAppearance.BorderSize = 0;
            this.btnVentas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVentas.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnVentas.ForeColor = System.Drawing.Color.White;
            this.btnVentas.Location = new System.Drawing.Point(0, 0);
            this.btnVentas.Margin = new System.Windows.Forms.Padding(0);
            this.btnVentas.Name = "btnVentas";
            this.btnVentas.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnVentas.Size = new System.Drawing.Size(200, 40);
            this.btnVentas.TabIndex = 0;
            this.btnVentas.Tag = "MNU_VENTAS";
            this.btnVentas.Text = "Ventas";
            this.btnVentas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVentas.UseVisualStyleBackColor = false;
            this.btnVentas.Click += new System.EventHandler(this.btnCatalogos_Click);
            // 
            // flpSubMenuVentas
            // 
            this.flpSubMenuVentas.AutoSize = true;
            this.flpSubMenuVentas.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpSubMenuVentas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(66)))));
            this.flpSubMenuVentas.Controls.Add(this.btnPedidos);
            this.flpSubMenuVentas.Controls.Add(this.btnPresupuestos);
            this.flpSubMenuVentas.Controls.Add(this.btnTraspasos);
            this.flpSubMenuVentas.Controls.Add(this.btnDevoluciones);
            this.flpSubMenuVentas.Controls.Add(this.btnTablero);
            this.flpSubMenuVentas.Controls.Add(this.btnPedidosSucursal);
            this.flpSubMenuVentas.Controls.Add(this.btnVales);
            this.flpSubMenuVentas.Controls.Add(this.btnVentaAtipica);
            this.flpSubMenuVentas.Controls.Add(this.btnUsoInterno);
            this.flpSubMenuVentas.Controls.Add(this.btnMaterialDaniado);
            this.flpSubMenuVentas.Controls.Add(this.btnRequisicion);
            this.flpSubMenuVentas.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuVentas.Location = new System.Drawing.Point(0, 40);
            this.flpSubMenuVentas.Margin = new System.Windows.Forms.Padding(0);
            this.flpSubMenuVentas.Name = "flpSubMenuVentas";
            this.flpSubMenuVentas.Size = new System.Drawing.Size(200, 352);
            this.flpSubMenuVentas.TabIndex = 1;
            this.flpSubMenuVentas.Visible = false;
            this.flpSubMenuVentas.WrapContents = false;
            // 
            // btnPedidos
            // 
            this.btnPedidos.FlatAppearance.BorderSize = 0;
            this.btnPedidos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPedidos.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPedidos.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnPedidos.Location = new System.Drawing.Point(0, 0);
            this.btnPedidos.Margin = new System.Windows.Forms.Padding(0);
            this.btnPedidos.Name = "btnPedidos";
            this.btnPedidos.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnPedidos.Size = new System.Drawing.Size(200, 32);
            this.btnPedidos.TabIndex = 0;
            this.btnPedidos.Tag = "MNU_VENT_PEDIDO";
            this.btnPedidos.Text = "Pedidos";
            this.btnPedidos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPedidos.UseVisualStyleBackColor = false;
            this.btnPedidos.Click += new System.EventHandler(this.btnPedidos_Click);
            // 
            // btnPresupuestos
            // 
            this.btnPresupuestos.FlatAppearance.BorderSize = 0;
            this.btnPresupuestos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPresupuestos.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPresupuestos.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnPresupuestos.Location = new System.Drawing.Point(0, 32);
            this.btnPresupuestos.Margin = new System.Windows.Forms.Padding(0);
            this.btnPresupuestos.Name = "btnPresupuestos";
            this.btnPresupuestos.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnPresupuestos.Size = new System.Drawing.Size(200, 32);
            this.btnPresupuestos.TabIndex = 1;
            this.btnPresupuestos.Tag = "MNU_VENT_PRESUPUESTO";
            this.btnPresupuestos.Text = "Presupuestos";
            this.btnPresupuestos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPresupuestos.UseVisualStyleBackColor = false;
            this.btnPresupuestos.Click += new System.EventHandler(this.btnPresupuestos_Click);
            // 
            // btnTraspasos
            // 
            this.btnTraspasos.FlatAppearance.BorderSize = 0;
            this.btnTraspasos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTraspasos.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnTraspasos.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnTraspasos.Location = new System.Drawing.Point(0, 64);
            this.btnTraspasos.Margin = new System.Windows.Forms.Padding(0);
            this.btnTraspasos.Name = "btnTraspasos";
            this.btnTraspasos.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnTraspasos.Size = new System.Drawing.Size(200, 32);
            this.btnTraspasos.TabIndex = 2;
            this.btnTraspasos.Tag = "MNU_VENT_TRASPASO";
            this.btnTraspasos.Text = "Traspasos";
            this.btnTraspasos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTraspasos.UseVisualStyleBackColor = false;
            this.btnTraspasos.Click += new System.EventHandler(this.btnTraspasos_Click);
            // 
            // btnDevoluciones
            // 
            this.btnDevoluciones.FlatAppearance.BorderSize = 0;
            this.btnDevoluciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDevoluciones.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnDevoluciones.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnDevoluciones.Location = new System.Drawing.Point(0, 96);
            this.btnDevoluciones.Margin = new System.Windows.Forms.Padding(0);
            this.btnDevoluciones.Name = "btnDevoluciones";
            this.btnDevoluciones.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnDevoluciones.Size = new System.Drawing.Size(200, 32);
            this.btnDevoluciones.TabIndex = 3;
            this.btnDevoluciones.Tag = "MNU_VENT_DEVOLUCION";
            this.btnDevoluciones.Text = "Devoluciones";
            this.btnDevoluciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDevoluciones.UseVisualStyleBackColor = false;
            this.btnDevoluciones.Click += new System.EventHandler(this.btnDevoluciones_Click);
            // 
            // btnTablero
            // 
            this.btnTablero.FlatAppearance.BorderSize = 0;
            this.btnTablero.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTablero.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnTablero.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnTablero.Location = new System.Drawing.Point(0, 128);
            this.btnTablero.Margin = new System.Windows.Forms.Padding(0);
            this.btnTablero.Name = "btnTablero";
            this.btnTablero.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnTablero.Size = new System.Drawing.Size(200, 32);
            this.btnTablero.TabIndex = 4;
            this.btnTablero.Tag = "MNU_VENT_TABLERO";
            this.btnTablero.Text = "Tablero";
            this.btnTablero.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTablero.UseVisualStyleBackColor = false;
            this.btnTablero.Click += new System.EventHandler(this.btnTablero_Click);
            // 
            // btnPedidosSucursal
            // 
            this.btnPedidosSucursal.FlatAppearance.BorderSize = 0;
            this.btnPedidosSucursal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPedidosSucursal.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPedidosSucursal.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnPedidosSucursal.Location = new System.Drawing.Point(0, 160);
            this.btnPedidosSucursal.Margin = new System.Windows.Forms.Padding(0);
            this.btnPedidosSucursal.Name = "btnPedidosSucursal";
            this.btnPedidosSucursal.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnPedidosSucursal.Size = new System.Drawing.Size(200, 32);
            this.btnPedidosSucursal.TabIndex = 5;
            this.btnPedidosSucursal.Tag = "MNU_VENT_PED_SUC";
            this.btnPedidosSucursal.Text = "Pedidos de sucursal";
            this.btnPedidosSucursal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPedidosSucursal.UseVisualStyleBackColor = false;
            this.btnPedidosSucursal.Click += new System.EventHandler(this.btnPedidosSucursal_Click);
            // 
            // btnVales
            // 
            this.btnVales.FlatAppearance.BorderSize = 0;
            this.btnVales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVales.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnVales.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnVales.Location = new System.Drawing.Point(0, 192);
            this.btnVales.Margin = new System.Windows.Forms.Padding(0);
            this.btnVales.Name = "btnVales";
            this.btnVales.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnVales.Size = new System.Drawing.Size(200, 32);
            this.btnVales.TabIndex = 6;
            this.btnVales.Tag = "MNU_VENT_VALES";
            this.btnVales.Text = "Vales";
            this.btnVales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVales.UseVisualStyleBackColor = false;
            this.btnVales.Click += new System.EventHandler(this.btnVales_Click);
            // 
            // btnVentaAtipica
            // 
            this.btnVentaAtipica.FlatAppearance.BorderSize = 0;
            this.btnVentaAtipica.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVentaAtipica.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnVentaAtipica.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnVentaAtipica.Location = new System.Drawing.Point(0, 224);
            this.btnVentaAtipica.Margin = new System.Windows.Forms.Padding(0);
            this.btnVentaAtipica.Name = "btnVentaAtipica";
            this.btnVentaAtipica.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnVentaAtipica.Size = new System.Drawing.Size(200, 32);
            this.btnVentaAtipica.TabIndex = 7;
            this.btnVentaAtipica.Tag = "MNU_VENT_VENTAATIPICA";
            this.btnVentaAtipica.Text = "Venta atípica";
            this.btnVentaAtipica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVentaAtipica.UseVisualStyleBackColor = false;
            this.btnVentaAtipica.Click += new System.EventHandler(this.btnVentaAtipica_Click);
            // 
            // btnUsoInterno
            // 
            this.btnUsoInterno.FlatAppearance.BorderSize = 0;
            this.btnUsoInterno.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsoInterno.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnUsoInterno.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnUsoInterno.Location = new System.Drawing.Point(0, 256);
            this.btnUsoInterno.Margin = new System.Windows.Forms.Padding(0);
            this.btnUsoInterno.Name = "btnUsoInterno";
            this.btnUsoInterno.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnUsoInterno.Size = new System.Drawing.Size(200, 32);
            this.btnUsoInterno.TabIndex = 8;
            this.btnUsoInterno.Tag = "MNU_VENT_USOINTERNO";
            this.btnUsoInterno.Text = "Mercancía de uso interno";
            this.btnUsoInterno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUsoInterno.UseVisualStyleBackColor = false;
            this.btnUsoInterno.Click += new System.EventHandler(this.btnUsoInterno_Click);
            // 
            // btnMaterialDaniado
            // 
            this.btnMaterialDaniado.FlatAppearance.BorderSize = 0;
            this.btnMaterialDaniado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaterialDaniado.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnMaterialDaniado.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnMaterialDaniado.Location = new System.Drawing.Point(0, 288);
            this.btnMaterialDaniado.Margin = new System.Windows.Forms.Padding(0);
            this.btnMaterialDaniado.Name = "btnMaterialDaniado";
            this.btnMaterialDaniado.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnMaterialDaniado.Size = new System.Drawing.Size(200, 32);
            this.btnMaterialDaniado.TabIndex = 9;
            this.btnMaterialDaniado.Tag = "MNU_VENT_MATERIALDANIADO";
            this.btnMaterialDaniado.Text = "Material dañado";
            this.btnMaterialDaniado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMaterialDaniado.UseVisualStyleBackColor = false;
            this.btnMaterialDaniado.Click += new System.EventHandler(this.btnMaterialDaniado_Click);
            // 
            // btnRequisicion
            // 
            this.btnRequisicion.FlatAppearance.BorderSize = 0;
            this.btnRequisicion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRequisicion.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRequisicion.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnRequisicion.Location = new System.Drawing.Point(0, 320);
            this.btnRequisicion.Margin = new System.Windows.Forms.Padding(0);
            this.btnRequisicion.Name = "btnRequisicion";
            this.btnRequisicion.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnRequisicion.Size = new System.Drawing.Size(200, 32);
            this.btnRequisicion.TabIndex = 10;
            this.btnRequisicion.Tag = "MNU_VENT_REQUISICION";
            this.btnRequisicion.Text = "Requisiciones";
            this.btnRequisicion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRequisicion.UseVisualStyleBackColor = false;
            this.btnRequisicion.Click += new System.EventHandler(this.btnRequisicion_Click);
            // 
            // flpCatalogos
            // 
            this.flpCatalogos.AutoSize = true;
            this.flpCatalogos.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpCatalogos.Controls.Add(this.btnCatalogos);
            this.flpCatalogos.Controls.Add(this.flpSubMenuCatalogos);
            this.flpCatalogos.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpCatalogos.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpCatalogos.Location = new System.Drawing.Point(0, 120);
            this.flpCatalogos.Margin = new System.Windows.Forms.Padding(0);
            this.flpCatalogos.Name = "flpCatalogos";
            this.flpCatalogos.Size = new System.Drawing.Size(200, 40);
            this.flpCatalogos.TabIndex = 3;
            this.flpCatalogos.WrapContents = false;
            // 
            // btnCatalogos
            // 
            this.btnCatalogos.FlatAppearance.BorderSize = 0;
            this.btnCatalogos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCatalogos.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnCatalogos.ForeColor = System.Drawing.Color.White;
            this.btnCatalogos.Location = new System.Drawing.Point(0, 0);
            this.btnCatalogos.Margin = new System.Windows.Forms.Padding(0);
            this.btnCatalogos.Name = "btnCatalogos";
            this.btnCatalogos.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnCatalogos.Size = new System.Drawing.Size(200, 40);
            this.btnCatalogos.TabIndex = 0;
            this.btnCatalogos.Tag = "MNU_CATALOGOS";
            this.btnCatalogos.Text = "Catálogos";
            this.btnCatalogos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCatalogos.UseVisualStyleBackColor = false;
            this.btnCatalogos.Click += new System.EventHandler(this.btnFinanciero_Click);
            // 
            // flpSubMenuCatalogos
            // 
            this.flpSubMenuCatalogos.AutoSize = true;
            this.flpSubMenuCatalogos.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpSubMenuCatalogos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(66)))));
            this.flpSubMenuCatalogos.Controls.Add(this.btnClientes);
            this.flpSubMenuCatalogos.Controls.Add(this.btnProductos);
            this.flpSubMenuCatalogos.Controls.Add(this.btnProveedores);
            this.flpSubMenuCatalogos.Controls.Add(this.btnEmpleados);
            this.flpSubMenuCatalogos.Controls.Add(this.btnColonias);
            this.flpSubMenuCatalogos.Controls.Add(this.btnCamiones);
            this.flpSubMenuCatalogos.Controls.Add(this.btnMunicipios);
            this.flpSubMenuCatalogos.Controls.Add(this.btnSucursales);
            this.flpSubMenuCatalogos.Controls.Add(this.btnUsuarios);
            this.flpSubMenuCatalogos.Controls.Add(this.btnLineas);
            this.flpSubMenuCatalogos.Controls.Add(this.btnSublineas);
            this.flpSubMenuCatalogos.Controls.Add(this.btnMarcas);
            this.flpSubMenuCatalogos.Controls.Add(this.btnUbicaciones);
            this.flpSubMenuCatalogos.Controls.Add(this.btnAreas);
            this.flpSubMenuCatalogos.Controls.Add(this.btnCatPromociones);
            this.flpSubMenuCatalogos.Controls.Add(this.btnPaquetes);
            this.flpSubMenuCatalogos.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuCatalogos.Location = new System.Drawing.Point(0, 40);
            this.flpSubMenuCatalogos.Margin = new System.Windows.Forms.Padding(0);
            this.flpSubMenuCatalogos.Name = "flpSubMenuCatalogos";
            this.flpSubMenuCatalogos.Size = new System.Drawing.Size(200, 512);
            this.flpSubMenuCatalogos.TabIndex = 1;
            this.flpSubMenuCatalogos.Visible = false;
            this.flpSubMenuCatalogos.WrapContents = false;
            // 
            // btnClientes
            // 
            this.btnClientes.FlatAppearance.BorderSize = 0;
            this.btnClientes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClientes.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnClientes.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnClientes.Location = new System.Drawing.Point(0, 0);
            this.btnClientes.Margin = new System.Windows.Forms.Padding(0);
            this.btnClientes.Name = "btnClientes";
            this.btnClientes.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnClientes.Size = new System.Drawing.Size(200, 32);
            this.btnClientes.TabIndex = 0;
            this.btnClientes.Tag = "MNU_CATA_CLIENTE";
            this.btnClientes.Text = "Clientes";
            this.btnClientes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClientes.UseVisualStyleBackColor = false;
            this.btnClientes.Click += new System.EventHandler(this.btnClientes_Click);
            // 
            // btnProductos
            // 
            this.btnProductos.FlatAppearance.BorderSize = 0;
            this.btnProductos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProductos.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnProductos.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnProductos.Location = new System.Drawing.Point(0, 32);
            this.btnProductos.Margin = new System.Windows.Forms.Padding(0);
            this.btnProductos.Name = "btnProductos";
            this.btnProductos.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnProductos.Size = new System.Drawing.Size(200, 32);
            this.btnProductos.TabIndex = 1;
            this.btnProductos.Tag = "MNU_CATA_PRODUCTO";
            this.btnProductos.Text = "Productos";
            this.btnProductos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProductos.UseVisualStyleBackColor = false;
            this.btnProductos.Click += new System.EventHandler(this.btnProductos_Click_1);
            // 
            // btnProveedores
            // 
            this.btnProveedores.FlatAppearance.BorderSize = 0;
            this.btnProveedores.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProveedores.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnProveedores.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnProveedores.Location = new System.Drawing.Point(0, 64);
            this.btnProveedores.Margin = new System.Windows.Forms.Padding(0);
            this.btnProveedores.Name = "btnProveedores";
            this.btnProveedores.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnProveedores.Size = new System.Drawing.Size(200, 32);
            this.btnProveedores.TabIndex = 2;
            this.btnProveedores.Tag = "MNU_CATA_PROVEEDOR";
            this.btnProveedores.Text = "Proveedores";
            this.btnProveedores.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProveedores.UseVisualStyleBackColor = false;
            this.btnProveedores.Click += new System.EventHandler(this.btnProveedores_Click);
            // 
            // btnEmpleados
            // 
            this.btnEmpleados.FlatAppearance.BorderSize = 0;
            this.btnEmpleados.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEmpleados.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnEmpleados.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnEmpleados.Location = new System.Drawing.Point(0, 96);
            this.btnEmpleados.Margin = new System.Windows.Forms.Padding(0);
            this.btnEmpleados.Name = "btnEmpleados";
            this.btnEmpleados.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnEmpleados.Size = new System.Drawing.Size(200, 32);
            this.btnEmpleados.TabIndex = 3;
            this.btnEmpleados.Tag = "MNU_CATA_EMPLEADO";
            this.btnEmpleados.Text = "Empleados";
            this.btnEmpleados.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEmpleados.UseVisualStyleBackColor = false;
            this.btnEmpleados.Click += new System.EventHandler(this.btnEmpleados_Click);
            // 
            // btnColonias
            // 
            this.btnColonias.FlatAppearance.BorderSize = 0;
            this.btnColonias.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColonias.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnColonias.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnColonias.Location = new System.Drawing.Point(0, 128);
            this.btnColonias.Margin = new System.Windows.Forms.Padding(0);
            this.btnColonias.Name = "btnColonias";
            this.btnColonias.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnColonias.Size = new System.Drawing.Size(200, 32);
            this.btnColonias.TabIndex = 4;
            this.btnColonias.Tag = "MNU_CATA_COLONIA";
            this.btnColonias.Text = "Colonias";
            this.btnColonias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnColonias.UseVisualStyleBackColor = false;
            this.btnColonias.Click += new System.EventHandler(this.btnColonias_Click);
            // 
            // btnCamiones
            // 
            this.btnCamiones.FlatAppearance.BorderSize = 0;
            this.btnCamiones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCamiones.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCamiones.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnCamiones.Location = new System.Drawing.Point(0, 160);
            this.btnCamiones.Margin = new System.Windows.Forms.Padding(0);
            this.btnCamiones.Name = "btnCamiones";
            this.btnCamiones.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnCamiones.Size = new System.Drawing.Size(200, 32);
            this.btnCamiones.TabIndex = 5;
            this.btnCamiones.Tag = "MNU_CATA_CAMION";
            this.btnCamiones.Text = "Camiones";
            this.btnCamiones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCamiones.UseVisualStyleBackColor = false;
            this.btnCamiones.Click += new System.EventHandler(this.btnCamiones_Click);
            // 
            // btnMunicipios
            // 
            this.btnMunicipios.FlatAppearance.BorderSize = 0;
            this.btnMunicipios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMunicipios.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnMunicipios.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnMunicipios.Location = new System.Drawing.Point(0, 192);
            this.btnMunicipios.Margin = new System.Windows.Forms.Padding(0);
            this.btnMunicipios.Name = "btnMunicipios";
            this.btnMunicipios.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnMunicipios.Size = new System.Drawing.Size(200, 32);
            this.btnMunicipios.TabIndex = 6;
            this.btnMunicipios.Tag = "MNU_CATA_MUNICIPIOS";
            this.btnMunicipios.Text = "Municipios";
            this.btnMunicipios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMunicipios.UseVisualStyleBackColor = false;
            this.btnMunicipios.Click += new System.EventHandler(this.btnMunicipios_Click);
            // 
            // btnSucursales
            // 
            this.btnSucursales.FlatAppearance.BorderSize = 0;
            this.btnSucursales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSucursales.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSucursales.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnSucursales.Location = new System.Drawing.Point(0, 224);
            this.btnSucursales.Margin = new System.Windows.Forms.Padding(0);
            this.btnSucursales.Name = "btnSucursales";
            this.btnSucursales.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnSucursales.Size = new System.Drawing.Size(200, 32);
            this.btnSucursales.TabIndex = 7;
            this.btnSucursales.Tag = "MNU_CATA_SUCURSALES";
            this.btnSucursales.Text = "Sucursales";
            this.btnSucursales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSucursales.UseVisualStyleBackColor = false;
            this.btnSucursales.Click += new System.EventHandler(this.btnSucursales_Click);
            // 
            // btnUsuarios
            // 
            this.btnUsuarios.FlatAppearance.BorderSize = 0;
            this.btnUsuarios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsuarios.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnUsuarios.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnUsuarios.Location = new System.Drawing.Point(0, 256);
            this.btnUsuarios.Margin = new System.Windows.Forms.Padding(0);
            this.btnUsuarios.Name = "btnUsuarios";
            this.btnUsuarios.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnUsuarios.Size = new System.Drawing.Size(200, 32);
            this.btnUsuarios.TabIndex = 8;
            this.btnUsuarios.Tag = "MNU_CATA_USUARIOS";
            this.btnUsuarios.Text = "Usuarios";
            this.btnUsuarios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUsuarios.UseVisualStyleBackColor = false;
            this.btnUsuarios.Click += new System.EventHandler(this.btnUsuarios_Click);
            // 
            // btnLineas
            // 
            this.btnLineas.FlatAppearance.BorderSize = 0;
            this.btnLineas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLineas.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnLineas.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnLineas.Location = new System.Drawing.Point(0, 288);
            this.btnLineas.Margin = new System.Windows.Forms.Padding(0);
            this.btnLineas.Name = "btnLineas";
            this.btnLineas.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnLineas.Size = new System.Drawing.Size(200, 32);
            this.btnLineas.TabIndex = 9;
            this.btnLineas.Tag = "MNU_CATA_LINEAS";
            this.btnLineas.Text = "Líneas";
            this.btnLineas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLineas.UseVisualStyleBackColor = false;
            this.btnLineas.Click += new System.EventHandler(this.btnLineas_Click);
            // 
            // btnSublineas
            // 
            this.btnSublineas.FlatAppearance.BorderSize = 0;
            this.btnSublineas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSublineas.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSublineas.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnSublineas.Location = new System.Drawing.Point(0, 320);
            this.btnSublineas.Margin = new System.Windows.Forms.Padding(0);
            this.btnSublineas.Name = "btnSublineas";
            this.btnSublineas.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnSublineas.Size = new System.Drawing.Size(200, 32);
            this.btnSublineas.TabIndex = 10;
            this.btnSublineas.Tag = "MNU_CATA_SUBLINEAS";
            this.btnSublineas.Text = "Sublíneas";
            this.btnSublineas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSublineas.UseVisualStyleBackColor = false;
            this.btnSublineas.Click += new System.EventHandler(this.btnSublineas_Click);
            // 
            // btnMarcas
            // 
            this.btnMarcas.FlatAppearance.BorderSize = 0;
            this.btnMarcas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMarcas.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnMarcas.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnMarcas.Location = new System.Drawing.Point(0, 352);
            this.btnMarcas.Margin = new System.Windows.Forms.Padding(0);
            this.btnMarcas.Name = "btnMarcas";
            this.btnMarcas.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnMarcas.Size = new System.Drawing.Size(200, 32);
            this.btnMarcas.TabIndex = 11;
            this.btnMarcas.Tag = "MNU_CATA_MARCAS";
            this.btnMarcas.Text = "Marcas";
            this.btnMarcas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMarcas.UseVisualStyleBackColor = false;
            this.btnMarcas.Click += new System.EventHandler(this.btnMarcas_Click);
            // 
            // btnUbicaciones
            // 
            this.btnUbicaciones.FlatAppearance.BorderSize = 0;
            this.btnUbicaciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUbicaciones.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnUbicaciones.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnUbicaciones.Location = new System.Drawing.Point(0, 384);
            this.btnUbicaciones.Margin = new System.Windows.Forms.Padding(0);
            this.btnUbicaciones.Name = "btnUbicaciones";
            this.btnUbicaciones.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnUbicaciones.Size = new System.Drawing.Size(200, 32);
            this.btnUbicaciones.TabIndex = 12;
            this.btnUbicaciones.Tag = "MNU_CATA_UBICACIONES";
            this.btnUbicaciones.Text = "Ubicaciones";
            this.btnUbicaciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUbicaciones.UseVisualStyleBackColor = false;
            this.btnUbicaciones.Click += new System.EventHandler(this.btnUbicaciones_Click);
            // 
            // btnAreas
            // 
            this.btnAreas.FlatAppearance.BorderSize = 0;
            this.btnAreas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAreas.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAreas.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnAreas.Location = new System.Drawing.Point(0, 416);
            this.btnAreas.Margin = new System.Windows.Forms.Padding(0);
            this.btnAreas.Name = "btnAreas";
            this.btnAreas.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnAreas.Size = new System.Drawing.Size(200, 32);
            this.btnAreas.TabIndex = 13;
            this.btnAreas.Tag = "MNU_CATA_AREAS";
            this.btnAreas.Text = "Áreas";
            this.btnAreas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAreas.UseVisualStyleBackColor = false;
            this.btnAreas.Click += new System.EventHandler(this.btnAreas_Click);
            // 
            // btnCatPromociones
            // 
            this.btnCatPromociones.FlatAppearance.BorderSize = 0;
            this.btnCatPromociones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCatPromociones.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCatPromociones.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnCatPromociones.Location = new System.Drawing.Point(0, 448);
            this.btnCatPromociones.Margin = new System.Windows.Forms.Padding(0);
            this.btnCatPromociones.Name = "btnCatPromociones";
            this.btnCatPromociones.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnCatPromociones.Size = new System.Drawing.Size(200, 32);
            this.btnCatPromociones.TabIndex = 14;
            this.btnCatPromociones.Tag = "MNU_CATA_CATPROMOCIONES";
            this.btnCatPromociones.Text = "Promociones";
            this.btnCatPromociones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCatPromociones.UseVisualStyleBackColor = false;
            this.btnCatPromociones.Click += new System.EventHandler(this.btnCatPromociones_Click);
            // 
            // btnPaquetes
            // 
            this.btnPaquetes.FlatAppearance.BorderSize = 0;
            this.btnPaquetes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPaquetes.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPaquetes.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnPaquetes.Location = new System.Drawing.Point(0, 480);
            this.btnPaquetes.Margin = new System.Windows.Forms.Padding(0);
            this.btnPaquetes.Name = "btnPaquetes";
            this.btnPaquetes.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnPaquetes.Size = new System.Drawing.Size(200, 32);
            this.btnPaquetes.TabIndex = 15;
            this.btnPaquetes.Tag = "MNU_CATA_PAQUETES";
            this.btnPaquetes.Text = "Paquetes";
            this.btnPaquetes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPaquetes.UseVisualStyleBackColor = false;
            this.btnPaquetes.Click += new System.EventHandler(this.btnPaquetes_Click);
            // 
            // flpFinanciero
            // 
            this.flpFinanciero.AutoSize = true;
            this.flpFinanciero.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpFinanciero.Controls.Add(this.btnFinanciero);
            this.flpFinanciero.Controls.Add(this.flpSubMenuFinanciero);
            this.flpFinanciero.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpFinanciero.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpFinanciero.Location = new System.Drawing.Point(0, 160);
            this.flpFinanciero.Margin = new System.Windows.Forms.Padding(0);
            this.flpFinanciero.Name = "flpFinanciero";
            this.flpFinanciero.Size = new System.Drawing.Size(200, 40);
            this.flpFinanciero.TabIndex = 4;
            this.flpFinanciero.WrapContents = false;
            // 
            // btnFinanciero
            // 
            this.btnFinanciero.FlatAppearance.BorderSize = 0;
            this.btnFinanciero.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinanciero.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnFinanciero.ForeColor = System.Drawing.Color.White;
            this.btnFinanciero.Location = new System.Drawing.Point(0, 0);
            this.btnFinanciero.Margin = new System.Windows.Forms.Padding(0);
            this.btnFinanciero.Name = "btnFinanciero";
            this.btnFinanciero.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnFinanciero.Size = new System.Drawing.Size(200, 40);
            this.btnFinanciero.TabIndex = 0;
            this.btnFinanciero.Tag = "MNU_FINANCIERO";
            this.btnFinanciero.Text = "Financiero";
            this.btnFinanciero.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFinanciero.UseVisualStyleBackColor = false;
            this.btnFinanciero.Click += new System.EventHandler(this.btnFinanciero_Click_1);
            // 
            // flpSubMenuFinanciero
            // 
            this.flpSubMenuFinanciero.AutoSize = true;
            this.flpSubMenuFinanciero.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpSubMenuFinanciero.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(66)))));
            this.flpSubMenuFinanciero.Controls.Add(this.btnFinancieroCreditos);
            this.flpSubMenuFinanciero.Controls.Add(this.btnFinancieroCamiones);
            this.flpSubMenuFinanciero.Controls.Add(this.btnFinancieroEgresos);
            this.flpSubMenuFinanciero.Controls.Add(this.btnPagosLiquidaciones);
            this.flpSubMenuFinanciero.Controls.Add(this.btnSueldos);
            this.flpSubMenuFinanciero.Controls.Add(this.btnRetiros);
            this.flpSubMenuFinanciero.Controls.Add(this.btnConfigurarRetiros);
            this.flpSubMenuFinanciero.Controls.Add(this.btnEnviarParaCobro);
            this.flpSubMenuFinanciero.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuFinanciero.Location = new System.Drawing.Point(0, 40);
            this.flpSubMenuFinanciero.Margin = new System.Windows.Forms.Padding(0);
            this.flpSubMenuFinanciero.Name = "flpSubMenuFinanciero";
            this.flpSubMenuFinanciero.Size = new System.Drawing.Size(200, 256);
            this.flpSubMenuFinanciero.TabIndex = 1;
            this.flpSubMenuFinanciero.Visible = false;
            this.flpSubMenuFinanciero.WrapContents = false;
            // 
            // btnFinancieroCreditos
            // 
            this.btnFinancieroCreditos.FlatAppearance.BorderSize = 0;
            this.btnFinancieroCreditos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinancieroCreditos.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnFinancieroCreditos.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnFinancieroCreditos.Location = new System.Drawing.Point(0, 0);
            this.btnFinancieroCreditos.Margin = new System.Windows.Forms.Padding(0);
            this.btnFinancieroCreditos.Name = "btnFinancieroCreditos";
            this.btnFinancieroCreditos.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnFinancieroCreditos.Size = new System.Drawing.Size(200, 32);
            this.btnFinancieroCreditos.TabIndex = 0;
            this.btnFinancieroCreditos.Tag = "MNU_FINA_FINANCIEROCREDITOS";
            this.btnFinancieroCreditos.Text = "Créditos";
            this.btnFinancieroCreditos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFinancieroCreditos.UseVisualStyleBackColor = false;
            this.btnFinancieroCreditos.Click += new System.EventHandler(this.btnFinancieroCreditos_Click);
            // 
            // btnFinancieroCamiones
            // 
            this.btnFinancieroCamiones.FlatAppearance.BorderSize = 0;
            this.btnFinancieroCamiones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinancieroCamiones.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnFinancieroCamiones.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnFinancieroCamiones.Location = new System.Drawing.Point(0, 32);
            this.btnFinancieroCamiones.Margin = new System.Windows.Forms.Padding(0);
            this.btnFinancieroCamiones.Name = "btnFinancieroCamiones";
            this.btnFinancieroCamiones.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnFinancieroCamiones.Size = new System.Drawing.Size(200, 32);
            this.btnFinancieroCamiones.TabIndex = 1;
            this.btnFinancieroCamiones.Tag = "MNU_FINA_FINANCIEROCAMIONES";
            this.btnFinancieroCamiones.Text = "Camiones";
            this.btnFinancieroCamiones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFinancieroCamiones.UseVisualStyleBackColor = false;
            this.btnFinancieroCamiones.Click += new System.EventHandler(this.btnFinancieroCamiones_Click);
            // 
            // btnFinancieroEgresos
            // 
            this.btnFinancieroEgresos.FlatAppearance.BorderSize = 0;
            this.btnFinancieroEgresos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinancieroEgresos.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnFinancieroEgresos.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnFinancieroEgresos.Location = new System.Drawing.Point(0, 64);
            this.btnFinancieroEgresos.Margin = new System.Windows.Forms.Padding(0);
            this.btnFinancieroEgresos.Name = "btnFinancieroEgresos";
            this.btnFinancieroEgresos.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnFinancieroEgresos.Size = new System.Drawing.Size(200, 32);
            this.btnFinancieroEgresos.TabIndex = 2;
            this.btnFinancieroEgresos.Tag = "MNU_FINA_FINANCIEROEGRESOS";
            this.btnFinancieroEgresos.Text = "Egresos";
            this.btnFinancieroEgresos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFinancieroEgresos.UseVisualStyleBackColor = false;
            this.btnFinancieroEgresos.Click += new System.EventHandler(this.btnFinancieroEgresos_Click);
            // 
            // btnPagosLiquidaciones
            // 
            this.btnPagosLiquidaciones.FlatAppearance.BorderSize = 0;
            this.btnPagosLiquidaciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagosLiquidaciones.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPagosLiquidaciones.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnPagosLiquidaciones.Location = new System.Drawing.Point(0, 96);
            this.btnPagosLiquidaciones.Margin = new System.Windows.Forms.Padding(0);
            this.btnPagosLiquidaciones.Name = "btnPagosLiquidaciones";
            this.btnPagosLiquidaciones.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnPagosLiquidaciones.Size = new System.Drawing.Size(200, 32);
            this.btnPagosLiquidaciones.TabIndex = 3;
            this.btnPagosLiquidaciones.Tag = "MNU_FINA_PAGOSLIQUIDACIONES";
            this.btnPagosLiquidaciones.Text = "Pagos y liquidaciones";
            this.btnPagosLiquidaciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPagosLiquidaciones.UseVisualStyleBackColor = false;
            this.btnPagosLiquidaciones.Click += new System.EventHandler(this.btnPagosLiquidaciones_Click);
            // 
            // btnSueldos
            // 
            this.btnSueldos.FlatAppearance.BorderSize = 0;
            this.btnSueldos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSueldos.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSueldos.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnSueldos.Location = new System.Drawing.Point(0, 128);
            this.btnSueldos.Margin = new System.Windows.Forms.Padding(0);
            this.btnSueldos.Name = "btnSueldos";
            this.btnSueldos.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnSueldos.Size = new System.Drawing.Size(200, 32);
            this.btnSueldos.TabIndex = 4;
            this.btnSueldos.Tag = "MNU_FINA_SUELDOS";
            this.btnSueldos.Text = "Sueldos y salarios";
            this.btnSueldos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSueldos.UseVisualStyleBackColor = false;
            this.btnSueldos.Click += new System.EventHandler(this.btnSueldos_Click);
            // 
            // btnRetiros
            // 
            this.btnRetiros.FlatAppearance.BorderSize = 0;
            this.btnRetiros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRetiros.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRetiros.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnRetiros.Location = new System.Drawing.Point(0, 160);
            this.btnRetiros.Margin = new System.Windows.Forms.Padding(0);
            this.btnRetiros.Name = "btnRetiros";
            this.btnRetiros.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnRetiros.Size = new System.Drawing.Size(200, 32);
            this.btnRetiros.TabIndex = 5;
            this.btnRetiros.Tag = "MNU_FINA_RETIROS";
            this.btnRetiros.Text = "Retiros";
            this.btnRetiros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRetiros.UseVisualStyleBackColor = false;
            this.btnRetiros.Click += new System.EventHandler(this.btnRetiros_Click);
            // 
            // btnConfigurarRetiros
            // 
            this.btnConfigurarRetiros.FlatAppearance.BorderSize = 0;
            this.btnConfigurarRetiros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigurarRetiros.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnConfigurarRetiros.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnConfigurarRetiros.Location = new System.Drawing.Point(0, 192);
            this.btnConfigurarRetiros.Margin = new System.Windows.Forms.Padding(0);
            this.btnConfigurarRetiros.Name = "btnConfigurarRetiros";
            this.btnConfigurarRetiros.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnConfigurarRetiros.Size = new System.Drawing.Size(200, 32);
            this.btnConfigurarRetiros.TabIndex = 6;
            this.btnConfigurarRetiros.Tag = "MNU_FINA_CONFIGURARRETIROS";
            this.btnConfigurarRetiros.Text = "Configurar retiros";
            this.btnConfigurarRetiros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfigurarRetiros.UseVisualStyleBackColor = false;
            this.btnConfigurarRetiros.Click += new System.EventHandler(this.btnConfigurarRetiros_Click);
            // 
            // btnEnviarParaCobro
            // 
            this.btnEnviarParaCobro.FlatAppearance.BorderSize = 0;
            this.btnEnviarParaCobro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnviarParaCobro.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnEnviarParaCobro.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnEnviarParaCobro.Location = new System.Drawing.Point(0, 224);
            this.btnEnviarParaCobro.Margin = new System.Windows.Forms.Padding(0);
            this.btnEnviarParaCobro.Name = "btnEnviarParaCobro";
            this.btnEnviarParaCobro.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnEnviarParaCobro.Size = new System.Drawing.Size(200, 32);
            this.btnEnviarParaCobro.TabIndex = 7;
            this.btnEnviarParaCobro.Tag = "MNU_FINA_ENVIARPARACOBRO";
            this.btnEnviarParaCobro.Text = "Enviar para cobro";
            this.btnEnviarParaCobro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviarParaCobro.UseVisualStyleBackColor = false;
            this.btnEnviarParaCobro.Click += new System.EventHandler(this.btnEnviarParaCobro_Click);
            // 
            // flpInventario
            // 
            this.flpInventario.AutoSize = true;
            this.flpInventario.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpInventario.Controls.Add(this.btnInventario);
            this.flpInventario.Controls.Add(this.flpSubMenuInventario);
            this.flpInventario.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpInventario.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpInventario.Location = new System.Drawing.Point(0, 200);
            this.flpInventario.Margin = new System.Windows.Forms.Padding(0);
            this.flpInventario.Name = "flpInventario";
            this.flpInventario.Size = new System.Drawing.Size(200, 40);
            this.flpInventario.TabIndex = 5;
            this.flpInventario.WrapContents = false;
            // 
            // btnInventario
            // 
            this.btnInventario.FlatAppearance.BorderSize = 0;
            this.btnInventario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInventario.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnInventario.ForeColor = System.Drawing.Color.White;
            this.btnInventario.Location = new System.Drawing.Point(0, 0);
            this.btnInventario.Margin = new System.Windows.Forms.Padding(0);
            this.btnInventario.Name = "btnInventario";
            this.btnInventario.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnInventario.Size = new System.Drawing.Size(200, 40);
            this.btnInventario.TabIndex = 0;
            this.btnInventario.Tag = "MNU_INVENTARIO";
            this.btnInventario.Text = "Inventario";
            this.btnInventario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInventario.UseVisualStyleBackColor = false;
            this.btnInventario.Click += new System.EventHandler(this.btnInventario_Click);
            // 
            // flpSubMenuInventario
            // 
            this.flpSubMenuInventario.AutoSize = true;
            this.flpSubMenuInventario.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpSubMenuInventario.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(66)))));
            this.flpSubMenuInventario.Controls.Add(this.btnMovimientos);
            this.flpSubMenuInventario.Controls.Add(this.btnRecalculo);
            this.flpSubMenuInventario.Controls.Add(this.btnOrdenCompra);
            this.flpSubMenuInventario.Controls.Add(this.btnOrdenTraspaso);
            this.flpSubMenuInventario.Controls.Add(this.btnCalenadarioCompras);
            this.flpSubMenuInventario.Controls.Add(this.btnCalendarioConteo);
            this.flpSubMenuInventario.Controls.Add(this.btnClasificar);
            this.flpSubMenuInventario.Controls.Add(this.btnFaltantes);
            this.flpSubMenuInventario.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuInventario.Location = new System.Drawing.Point(0, 40);
            this.flpSubMenuInventario.Margin = new System.Windows.Forms.Padding(0);
            this.flpSubMenuInventario.Name = "flpSubMenuInventario";
            this.flpSubMenuInventario.Size = new System.Drawing.Size(200, 256);
            this.flpSubMenuInventario.TabIndex = 1;
            this.flpSubMenuInventario.Visible = false;
            this.flpSubMenuInventario.WrapContents = false;
            // 
            // btnMovimientos
            // 
            this.btnMovimientos.FlatAppearance.BorderSize = 0;
            this.btnMovimientos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMovimientos.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnMovimientos.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnMovimientos.Location = new System.Drawing.Point(0, 0);
            this.btnMovimientos.Margin = new System.Windows.Forms.Padding(0);
            this.btnMovimientos.Name = "btnMovimientos";
            this.btnMovimientos.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnMovimientos.Size = new System.Drawing.Size(200, 32);
            this.btnMovimientos.TabIndex = 0;
            this.btnMovimientos.Tag = "MNU_INVE_MOVIMIENTOS";
            this.btnMovimientos.Text = "Movimientos de almacén";
            this.btnMovimientos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMovimientos.UseVisualStyleBackColor = false;
            this.btnMovimientos.Click += new System.EventHandler(this.btnMovimientos_Click);
            // 
            // btnRecalculo
            // 
            this.btnRecalculo.FlatAppearance.BorderSize = 0;
            this.btnRecalculo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecalculo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRecalculo.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnRecalculo.Location = new System.Drawing.Point(0, 32);
            this.btnRecalculo.Margin = new System.Windows.Forms.Padding(0);
            this.btnRecalculo.Name = "btnRecalculo";
            this.btnRecalculo.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnRecalculo.Size = new System.Drawing.Size(200, 32);
            this.btnRecalculo.TabIndex = 1;
            this.btnRecalculo.Tag = "MNU_INVE_RECALCULO";
            this.btnRecalculo.Text = "Recálculo";
            this.btnRecalculo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRecalculo.UseVisualStyleBackColor = false;
            this.btnRecalculo.Click += new System.EventHandler(this.btnRecalculo_Click);
            // 
            // btnOrdenCompra
            // 
            this.btnOrdenCompra.FlatAppearance.BorderSize = 0;
            this.btnOrdenCompra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrdenCompra.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnOrdenCompra.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnOrdenCompra.Location = new System.Drawing.Point(0, 64);
            this.btnOrdenCompra.Margin = new System.Windows.Forms.Padding(0);
            this.btnOrdenCompra.Name = "btnOrdenCompra";
            this.btnOrdenCompra.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnOrdenCompra.Size = new System.Drawing.Size(200, 32);
            this.btnOrdenCompra.TabIndex = 2;
            this.btnOrdenCompra.Tag = "MNU_INVE_ORDENCOMPRA";
            this.btnOrdenCompra.Text = "Orden de compra";
            this.btnOrdenCompra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrdenCompra.UseVisualStyleBackColor = false;
            this.btnOrdenCompra.Click += new System.EventHandler(this.btnOrdenCompra_Click);
            // 
            // btnOrdenTraspaso
            // 
            this.btnOrdenTraspaso.FlatAppearance.BorderSize = 0;
            this.btnOrdenTraspaso.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrdenTraspaso.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnOrdenTraspaso.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnOrdenTraspaso.Location = new System.Drawing.Point(0, 96);
            this.btnOrdenTraspaso.Margin = new System.Windows.Forms.Padding(0);
            this.btnOrdenTraspaso.Name = "btnOrdenTraspaso";
            this.btnOrdenTraspaso.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnOrdenTraspaso.Size = new System.Drawing.Size(200, 32);
            this.btnOrdenTraspaso.TabIndex = 3;
            this.btnOrdenTraspaso.Tag = "MNU_INVE_ORDENTRASPA";
            this.btnOrdenTraspaso.Text = "Orden de traspaso";
            this.btnOrdenTraspaso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrdenTraspaso.UseVisualStyleBackColor = false;
            this.btnOrdenTraspaso.Click += new System.EventHandler(this.btnOrdenTraspaso_Click);
            // 
            // btnCalenadarioCompras
            // 
            this.btnCalenadarioCompras.FlatAppearance.BorderSize = 0;
            this.btnCalenadarioCompras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCalenadarioCompras.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCalenadarioCompras.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnCalenadarioCompras.Location = new System.Drawing.Point(0, 128);
            this.btnCalenadarioCompras.Margin = new System.Windows.Forms.Padding(0);
            this.btnCalenadarioCompras.Name = "btnCalenadarioCompras";
            this.btnCalenadarioCompras.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnCalenadarioCompras.Size = new System.Drawing.Size(200, 32);
            this.btnCalenadarioCompras.TabIndex = 4;
            this.btnCalenadarioCompras.Tag = "MNU_INVE_CALENADARIOCOMPRAS";
            this.btnCalenadarioCompras.Text = "Calendario de compras";
            this.btnCalenadarioCompras.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCalenadarioCompras.UseVisualStyleBackColor = false;
            this.btnCalenadarioCompras.Click += new System.EventHandler(this.btnCalenadarioCompras_Click);
            // 
            // btnCalendarioConteo
            // 
            this.btnCalendarioConteo.FlatAppearance.BorderSize = 0;
            this.btnCalendarioConteo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCalendarioConteo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCalendarioConteo.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnCalendarioConteo.Location = new System.Drawing.Point(0, 160);
            this.btnCalendarioConteo.Margin = new System.Windows.Forms.Padding(0);
            this.btnCalendarioConteo.Name = "btnCalendarioConteo";
            this.btnCalendarioConteo.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnCalendarioConteo.Size = new System.Drawing.Size(200, 32);
            this.btnCalendarioConteo.TabIndex = 5;
            this.btnCalendarioConteo.Tag = "MNU_INVE_CALENDARIOCONTEO";
            this.btnCalendarioConteo.Text = "Calendario de conteo";
            this.btnCalendarioConteo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCalendarioConteo.UseVisualStyleBackColor = false;
            this.btnCalendarioConteo.Click += new System.EventHandler(this.btnCalendarioConteo_Click);
            // 
            // btnClasificar
            // 
            this.btnClasificar.FlatAppearance.BorderSize = 0;
            this.btnClasificar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClasificar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnClasificar.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnClasificar.Location = new System.Drawing.Point(0, 192);
            this.btnClasificar.Margin = new System.Windows.Forms.Padding(0);
            this.btnClasificar.Name = "btnClasificar";
            this.btnClasificar.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnClasificar.Size = new System.Drawing.Size(200, 32);
            this.btnClasificar.TabIndex = 6;
            this.btnClasificar.Tag = "MNU_INVE_CLASIFICAR";
            this.btnClasificar.Text = "Clasificar";
            this.btnClasificar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClasificar.UseVisualStyleBackColor = false;
            this.btnClasificar.Click += new System.EventHandler(this.btnClasificar_Click);
            // 
            // btnFaltantes
            // 
            this.btnFaltantes.FlatAppearance.BorderSize = 0;
            this.btnFaltantes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFaltantes.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnFaltantes.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnFaltantes.Location = new System.Drawing.Point(0, 224);
            this.btnFaltantes.Margin = new System.Windows.Forms.Padding(0);
            this.btnFaltantes.Name = "btnFaltantes";
            this.btnFaltantes.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnFaltantes.Size = new System.Drawing.Size(200, 32);
            this.btnFaltantes.TabIndex = 7;
            this.btnFaltantes.Tag = "MNU_INVE_FALTANTES";
            this.btnFaltantes.Text = "Faltantes";
            this.btnFaltantes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFaltantes.UseVisualStyleBackColor = false;
            this.btnFaltantes.Click += new System.EventHandler(this.btnFaltantes_Click);
            // 
            // flpReportes
            // 
            this.flpReportes.AutoSize = true;
            this.flpReportes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpReportes.Controls.Add(this.btnReportes);
            this.flpReportes.Controls.Add(this.flpSubMenuReportes);
            this.flpReportes.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpReportes.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpReportes.Location = new System.Drawing.Point(0, 240);
            this.flpReportes.Margin = new System.Windows.Forms.Padding(0);
            this.flpReportes.Name = "flpReportes";
            this.flpReportes.Size = new System.Drawing.Size(200, 40);
            this.flpReportes.TabIndex = 6;
            this.flpReportes.WrapContents = false;
            // 
            // btnReportes
            // 
            this.btnReportes.FlatAppearance.BorderSize = 0;
            this.btnReportes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReportes.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnReportes.ForeColor = System.Drawing.Color.White;
            this.btnReportes.Location = new System.Drawing.Point(0, 0);
            this.btnReportes.Margin = new System.Windows.Forms.Padding(0);
            this.btnReportes.Name = "btnReportes";
            this.btnReportes.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnReportes.Size = new System.Drawing.Size(200, 40);
            this.btnReportes.TabIndex = 0;
            this.btnReportes.Tag = "MNU_REPORTES";
            this.btnReportes.Text = "Reportes";
            this.btnReportes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReportes.UseVisualStyleBackColor = false;
            this.btnReportes.Click += new System.EventHandler(this.btnReportes_Click);
            // 
            // flpSubMenuReportes
            // 
            this.flpSubMenuReportes.AutoSize = true;
            this.flpSubMenuReportes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpSubMenuReportes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(66)))));
            this.flpSubMenuReportes.Controls.Add(this.btnListadoProductos);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteVentas);
            this.flpSubMenuReportes.Controls.Add(this.btnCancelaciones);
            this.flpSubMenuReportes.Controls.Add(this.btnPedidosCliente);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteClienteProducto);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteProductos);
            this.flpSubMenuReportes.Controls.Add(this.btnDeMovimientos);
            this.flpSubMenuReportes.Controls.Add(this.btnOrdenes);
            this.flpSubMenuReportes.Controls.Add(this.btnVarios);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteTraspasos);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteVales);
            this.flpSubMenuReportes.Controls.Add(this.btnPromociones);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteInicidencias);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteCreditos);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteVentaAtipica);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteMaterialDaniado);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteRetiros);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteCobros);
            this.flpSubMenuReportes.Controls.Add(this.btnSaldoFavor);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteAdquisicion);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteUsoInterno);
            this.flpSubMenuReportes.Controls.Add(this.btnReporteFolioRojo);
            this.flpSubMenuReportes.Controls.Add(this.button1);
            this.flpSubMenuReportes.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuReportes.Location = new System.Drawing.Point(0, 40);
            this.flpSubMenuReportes.Margin = new System.Windows.Forms.Padding(0);
            this.flpSubMenuReportes.Name = "flpSubMenuReportes";
            this.flpSubMenuReportes.Size = new System.Drawing.Size(200, 736);
            this.flpSubMenuReportes.TabIndex = 1;
            this.flpSubMenuReportes.Visible = false;
            this.flpSubMenuReportes.WrapContents = false;
            // 
            // btnListadoProductos
            // 
            this.btnListadoProductos.FlatAppearance.BorderSize = 0;
            this.btnListadoProductos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnListadoProductos.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnListadoProductos.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnListadoProductos.Location = new System.Drawing.Point(0, 0);
            this.btnListadoProductos.Margin = new System.Windows.Forms.Padding(0);
            this.btnListadoProductos.Name = "btnListadoProductos";
            this.btnListadoProductos.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnListadoProductos.Size = new System.Drawing.Size(200, 32);
            this.btnListadoProductos.TabIndex = 0;
            this.btnListadoProductos.Tag = "MNU_REPO_LISTADOPRODUCTOS";
            this.btnListadoProductos.Text = "Listado de productos";
            this.btnListadoProductos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnListadoProductos.UseVisualStyleBackColor = false;
            this.btnListadoProductos.Click += new System.EventHandler(this.btnListadoProductos_Click);
            // 
            // btnReporteVentas
            // 
            this.btnReporteVentas.FlatAppearance.BorderSize = 0;
            this.btnReporteVentas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteVentas.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReporteVentas.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnReporteVentas.Location = new System.Drawing.Point(0, 32);
            this.btnReporteVentas.Margin = new System.Windows.Forms.Padding(0);
            this.btnReporteVentas.Name = "btnReporteVentas";
            this.btnReporteVentas.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnReporteVentas.Size = new System.Drawing.Size(200, 32);
            this.btnReporteVentas.TabIndex = 1;
            this.btnReporteVentas.Tag = "MNU_REPO_REPORTEVENTAS";
            this.btnReporteVentas.Text = "Ventas";
            this.btnReporteVentas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteVentas.UseVisualStyleBackColor = false;
            this.btnReporteVentas.Click += new System.EventHandler(this.btnReporteVentas_Click);
            // 
            // btnCancelaciones
            // 
            this.btnCancelaciones.FlatAppearance.BorderSize = 0;
            this.btnCancelaciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelaciones.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCancelaciones.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnCancelaciones.Location = new System.Drawing.Point(0, 64);
            this.btnCancelaciones.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancelaciones.Name = "btnCancelaciones";
            this.btnCancelaciones.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnCancelaciones.Size = new System.Drawing.Size(200, 32);
            this.btnCancelaciones.TabIndex = 2;
            this.btnCancelaciones.Tag = "MNU_REPO_CANCELACIONES";
            this.btnCancelaciones.Text = "Cancelaciones";
            this.btnCancelaciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelaciones.UseVisualStyleBackColor = false;
            this.btnCancelaciones.Click += new System.EventHandler(this.btnCancelaciones_Click);
            // 
            // btnPedidosCliente
            // 
            this.btnPedidosCliente.FlatAppearance.BorderSize = 0;
            this.btnPedidosCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPedidosCliente.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPedidosCliente.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnPedidosCliente.Location = new System.Drawing.Point(0, 96);
            this.btnPedidosCliente.Margin = new System.Windows.Forms.Padding(0);
            this.btnPedidosCliente.Name = "btnPedidosCliente";
            this.btnPedidosCliente.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnPedidosCliente.Size = new System.Drawing.Size(200, 32);
            this.btnPedidosCliente.TabIndex = 3;
            this.btnPedidosCliente.Tag = "MNU_REPO_PEDIDOSCLIENTE";
            this.btnPedidosCliente.Text = "Pedidos por cliente";
            this.btnPedidosCliente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPedidosCliente.UseVisualStyleBackColor = false;
            this.btnPedidosCliente.Click += new System.EventHandler(this.btnPedidosCliente_Click);
            // 
            // btnReporteClienteProducto
            // 
            this.btnReporteClienteProducto.FlatAppearance.BorderSize = 0;
            this.btnReporteClienteProducto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteClienteProducto.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReporteClienteProducto.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnReporteClienteProducto.Location = new System.Drawing.Point(0, 128);
            this.btnReporteClienteProducto.Margin = new System.Windows.Forms.Padding(0);
            this.btnReporteClienteProducto.Name = "btnReporteClienteProducto";
            this.btnReporteClienteProducto.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnReporteClienteProducto.Size = new System.Drawing.Size(200, 32);
            this.btnReporteClienteProducto.TabIndex = 4;
            this.btnReporteClienteProducto.Tag = "MNU_REPO_REPORTECLIENTEPRODUCTO";
            this.btnReporteClienteProducto.Text = "Pedidos por cliente y producto";
            this.btnReporteClienteProducto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteClienteProducto.UseVisualStyleBackColor = false;
            this.btnReporteClienteProducto.Click += new System.EventHandler(this.btnReporteClienteProducto_Click);
            // 
            // btnReporteProductos
            // 
            this.btnReporteProductos.FlatAppearance.BorderSize = 0;
            this.btnReporteProductos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteProductos.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReporteProductos.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnReporteProductos.Location = new System.Drawing.Point(0, 160);
            this.btnReporteProductos.Margin = new System.Windows.Forms.Padding(0);
            this.btnReporteProductos.Name = "btnReporteProductos";
            this.btnReporteProductos.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnReporteProductos.Size = new System.Drawing.Size(200, 32);
            this.btnReporteProductos.TabIndex = 5;
            this.btnReporteProductos.Tag = "MNU_REPO_REPORTEPRODUCTOS";
            this.btnReporteProductos.Text = "Por producto";
            this.btnReporteProductos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteProductos.UseVisualStyleBackColor = false;
            this.btnReporteProductos.Click += new System.EventHandler(this.btnReporteProductos_Click);
            // 
            // btnDeMovimientos
            // 
            this.btnDeMovimientos.FlatAppearance.BorderSize = 0;
            this.btnDeMovimientos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeMovimientos.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnDeMovimientos.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnDeMovimientos.Location = new System.Drawing.Point(0, 192);
            this.btnDeMovimientos.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeMovimientos.Name = "btnDeMovimientos";
            this.btnDeMovimientos.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnDeMovimientos.Size = new System.Drawing.Size(200, 32);
            this.btnDeMovimientos.TabIndex = 6;
            this.btnDeMovimientos.Tag = "MNU_REPO_DEMOVIMIENTOS";
            this.btnDeMovimientos.Text = "De movimientos";
            this.btnDeMovimientos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeMovimientos.UseVisualStyleBackColor = false;
            this.btnDeMovimientos.Click += new System.EventHandler(this.btnDeMovimientos_Click);
            // 
            // btnOrdenes
            // 
            this.btnOrdenes.FlatAppearance.BorderSize = 0;
            this.btnOrdenes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrdenes.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnOrdenes.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnOrdenes.Location = new System.Drawing.Point(0, 224);
            this.btnOrdenes.Margin = new System.Windows.Forms.Padding(0);
            this.btnOrdenes.Name = "btnOrdenes";
            this.btnOrdenes.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnOrdenes.Size = new System.Drawing.Size(200, 32);
            this.btnOrdenes.TabIndex = 7;
            this.btnOrdenes.Tag = "MNU_REPO_ORDENES";
            this.btnOrdenes.Text = "Órdenes";
            this.btnOrdenes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrdenes.UseVisualStyleBackColor = false;
            this.btnOrdenes.Click += new System.EventHandler(this.btnOrdenes_Click);
            // 
            // btnVarios
            // 
            this.btnVarios.FlatAppearance.BorderSize = 0;
            this.btnVarios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVarios.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnVarios.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnVarios.Location = new System.Drawing.Point(0, 256);
            this.btnVarios.Margin = new System.Windows.Forms.Padding(0);
            this.btnVarios.Name = "btnVarios";
            this.btnVarios.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnVarios.Size = new System.Drawing.Size(200, 32);
            this.btnVarios.TabIndex = 8;
            this.btnVarios.Tag = "MNU_REPO_VARIOS";
            this.btnVarios.Text = "Varios";
            this.btnVarios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVarios.UseVisualStyleBackColor = false;
            this.btnVarios.Click += new System.EventHandler(this.btnVarios_Click);
            // 
            // btnReporteTraspasos
            // 
            this.btnReporteTraspasos.FlatAppearance.BorderSize = 0;
            this.btnReporteTraspasos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteTraspasos.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReporteTraspasos.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnReporteTraspasos.Location = new System.Drawing.Point(0, 288);
            this.btnReporteTraspasos.Margin = new System.Windows.Forms.Padding(0);
            this.btnReporteTraspasos.Name = "btnReporteTraspasos";
            this.btnReporteTraspasos.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnReporteTraspasos.Size = new System.Drawing.Size(200, 32);
            this.btnReporteTraspasos.TabIndex = 9;
            this.btnReporteTraspasos.Tag = "MNU_REPO_REPORTETRASPASOS";
            this.btnReporteTraspasos.Text = "Traspasos";
            this.btnReporteTraspasos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteTraspasos.UseVisualStyleBackColor = false;
            this.btnReporteTraspasos.Click += new System.EventHandler(this.btnReporteTraspasos_Click);
            // 
            // btnReporteVales
            // 
            this.btnReporteVales.FlatAppearance.BorderSize = 0;
            this.btnReporteVales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteVales.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReporteVales.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnReporteVales.Location = new System.Drawing.Point(0, 320);
            this.btnReporteVales.Margin = new System.Windows.Forms.Padding(0);
            this.btnReporteVales.Name = "btnReporteVales";
            this.btnReporteVales.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnReporteVales.Size = new System.Drawing.Size(200, 32);
            this.btnReporteVales.TabIndex = 10;
            this.btnReporteVales.Tag = "MNU_REPO_REPORTEVALES";
            this.btnReporteVales.Text = "Vales";
            this.btnReporteVales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteVales.UseVisualStyleBackColor = false;
            this.btnReporteVales.Click += new System.EventHandler(this.btnReporteVales_Click);
            // 
            // btnPromociones
            // 
            this.btnPromociones.FlatAppearance.BorderSize = 0;
            this.btnPromociones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPromociones.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPromociones.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnPromociones.Location = new System.Drawing.Point(0, 352);
            this.btnPromociones.Margin = new System.Windows.Forms.Padding(0);
            this.btnPromociones.Name = "btnPromociones";
            this.btnPromociones.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnPromociones.Size = new System.Drawing.Size(200, 32);
            this.btnPromociones.TabIndex = 11;
            this.btnPromociones.Tag = "MNU_REPO_PROMOCIONES";
            this.btnPromociones.Text = "Promociones";
            this.btnPromociones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPromociones.UseVisualStyleBackColor = false;
            this.btnPromociones.Click += new System.EventHandler(this.btnPromociones_Click);
            // 
            // btnReporteInicidencias
            // 
            this.btnReporteInicidencias.FlatAppearance.BorderSize = 0;
            this.btnReporteInicidencias.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteInicidencias.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReporteInicidencias.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnReporteInicidencias.Location = new System.Drawing.Point(0, 384);
            this.btnReporteInicidencias.Margin = new System.Windows.Forms.Padding(0);
            this.btnReporteInicidencias.Name = "btnReporteInicidencias";
            this.btnReporteInicidencias.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnReporteInicidencias.Size = new System.Drawing.Size(200, 32);
            this.btnReporteInicidencias.TabIndex = 12;
            this.btnReporteInicidencias.Tag = "MNU_REPO_REPORTEINICIDENCIAS";
            this.btnReporteInicidencias.Text = "Incidencias";
            this.btnReporteInicidencias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteInicidencias.UseVisualStyleBackColor = false;
            this.btnReporteInicidencias.Click += new System.EventHandler(this.btnReporteInicidencias_Click);
            // 
            // btnReporteCreditos
            // 
            this.btnReporteCreditos.FlatAppearance.BorderSize = 0;
            this.btnReporteCreditos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteCreditos.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReporteCreditos.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnReporteCreditos.Location = new System.Drawing.Point(0, 416);
            this.btnReporteCreditos.Margin = new System.Windows.Forms.Padding(0);
            this.btnReporteCreditos.Name = "btnReporteCreditos";
            this.btnReporteCreditos.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnReporteCreditos.Size = new System.Drawing.Size(200, 32);
            this.btnReporteCreditos.TabIndex = 13;
            this.btnReporteCreditos.Tag = "MNU_REPO_REPORTECREDITOS";
            this.btnReporteCreditos.Text = "Créditos";
            this.btnReporteCreditos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteCreditos.UseVisualStyleBackColor = false;
            this.btnReporteCreditos.Click += new System.EventHandler(this.btnReporteCreditos_Click);
            // 
            // btnReporteVentaAtipica
            // 
            this.btnReporteVentaAtipica.FlatAppearance.BorderSize = 0;
            this.btnReporteVentaAtipica.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteVentaAtipica.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReporteVentaAtipica.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnReporteVentaAtipica.Location = new System.Drawing.Point(0, 448);
            this.btnReporteVentaAtipica.Margin = new System.Windows.Forms.Padding(0);
            this.btnReporteVentaAtipica.Name = "btnReporteVentaAtipica";
            this.btnReporteVentaAtipica.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnReporteVentaAtipica.Size = new System.Drawing.Size(200, 32);
            this.btnReporteVentaAtipica.TabIndex = 14;
            this.btnReporteVentaAtipica.Tag = "MNU_REPO_REPORTEVENTAATIPICA";
            this.btnReporteVentaAtipica.Text = "Venta atípica";
            this.btnReporteVentaAtipica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteVentaAtipica.UseVisualStyleBackColor = false;
            this.btnReporteVentaAtipica.Click += new System.EventHandler(this.btnReporteVentaAtipica_Click);
            // 
            // btnReporteMaterialDaniado
            // 
            this.btnReporteMaterialDaniado.FlatAppearance.BorderSize = 0;
            this.btnReporteMaterialDaniado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteMaterialDaniado.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReporteMaterialDaniado.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnReporteMaterialDaniado.Location = new System.Drawing.Point(0, 480);
            this.btnReporteMaterialDaniado.Margin = new System.Windows.Forms.Padding(0);
            this.btnReporteMaterialDaniado.Name = "btnReporteMaterialDaniado";
            this.btnReporteMaterialDaniado.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnReporteMaterialDaniado.Size = new System.Drawing.Size(200, 32);
            this.btnReporteMaterialDaniado.TabIndex = 15;
            this.btnReporteMaterialDaniado.Tag = "MNU_REPO_REPORTEMATERIALDANIADO";
            this.btnReporteMaterialDaniado.Text = "Material dañado";
            this.btnReporteMaterialDaniado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteMaterialDaniado.UseVisualStyleBackColor = false;
            this.btnReporteMaterialDaniado.Click += new System.EventHandler(this.btnReporteMaterialDaniado_Click);
            // 
            // btnReporteRetiros
            // 
            this.btnReporteRetiros.FlatAppearance.BorderSize = 0;
            this.btnReporteRetiros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteRetiros.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReporteRetiros.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnReporteRetiros.Location = new System.Drawing.Point(0, 512);
            this.btnReporteRetiros.Margin = new System.Windows.Forms.Padding(0);
            this.btnReporteRetiros.Name = "btnReporteRetiros";
            this.btnReporteRetiros.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnReporteRetiros.Size = new System.Drawing.Size(200, 32);
            this.btnReporteRetiros.TabIndex = 16;
            this.btnReporteRetiros.Tag = "MNU_REPO_REPORTERETIROS";
            this.btnReporteRetiros.Text = "Retiros";
            this.btnReporteRetiros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteRetiros.UseVisualStyleBackColor = false;
            this.btnReporteRetiros.Click += new System.EventHandler(this.btnReporteRetiros_Click);
            // 
            // btnReporteCobros
            // 
            this.btnReporteCobros.FlatAppearance.BorderSize = 0;
            this.btnReporteCobros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteCobros.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReporteCobros.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnReporteCobros.Location = new System.Drawing.Point(0, 544);
            this.btnReporteCobros.Margin = new System.Windows.Forms.Padding(0);
            this.btnReporteCobros.Name = "btnReporteCobros";
            this.btnReporteCobros.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnReporteCobros.Size = new System.Drawing.Size(200, 32);
            this.btnReporteCobros.TabIndex = 17;
            this.btnReporteCobros.Tag = "MNU_REPO_REPORTECOBROS";
            this.btnReporteCobros.Text = "Cobros";
            this.btnReporteCobros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteCobros.UseVisualStyleBackColor = false;
            this.btnReporteCobros.Click += new System.EventHandler(this.btnReporteCobros_Click);
            // 
            // btnSaldoFavor
            // 
            this.btnSaldoFavor.FlatAppearance.BorderSize = 0;
            this.btnSaldoFavor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaldoFavor.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSaldoFavor.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnSaldoFavor.Location = new System.Drawing.Point(0, 576);
            this.btnSaldoFavor.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaldoFavor.Name = "btnSaldoFavor";
            this.btnSaldoFavor.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnSaldoFavor.Size = new System.Drawing.Size(200, 32);
            this.btnSaldoFavor.TabIndex = 18;
            this.btnSaldoFavor.Tag = "MNU_REPO_SALDOFAVOR";
            this.btnSaldoFavor.Text = "Saldo a favor";
            this.btnSaldoFavor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaldoFavor.UseVisualStyleBackColor = false;
            this.btnSaldoFavor.Click += new System.EventHandler(this.btnSaldoFavor_Click);
            // 
            // btnReporteAdquisicion
            // 
            this.btnReporteAdquisicion.FlatAppearance.BorderSize = 0;
            this.btnReporteAdquisicion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteAdquisicion.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReporteAdquisicion.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnReporteAdquisicion.Location = new System.Drawing.Point(0, 608);
            this.btnReporteAdquisicion.Margin = new System.Windows.Forms.Padding(0);
            this.btnReporteAdquisicion.Name = "btnReporteAdquisicion";
            this.btnReporteAdquisicion.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnReporteAdquisicion.Size = new System.Drawing.Size(200, 32);
            this.btnReporteAdquisicion.TabIndex = 19;
            this.btnReporteAdquisicion.Tag = "MNU_REPO_REPORTEADQUISICION";
            this.btnReporteAdquisicion.Text = "Adquisiciones";
            this.btnReporteAdquisicion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteAdquisicion.UseVisualStyleBackColor = false;
            this.btnReporteAdquisicion.Click += new System.EventHandler(this.btnReporteAdquisicion_Click);
            // 
            // btnReporteUsoInterno
            // 
            this.btnReporteUsoInterno.FlatAppearance.BorderSize = 0;
            this.btnReporteUsoInterno.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteUsoInterno.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReporteUsoInterno.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnReporteUsoInterno.Location = new System.Drawing.Point(0, 640);
            this.btnReporteUsoInterno.Margin = new System.Windows.Forms.Padding(0);
            this.btnReporteUsoInterno.Name = "btnReporteUsoInterno";
            this.btnReporteUsoInterno.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnReporteUsoInterno.Size = new System.Drawing.Size(200, 32);
            this.btnReporteUsoInterno.TabIndex = 20;
            this.btnReporteUsoInterno.Tag = "MNU_REPO_REPORTEUSOINTERNO";
            this.btnReporteUsoInterno.Text = "Uso interno";
            this.btnReporteUsoInterno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteUsoInterno.UseVisualStyleBackColor = false;
            this.btnReporteUsoInterno.Click += new System.EventHandler(this.btnReporteUsoInterno_Click);
            // 
            // btnReporteFolioRojo
            // 
            this.btnReporteFolioRojo.FlatAppearance.BorderSize = 0;
            this.btnReporteFolioRojo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteFolioRojo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReporteFolioRojo.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnReporteFolioRojo.Location = new System.Drawing.Point(0, 672);
            this.btnReporteFolioRojo.Margin = new System.Windows.Forms.Padding(0);
            this.btnReporteFolioRojo.Name = "btnReporteFolioRojo";
            this.btnReporteFolioRojo.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnReporteFolioRojo.Size = new System.Drawing.Size(200, 32);
            this.btnReporteFolioRojo.TabIndex = 21;
            this.btnReporteFolioRojo.Tag = "MNU_REPO_REPORTEFOLIOROJO";
            this.btnReporteFolioRojo.Text = "Folio rojo";
            this.btnReporteFolioRojo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteFolioRojo.UseVisualStyleBackColor = false;
            this.btnReporteFolioRojo.Click += new System.EventHandler(this.btnReporteFolioRojo_Click);
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.button1.ForeColor = System.Drawing.Color.Gainsboro;
            this.button1.Location = new System.Drawing.Point(0, 704);
            this.button1.Margin = new System.Windows.Forms.Padding(0);
            this.button1.Name = "button1";
            this.button1.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.button1.Size = new System.Drawing.Size(200, 32);
            this.button1.TabIndex = 22;
            this.button1.Tag = "MNU_REPO_AUDITORIA";
            this.button1.Text = "Auditoría";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // flpFacturas
            // 
            this.flpFacturas.AutoSize = true;
            this.flpFacturas.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpFacturas.Controls.Add(this.btnMenuFacturas);
            this.flpFacturas.Controls.Add(this.flpSubMenuFacturas);
            this.flpFacturas.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpFacturas.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpFacturas.Location = new System.Drawing.Point(0, 280);
            this.flpFacturas.Margin = new System.Windows.Forms.Padding(0);
            this.flpFacturas.Name = "flpFacturas";
            this.flpFacturas.Size = new System.Drawing.Size(200, 40);
            this.flpFacturas.TabIndex = 7;
            this.flpFacturas.WrapContents = false;
            // 
            // btnMenuFacturas
            // 
            this.btnMenuFacturas.FlatAppearance.BorderSize = 0;
            this.btnMenuFacturas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuFacturas.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnMenuFacturas.ForeColor = System.Drawing.Color.White;
            this.btnMenuFacturas.Location = new System.Drawing.Point(0, 0);
            this.btnMenuFacturas.Margin = new System.Windows.Forms.Padding(0);
            this.btnMenuFacturas.Name = "btnMenuFacturas";
            this.btnMenuFacturas.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnMenuFacturas.Size = new System.Drawing.Size(200, 40);
            this.btnMenuFacturas.TabIndex = 0;
            this.btnMenuFacturas.Tag = "MNU_FACTURAS";
            this.btnMenuFacturas.Text = "Facturas";
            this.btnMenuFacturas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuFacturas.UseVisualStyleBackColor = false;
            this.btnMenuFacturas.Click += new System.EventHandler(this.btnMenuFacturas_Click);
            // 
            // flpSubMenuFacturas
            // 
            this.flpSubMenuFacturas.AutoSize = true;
            this.flpSubMenuFacturas.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpSubMenuFacturas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(66)))));
            this.flpSubMenuFacturas.Controls.Add(this.btnFacturas);
            this.flpSubMenuFacturas.Controls.Add(this.btnFacturasConfiguracion);
            this.flpSubMenuFacturas.Controls.Add(this.btnValidarConfiguracionContpaqi);
            this.flpSubMenuFacturas.Controls.Add(this.btnDatosFiscales);
            this.flpSubMenuFacturas.Controls.Add(this.btnAgregarColonia);
            this.flpSubMenuFacturas.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuFacturas.Location = new System.Drawing.Point(0, 40);
            this.flpSubMenuFacturas.Margin = new System.Windows.Forms.Padding(0);
            this.flpSubMenuFacturas.Name = "flpSubMenuFacturas";
            this.flpSubMenuFacturas.Size = new System.Drawing.Size(200, 160);
            this.flpSubMenuFacturas.TabIndex = 1;
            this.flpSubMenuFacturas.Visible = false;
            this.flpSubMenuFacturas.WrapContents = false;
            // 
            // btnFacturas
            // 
            this.btnFacturas.FlatAppearance.BorderSize = 0;
            this.btnFacturas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFacturas.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnFacturas.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnFacturas.Location = new System.Drawing.Point(0, 0);
            this.btnFacturas.Margin = new System.Windows.Forms.Padding(0);
            this.btnFacturas.Name = "btnFacturas";
            this.btnFacturas.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnFacturas.Size = new System.Drawing.Size(200, 32);
            this.btnFacturas.TabIndex = 0;
            this.btnFacturas.Tag = "MNU_FACT_FACTURAS";
            this.btnFacturas.Text = "Facturas";
            this.btnFacturas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFacturas.UseVisualStyleBackColor = false;
            this.btnFacturas.Click += new System.EventHandler(this.btnFacturas_Click);
            // 
            // btnFacturasConfiguracion
            // 
            this.btnFacturasConfiguracion.FlatAppearance.BorderSize = 0;
            this.btnFacturasConfiguracion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFacturasConfiguracion.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnFacturasConfiguracion.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnFacturasConfiguracion.Location = new System.Drawing.Point(0, 32);
            this.btnFacturasConfiguracion.Margin = new System.Windows.Forms.Padding(0);
            this.btnFacturasConfiguracion.Name = "btnFacturasConfiguracion";
            this.btnFacturasConfiguracion.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnFacturasConfiguracion.Size = new System.Drawing.Size(200, 32);
            this.btnFacturasConfiguracion.TabIndex = 1;
            this.btnFacturasConfiguracion.Tag = "MNU_FACT_FACTURASCONFIGURACION";
            this.btnFacturasConfiguracion.Text = "Configuración de facturas";
            this.btnFacturasConfiguracion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFacturasConfiguracion.UseVisualStyleBackColor = false;
            this.btnFacturasConfiguracion.Click += new System.EventHandler(this.btnFacturasConfiguracion_Click);
            // 
            // btnValidarConfiguracionContpaqi
            // 
            this.btnValidarConfiguracionContpaqi.FlatAppearance.BorderSize = 0;
            this.btnValidarConfiguracionContpaqi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnValidarConfiguracionContpaqi.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnValidarConfiguracionContpaqi.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnValidarConfiguracionContpaqi.Location = new System.Drawing.Point(0, 64);
            this.btnValidarConfiguracionContpaqi.Margin = new System.Windows.Forms.Padding(0);
            this.btnValidarConfiguracionContpaqi.Name = "btnValidarConfiguracionContpaqi";
            this.btnValidarConfiguracionContpaqi.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnValidarConfiguracionContpaqi.Size = new System.Drawing.Size(200, 32);
            this.btnValidarConfiguracionContpaqi.TabIndex = 2;
            this.btnValidarConfiguracionContpaqi.Tag = "MNU_FACT_VALIDARCONFIGURACIONCONTPAQI";
            this.btnValidarConfiguracionContpaqi.Text = "Validar configuración";
            this.btnValidarConfiguracionContpaqi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnValidarConfiguracionContpaqi.UseVisualStyleBackColor = false;
            this.btnValidarConfiguracionContpaqi.Click += new System.EventHandler(this.btnValidarConfiguracionContpaqi_Click);
            // 
            // btnDatosFiscales
            // 
            this.btnDatosFiscales.FlatAppearance.BorderSize = 0;
            this.btnDatosFiscales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDatosFiscales.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnDatosFiscales.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnDatosFiscales.Location = new System.Drawing.Point(0, 96);
            this.btnDatosFiscales.Margin = new System.Windows.Forms.Padding(0);
            this.btnDatosFiscales.Name = "btnDatosFiscales";
            this.btnDatosFiscales.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnDatosFiscales.Size = new System.Drawing.Size(200, 32);
            this.btnDatosFiscales.TabIndex = 3;
            this.btnDatosFiscales.Tag = "MNU_FACT_DATOSFISCALES";
            this.btnDatosFiscales.Text = "Datos fiscales";
            this.btnDatosFiscales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDatosFiscales.UseVisualStyleBackColor = false;
            this.btnDatosFiscales.Click += new System.EventHandler(this.btnDatosFiscales_Click);
            // 
            // btnAgregarColonia
            // 
            this.btnAgregarColonia.FlatAppearance.BorderSize = 0;
            this.btnAgregarColonia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAgregarColonia.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAgregarColonia.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnAgregarColonia.Location = new System.Drawing.Point(0, 128);
            this.btnAgregarColonia.Margin = new System.Windows.Forms.Padding(0);
            this.btnAgregarColonia.Name = "btnAgregarColonia";
            this.btnAgregarColonia.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnAgregarColonia.Size = new System.Drawing.Size(200, 32);
            this.btnAgregarColonia.TabIndex = 4;
            this.btnAgregarColonia.Tag = "MNU_FACT_AGREGARCOLONIA";
            this.btnAgregarColonia.Text = "Agregar colonia";
            this.btnAgregarColonia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarColonia.UseVisualStyleBackColor = false;
            this.btnAgregarColonia.Click += new System.EventHandler(this.btnAgregarColonia_Click);
            // 
            // flpAdministracion
            // 
            this.flpAdministracion.AutoSize = true;
            this.flpAdministracion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpAdministracion.Controls.Add(this.btnMenuAdministracion);
            this.flpAdministracion.Controls.Add(this.flpSubMenuAdministracion);
            this.flpAdministracion.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpAdministracion.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpAdministracion.Location = new System.Drawing.Point(0, 320);
            this.flpAdministracion.Margin = new System.Windows.Forms.Padding(0);
            this.flpAdministracion.Name = "flpAdministracion";
            this.flpAdministracion.Size = new System.Drawing.Size(200, 40);
            this.flpAdministracion.TabIndex = 8;
            this.flpAdministracion.WrapContents = false;
            // 
            // btnMenuAdministracion
            // 
            this.btnMenuAdministracion.FlatAppearance.BorderSize = 0;
            this.btnMenuAdministracion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuAdministracion.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnMenuAdministracion.ForeColor = System.Drawing.Color.White;
            this.btnMenuAdministracion.Location = new System.Drawing.Point(0, 0);
            this.btnMenuAdministracion.Margin = new System.Windows.Forms.Padding(0);
            this.btnMenuAdministracion.Name = "btnMenuAdministracion";
            this.btnMenuAdministracion.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnMenuAdministracion.Size = new System.Drawing.Size(200, 40);
            this.btnMenuAdministracion.TabIndex = 0;
            this.btnMenuAdministracion.Tag = "MNU_ADMINISTRACION";
            this.btnMenuAdministracion.Text = "Administración";
            this.btnMenuAdministracion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuAdministracion.UseVisualStyleBackColor = false;
            this.btnMenuAdministracion.Click += new System.EventHandler(this.btnMenuAdministracion_Click);
            // 
            // flpSubMenuAdministracion
            // 
            this.flpSubMenuAdministracion.AutoSize = true;
            this.flpSubMenuAdministracion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpSubMenuAdministracion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(66)))));
            this.flpSubMenuAdministracion.Controls.Add(this.btnAdministracionPersonal);
            this.flpSubMenuAdministracion.Controls.Add(this.btnProgramarFactura);
            this.flpSubMenuAdministracion.Controls.Add(this.btnCambiarFlujo);
            this.flpSubMenuAdministracion.Controls.Add(this.btnDespago);
            this.flpSubMenuAdministracion.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuAdministracion.Location = new System.Drawing.Point(0, 40);
            this.flpSubMenuAdministracion.Margin = new System.Windows.Forms.Padding(0);
            this.flpSubMenuAdministracion.Name = "flpSubMenuAdministracion";
            this.flpSubMenuAdministracion.Size = new System.Drawing.Size(200, 128);
            this.flpSubMenuAdministracion.TabIndex = 1;
            this.flpSubMenuAdministracion.Visible = false;
            this.flpSubMenuAdministracion.WrapContents = false;
            // 
            // btnAdministracionPersonal
            // 
            this.btnAdministracionPersonal.FlatAppearance.BorderSize = 0;
            this.btnAdministracionPersonal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdministracionPersonal.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAdministracionPersonal.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnAdministracionPersonal.Location = new System.Drawing.Point(0, 0);
            this.btnAdministracionPersonal.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdministracionPersonal.Name = "btnAdministracionPersonal";
            this.btnAdministracionPersonal.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnAdministracionPersonal.Size = new System.Drawing.Size(200, 32);
            this.btnAdministracionPersonal.TabIndex = 0;
            this.btnAdministracionPersonal.Tag = "MNU_ADMI_ADMINISTRACIONPERSONAL";
            this.btnAdministracionPersonal.Text = "Adquisiciones de personal";
            this.btnAdministracionPersonal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdministracionPersonal.UseVisualStyleBackColor = false;
            this.btnAdministracionPersonal.Click += new System.EventHandler(this.btnAdministracionPersonal_Click);
            // 
            // btnProgramarFactura
            // 
            this.btnProgramarFactura.FlatAppearance.BorderSize = 0;
            this.btnProgramarFactura.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProgramarFactura.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnProgramarFactura.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnProgramarFactura.Location = new System.Drawing.Point(0, 32);
            this.btnProgramarFactura.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramarFactura.Name = "btnProgramarFactura";
            this.btnProgramarFactura.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnProgramarFactura.Size = new System.Drawing.Size(200, 32);
            this.btnProgramarFactura.TabIndex = 1;
            this.btnProgramarFactura.Tag = "MNU_ADMI_PROGRAMARFACTURA";
            this.btnProgramarFactura.Text = "Programar factura";
            this.btnProgramarFactura.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProgramarFactura.UseVisualStyleBackColor = false;
            this.btnProgramarFactura.Click += new System.EventHandler(this.btnProgramarFactura_Click);
            // 
            // btnCambiarFlujo
            // 
            this.btnCambiarFlujo.FlatAppearance.BorderSize = 0;
            this.btnCambiarFlujo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCambiarFlujo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCambiarFlujo.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnCambiarFlujo.Location = new System.Drawing.Point(0, 64);
            this.btnCambiarFlujo.Margin = new System.Windows.Forms.Padding(0);
            this.btnCambiarFlujo.Name = "btnCambiarFlujo";
            this.btnCambiarFlujo.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnCambiarFlujo.Size = new System.Drawing.Size(200, 32);
            this.btnCambiarFlujo.TabIndex = 2;
            this.btnCambiarFlujo.Tag = "MNU_ADMI_CAMBIARFLUJO";
            this.btnCambiarFlujo.Text = "Regresar flujo";
            this.btnCambiarFlujo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCambiarFlujo.UseVisualStyleBackColor = false;
            this.btnCambiarFlujo.Click += new System.EventHandler(this.btnCambiarFlujo_Click);
            // 
            // btnDespago
            // 
            this.btnDespago.FlatAppearance.BorderSize = 0;
            this.btnDespago.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDespago.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnDespago.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnDespago.Location = new System.Drawing.Point(0, 96);
            this.btnDespago.Margin = new System.Windows.Forms.Padding(0);
            this.btnDespago.Name = "btnDespago";
            this.btnDespago.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnDespago.Size = new System.Drawing.Size(200, 32);
            this.btnDespago.TabIndex = 3;
            this.btnDespago.Tag = "MNU_ADMI_DESPAGO";
            this.btnDespago.Text = "Despago";
            this.btnDespago.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDespago.UseVisualStyleBackColor = false;
            this.btnDespago.Click += new System.EventHandler(this.btnDespago_Click);
            // 
            // flpTaller
            // 
            this.flpTaller.AutoSize = true;
            this.flpTaller.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpTaller.Controls.Add(this.btnMenuTaller);
            this.flpTaller.Controls.Add(this.flpSubMenuTaller);
            this.flpTaller.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTaller.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpTaller.Location = new System.Drawing.Point(0, 360);
            this.flpTaller.Margin = new System.Windows.Forms.Padding(0);
            this.flpTaller.Name = "flpTaller";
            this.flpTaller.Size = new System.Drawing.Size(200, 40);
            this.flpTaller.TabIndex = 9;
            this.flpTaller.WrapContents = false;
            // 
            // btnMenuTaller
            // 
            this.btnMenuTaller.FlatAppearance.BorderSize = 0;
            this.btnMenuTaller.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuTaller.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnMenuTaller.ForeColor = System.Drawing.Color.White;
            this.btnMenuTaller.Location = new System.Drawing.Point(0, 0);
            this.btnMenuTaller.Margin = new System.Windows.Forms.Padding(0);
            this.btnMenuTaller.Name = "btnMenuTaller";
            this.btnMenuTaller.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnMenuTaller.Size = new System.Drawing.Size(200, 40);
            this.btnMenuTaller.TabIndex = 0;
            this.btnMenuTaller.Tag = "MNU_TALLER";
            this.btnMenuTaller.Text = "Taller";
            this.btnMenuTaller.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuTaller.UseVisualStyleBackColor = false;
            this.btnMenuTaller.Click += new System.EventHandler(this.btnMenuTaller_Click);
            // 
            // flpSubMenuTaller
            // 
            this.flpSubMenuTaller.AutoSize = true;
            this.flpSubMenuTaller.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpSubMenuTaller.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(66)))));
            this.flpSubMenuTaller.Controls.Add(this.btnTallerCamiones);
            this.flpSubMenuTaller.Controls.Add(this.btnTallerRefacciones);
            this.flpSubMenuTaller.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuTaller.Location = new System.Drawing.Point(0, 40);
            this.flpSubMenuTaller.Margin = new System.Windows.Forms.Padding(0);
            this.flpSubMenuTaller.Name = "flpSubMenuTaller";
            this.flpSubMenuTaller.Size = new System.Drawing.Size(200, 64);
            this.flpSubMenuTaller.TabIndex = 1;
            this.flpSubMenuTaller.Visible = false;
            this.flpSubMenuTaller.WrapContents = false;
            // 
            // btnTallerCamiones
            // 
            this.btnTallerCamiones.FlatAppearance.BorderSize = 0;
            this.btnTallerCamiones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTallerCamiones.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnTallerCamiones.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnTallerCamiones.Location = new System.Drawing.Point(0, 0);
            this.btnTallerCamiones.Margin = new System.Windows.Forms.Padding(0);
            this.btnTallerCamiones.Name = "btnTallerCamiones";
            this.btnTallerCamiones.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnTallerCamiones.Size = new System.Drawing.Size(200, 32);
            this.btnTallerCamiones.TabIndex = 0;
            this.btnTallerCamiones.Tag = "MNU_TALL_TALLERCAMIONES";
            this.btnTallerCamiones.Text = "Camiones";
            this.btnTallerCamiones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTallerCamiones.UseVisualStyleBackColor = false;
            this.btnTallerCamiones.Click += new System.EventHandler(this.btnTallerCamiones_Click);
            // 
            // btnTallerRefacciones
            // 
            this.btnTallerRefacciones.FlatAppearance.BorderSize = 0;
            this.btnTallerRefacciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTallerRefacciones.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnTallerRefacciones.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnTallerRefacciones.Location = new System.Drawing.Point(0, 32);
            this.btnTallerRefacciones.Margin = new System.Windows.Forms.Padding(0);
            this.btnTallerRefacciones.Name = "btnTallerRefacciones";
            this.btnTallerRefacciones.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnTallerRefacciones.Size = new System.Drawing.Size(200, 32);
            this.btnTallerRefacciones.TabIndex = 1;
            this.btnTallerRefacciones.Tag = "MNU_TALL_TALLERREFACCIONES";
            this.btnTallerRefacciones.Text = "Refacciones";
            this.btnTallerRefacciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTallerRefacciones.UseVisualStyleBackColor = false;
            this.btnTallerRefacciones.Click += new System.EventHandler(this.btnTallerRefacciones_Click);
            // 
            // flpNominas
            // 
            this.flpNominas.AutoSize = true;
            this.flpNominas.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpNominas.Controls.Add(this.btnNominas);
            this.flpNominas.Controls.Add(this.flpSubMenuNominas);
            this.flpNominas.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpNominas.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpNominas.Location = new System.Drawing.Point(0, 400);
            this.flpNominas.Margin = new System.Windows.Forms.Padding(0);
            this.flpNominas.Name = "flpNominas";
            this.flpNominas.Size = new System.Drawing.Size(200, 40);
            this.flpNominas.TabIndex = 10;
            this.flpNominas.WrapContents = false;
            // 
            // btnNominas
            // 
            this.btnNominas.FlatAppearance.BorderSize = 0;
            this.btnNominas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNominas.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnNominas.ForeColor = System.Drawing.Color.White;
            this.btnNominas.Location = new System.Drawing.Point(0, 0);
            this.btnNominas.Margin = new System.Windows.Forms.Padding(0);
            this.btnNominas.Name = "btnNominas";
            this.btnNominas.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnNominas.Size = new System.Drawing.Size(200, 40);
            this.btnNominas.TabIndex = 0;
            this.btnNominas.Tag = "MNU_NOMINAS";
            this.btnNominas.Text = "Nóminas";
            this.btnNominas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNominas.UseVisualStyleBackColor = false;
            this.btnNominas.Click += new System.EventHandler(this.btnNominas_Click);
            // 
            // flpSubMenuNominas
            // 
            this.flpSubMenuNominas.AutoSize = true;
            this.flpSubMenuNominas.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpSubMenuNominas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(66)))));
            this.flpSubMenuNominas.Controls.Add(this.btnRegistroNomina);
            this.flpSubMenuNominas.Controls.Add(this.btnMovimientosNomina);
            this.flpSubMenuNominas.Controls.Add(this.btnNominaPrestamo);
            this.flpSubMenuNominas.Controls.Add(this.btnConsumosEmpleado);
            this.flpSubMenuNominas.Controls.Add(this.btnVacaciones);
            this.flpSubMenuNominas.Controls.Add(this.btnExtras);
            this.flpSubMenuNominas.Controls.Add(this.btnCatalogoUniformes);
            this.flpSubMenuNominas.Controls.Add(this.btnReporteMovimientosNomina);
            this.flpSubMenuNominas.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuNominas.Location = new System.Drawing.Point(0, 40);
            this.flpSubMenuNominas.Margin = new System.Windows.Forms.Padding(0);
            this.flpSubMenuNominas.Name = "flpSubMenuNominas";
            this.flpSubMenuNominas.Size = new System.Drawing.Size(200, 256);
            this.flpSubMenuNominas.TabIndex = 1;
            this.flpSubMenuNominas.Visible = false;
            this.flpSubMenuNominas.WrapContents = false;
            // 
            // btnRegistroNomina
            // 
            this.btnRegistroNomina.FlatAppearance.BorderSize = 0;
            this.btnRegistroNomina.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegistroNomina.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRegistroNomina.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnRegistroNomina.Location = new System.Drawing.Point(0, 0);
            this.btnRegistroNomina.Margin = new System.Windows.Forms.Padding(0);
            this.btnRegistroNomina.Name = "btnRegistroNomina";
            this.btnRegistroNomina.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnRegistroNomina.Size = new System.Drawing.Size(200, 32);
            this.btnRegistroNomina.TabIndex = 0;
            this.btnRegistroNomina.Tag = "MNU_NOMI_REGISTRONOMINA";
            this.btnRegistroNomina.Text = "Registro de nómina";
            this.btnRegistroNomina.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegistroNomina.UseVisualStyleBackColor = false;
            this.btnRegistroNomina.Click += new System.EventHandler(this.btnRegistroNomina_Click);
            // 
            // btnMovimientosNomina
            // 
            this.btnMovimientosNomina.FlatAppearance.BorderSize = 0;
            this.btnMovimientosNomina.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMovimientosNomina.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnMovimientosNomina.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnMovimientosNomina.Location = new System.Drawing.Point(0, 32);
            this.btnMovimientosNomina.Margin = new System.Windows.Forms.Padding(0);
            this.btnMovimientosNomina.Name = "btnMovimientosNomina";
            this.btnMovimientosNomina.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnMovimientosNomina.Size = new System.Drawing.Size(200, 32);
            this.btnMovimientosNomina.TabIndex = 1;
            this.btnMovimientosNomina.Tag = "MNU_NOMI_MOVIMIENTOSNOMINA";
            this.btnMovimientosNomina.Text = "Movimientos de nómina";
            this.btnMovimientosNomina.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMovimientosNomina.UseVisualStyleBackColor = false;
            this.btnMovimientosNomina.Click += new System.EventHandler(this.btnPrestamo_Click);
            // 
            // btnNominaPrestamo
            // 
            this.btnNominaPrestamo.FlatAppearance.BorderSize = 0;
            this.btnNominaPrestamo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNominaPrestamo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnNominaPrestamo.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnNominaPrestamo.Location = new System.Drawing.Point(0, 64);
            this.btnNominaPrestamo.Margin = new System.Windows.Forms.Padding(0);
            this.btnNominaPrestamo.Name = "btnNominaPrestamo";
            this.btnNominaPrestamo.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnNominaPrestamo.Size = new System.Drawing.Size(200, 32);
            this.btnNominaPrestamo.TabIndex = 2;
            this.btnNominaPrestamo.Tag = "MNU_NOMI_NOMINAPRESTAMO";
            this.btnNominaPrestamo.Text = "Préstamos";
            this.btnNominaPrestamo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNominaPrestamo.UseVisualStyleBackColor = false;
            this.btnNominaPrestamo.Click += new System.EventHandler(this.btnNominaPrestamo_Click);
            // 
            // btnConsumosEmpleado
            // 
            this.btnConsumosEmpleado.FlatAppearance.BorderSize = 0;
            this.btnConsumosEmpleado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConsumosEmpleado.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnConsumosEmpleado.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnConsumosEmpleado.Location = new System.Drawing.Point(0, 96);
            this.btnConsumosEmpleado.Margin = new System.Windows.Forms.Padding(0);
            this.btnConsumosEmpleado.Name = "btnConsumosEmpleado";
            this.btnConsumosEmpleado.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnConsumosEmpleado.Size = new System.Drawing.Size(200, 32);
            this.btnConsumosEmpleado.TabIndex = 3;
            this.btnConsumosEmpleado.Tag = "MNU_NOMI_CONSUMOSEMPLEADO";
            this.btnConsumosEmpleado.Text = "Consumos de empleado";
            this.btnConsumosEmpleado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsumosEmpleado.UseVisualStyleBackColor = false;
            this.btnConsumosEmpleado.Click += new System.EventHandler(this.btnMovimientosEmpleado_Click);
            // 
            // btnVacaciones
            // 
            this.btnVacaciones.FlatAppearance.BorderSize = 0;
            this.btnVacaciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVacaciones.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnVacaciones.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnVacaciones.Location = new System.Drawing.Point(0, 128);
            this.btnVacaciones.Margin = new System.Windows.Forms.Padding(0);
            this.btnVacaciones.Name = "btnVacaciones";
            this.btnVacaciones.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnVacaciones.Size = new System.Drawing.Size(200, 32);
            this.btnVacaciones.TabIndex = 4;
            this.btnVacaciones.Tag = "MNU_NOMI_VACACIONES";
            this.btnVacaciones.Text = "Vacaciones e incapacidades";
            this.btnVacaciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVacaciones.UseVisualStyleBackColor = false;
            this.btnVacaciones.Click += new System.EventHandler(this.btnVacaciones_Click);
            // 
            // btnExtras
            // 
            this.btnExtras.FlatAppearance.BorderSize = 0;
            this.btnExtras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExtras.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnExtras.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnExtras.Location = new System.Drawing.Point(0, 160);
            this.btnExtras.Margin = new System.Windows.Forms.Padding(0);
            this.btnExtras.Name = "btnExtras";
            this.btnExtras.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnExtras.Size = new System.Drawing.Size(200, 32);
            this.btnExtras.TabIndex = 5;
            this.btnExtras.Tag = "MNU_NOMI_EXTRAS";
            this.btnExtras.Text = "Días extra";
            this.btnExtras.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExtras.UseVisualStyleBackColor = false;
            this.btnExtras.Click += new System.EventHandler(this.btnExtras_Click);
            // 
            // btnCatalogoUniformes
            // 
            this.btnCatalogoUniformes.FlatAppearance.BorderSize = 0;
            this.btnCatalogoUniformes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCatalogoUniformes.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCatalogoUniformes.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnCatalogoUniformes.Location = new System.Drawing.Point(0, 192);
            this.btnCatalogoUniformes.Margin = new System.Windows.Forms.Padding(0);
            this.btnCatalogoUniformes.Name = "btnCatalogoUniformes";
            this.btnCatalogoUniformes.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnCatalogoUniformes.Size = new System.Drawing.Size(200, 32);
            this.btnCatalogoUniformes.TabIndex = 6;
            this.btnCatalogoUniformes.Tag = "MNU_NOMI_CATALOGOUNIFORMES";
            this.btnCatalogoUniformes.Text = "Uniformes";
            this.btnCatalogoUniformes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCatalogoUniformes.UseVisualStyleBackColor = false;
            this.btnCatalogoUniformes.Click += new System.EventHandler(this.btnCatalogoUniformes_Click);
            // 
            // btnReporteMovimientosNomina
            // 
            this.btnReporteMovimientosNomina.FlatAppearance.BorderSize = 0;
            this.btnReporteMovimientosNomina.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReporteMovimientosNomina.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReporteMovimientosNomina.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnReporteMovimientosNomina.Location = new System.Drawing.Point(0, 224);
            this.btnReporteMovimientosNomina.Margin = new System.Windows.Forms.Padding(0);
            this.btnReporteMovimientosNomina.Name = "btnReporteMovimientosNomina";
            this.btnReporteMovimientosNomina.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnReporteMovimientosNomina.Size = new System.Drawing.Size(200, 32);
            this.btnReporteMovimientosNomina.TabIndex = 7;
            this.btnReporteMovimientosNomina.Tag = "MNU_NOMI_REPORTEMOVIMIENTOSNOMINA";
            this.btnReporteMovimientosNomina.Text = "Reporte de movimientos";
            this.btnReporteMovimientosNomina.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporteMovimientosNomina.UseVisualStyleBackColor = false;
            this.btnReporteMovimientosNomina.Click += new System.EventHandler(this.btnReporteMovimientosNomina_Click);
            // 
            // flpAndamios
            // 
            this.flpAndamios.AutoSize = true;
            this.flpAndamios.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpAndamios.Controls.Add(this.btnMenuAndamios);
            this.flpAndamios.Controls.Add(this.flpSubMenuAndamio);
            this.flpAndamios.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpAndamios.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpAndamios.Location = new System.Drawing.Point(0, 440);
            this.flpAndamios.Margin = new System.Windows.Forms.Padding(0);
            this.flpAndamios.Name = "flpAndamios";
            this.flpAndamios.Size = new System.Drawing.Size(200, 40);
            this.flpAndamios.TabIndex = 11;
            this.flpAndamios.WrapContents = false;
            // 
            // btnMenuAndamios
            // 
            this.btnMenuAndamios.FlatAppearance.BorderSize = 0;
            this.btnMenuAndamios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuAndamios.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnMenuAndamios.ForeColor = System.Drawing.Color.White;
            this.btnMenuAndamios.Location = new System.Drawing.Point(0, 0);
            this.btnMenuAndamios.Margin = new System.Windows.Forms.Padding(0);
            this.btnMenuAndamios.Name = "btnMenuAndamios";
            this.btnMenuAndamios.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnMenuAndamios.Size = new System.Drawing.Size(200, 40);
            this.btnMenuAndamios.TabIndex = 0;
            this.btnMenuAndamios.Tag = "MNU_ANDAMIOS";
            this.btnMenuAndamios.Text = "Andamios";
            this.btnMenuAndamios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuAndamios.UseVisualStyleBackColor = false;
            this.btnMenuAndamios.Click += new System.EventHandler(this.btnMenuAndamios_Click);
            // 
            // flpSubMenuAndamio
            // 
            this.flpSubMenuAndamio.AutoSize = true;
            this.flpSubMenuAndamio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpSubMenuAndamio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(66)))));
            this.flpSubMenuAndamio.Controls.Add(this.btnRentaAndamios);
            this.flpSubMenuAndamio.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuAndamio.Location = new System.Drawing.Point(0, 40);
            this.flpSubMenuAndamio.Margin = new System.Windows.Forms.Padding(0);
            this.flpSubMenuAndamio.Name = "flpSubMenuAndamio";
            this.flpSubMenuAndamio.Size = new System.Drawing.Size(200, 32);
            this.flpSubMenuAndamio.TabIndex = 1;
            this.flpSubMenuAndamio.Visible = false;
            this.flpSubMenuAndamio.WrapContents = false;
            // 
            // btnRentaAndamios
            // 
            this.btnRentaAndamios.FlatAppearance.BorderSize = 0;
            this.btnRentaAndamios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRentaAndamios.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRentaAndamios.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnRentaAndamios.Location = new System.Drawing.Point(0, 0);
            this.btnRentaAndamios.Margin = new System.Windows.Forms.Padding(0);
            this.btnRentaAndamios.Name = "btnRentaAndamios";
            this.btnRentaAndamios.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnRentaAndamios.Size = new System.Drawing.Size(200, 32);
            this.btnRentaAndamios.TabIndex = 0;
            this.btnRentaAndamios.Tag = "MNU_ANDA_RENTAANDAMIOS";
            this.btnRentaAndamios.Text = "Renta de andamios";
            this.btnRentaAndamios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRentaAndamios.UseVisualStyleBackColor = false;
            this.btnRentaAndamios.Click += new System.EventHandler(this.btnRentaAndamios_Click);
            // 
            // flpAyuda
            // 
            this.flpAyuda.AutoSize = true;
            this.flpAyuda.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpAyuda.Controls.Add(this.btnAyuda);
            this.flpAyuda.Controls.Add(this.flpSubMenuAyuda);
            this.flpAyuda.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpAyuda.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpAyuda.Location = new System.Drawing.Point(0, 480);
            this.flpAyuda.Margin = new System.Windows.Forms.Padding(0);
            this.flpAyuda.Name = "flpAyuda";
            this.flpAyuda.Size = new System.Drawing.Size(200, 40);
            this.flpAyuda.TabIndex = 12;
            this.flpAyuda.WrapContents = false;
            // 
            // btnAyuda
            // 
            this.btnAyuda.FlatAppearance.BorderSize = 0;
            this.btnAyuda.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAyuda.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnAyuda.ForeColor = System.Drawing.Color.White;
            this.btnAyuda.Location = new System.Drawing.Point(0, 0);
            this.btnAyuda.Margin = new System.Windows.Forms.Padding(0);
            this.btnAyuda.Name = "btnAyuda";
            this.btnAyuda.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnAyuda.Size = new System.Drawing.Size(200, 40);
            this.btnAyuda.TabIndex = 0;
            this.btnAyuda.Tag = "MNU_AYUDA";
            this.btnAyuda.Text = "Ayuda";
            this.btnAyuda.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAyuda.UseVisualStyleBackColor = false;
            this.btnAyuda.Click += new System.EventHandler(this.btnAyuda_Click);
            // 
            // flpSubMenuAyuda
            // 
            this.flpSubMenuAyuda.AutoSize = true;
            this.flpSubMenuAyuda.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpSubMenuAyuda.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(66)))));
            this.flpSubMenuAyuda.Controls.Add(this.btnManualUsuario);
            this.flpSubMenuAyuda.Controls.Add(this.btnAcercaDe);
            this.flpSubMenuAyuda.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSubMenuAyuda.Location = new System.Drawing.Point(0, 40);
            this.flpSubMenuAyuda.Margin = new System.Windows.Forms.Padding(0);
            this.flpSubMenuAyuda.Name = "flpSubMenuAyuda";
            this.flpSubMenuAyuda.Size = new System.Drawing.Size(200, 64);
            this.flpSubMenuAyuda.TabIndex = 1;
            this.flpSubMenuAyuda.Visible = false;
            this.flpSubMenuAyuda.WrapContents = false;
            // 
            // btnManualUsuario
            // 
            this.btnManualUsuario.FlatAppearance.BorderSize = 0;
            this.btnManualUsuario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManualUsuario.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnManualUsuario.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnManualUsuario.Location = new System.Drawing.Point(0, 0);
            this.btnManualUsuario.Margin = new System.Windows.Forms.Padding(0);
            this.btnManualUsuario.Name = "btnManualUsuario";
            this.btnManualUsuario.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnManualUsuario.Size = new System.Drawing.Size(200, 32);
            this.btnManualUsuario.TabIndex = 0;
            this.btnManualUsuario.Tag = "MNU_AYUD_MANUALUSUARIO";
            this.btnManualUsuario.Text = "Manual de usuario";
            this.btnManualUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnManualUsuario.UseVisualStyleBackColor = false;
            this.btnManualUsuario.Click += new System.EventHandler(this.btnManualUsuario_Click);
            // 
            // btnAcercaDe
            // 
            this.btnAcercaDe.FlatAppearance.BorderSize = 0;
            this.btnAcercaDe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAcercaDe.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAcercaDe.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnAcercaDe.Location = new System.Drawing.Point(0, 32);
            this.btnAcercaDe.Margin = new System.Windows.Forms.Padding(0);
            this.btnAcercaDe.Name = "btnAcercaDe";
            this.btnAcercaDe.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.btnAcercaDe.Size = new System.Drawing.Size(200, 32);
            this.btnAcercaDe.TabIndex = 1;
            this.btnAcercaDe.Tag = "MNU_AYUD_ACERCADE";
            this.btnAcercaDe.Text = "Acerca de";
            this.btnAcercaDe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAcercaDe.UseVisualStyleBackColor = false;
            this.btnAcercaDe.Click += new System.EventHandler(this.btnAcercaDe_Click);
            // 
            // panelInferior
            // 
            this.panelInferior.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.panelInferior.Controls.Add(this.panelFechaHora);
            this.panelInferior.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelInferior.Location = new System.Drawing.Point(0, 730);
            this.panelInferior.Name = "panelInferior";
            this.panelInferior.Size = new System.Drawing.Size(1280, 30);
            this.panelInferior.TabIndex = 2;
            // 
            // panelFechaHora
            // 
            this.panelFechaHora.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelFechaHora.Location = new System.Drawing.Point(940, 0);
            this.panelFechaHora.Name = "panelFechaHora";
            this.panelFechaHora.Size = new System.Drawing.Size(340, 30);
            this.panelFechaHora.TabIndex = 0;
            // 
            // panelContenedor
            // 
            this.panelContenedor.BackColor = System.Drawing.Color.White;
            this.panelContenedor.Controls.Add(this.panelFormularios);
            this.panelContenedor.Controls.Add(this.panelEnvios);
            this.panelContenedor.Controls.Add(this.panelAccesoDirecto);
            this.panelContenedor.Controls.Add(this.panelBusqueda);
            this.panelContenedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContenedor.Location = new System.Drawing.Point(200, 0);
            this.panelContenedor.Name = "panelContenedor";
            this.panelContenedor.Size = new System.Drawing.Size(1080, 730);
            this.panelContenedor.TabIndex = 1;
            // 
            // panelFormularios
            // 
            this.panelFormularios.Controls.Add(this.tabPrincipal);
            this.panelFormularios.Controls.Add(this.logoPrincipal);
            this.panelFormularios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFormularios.Location = new System.Drawing.Point(0, 94);
            this.panelFormularios.Name = "panelFormularios";
            this.panelFormularios.Size = new System.Drawing.Size(1040, 636);
            this.panelFormularios.TabIndex = 3;
            // 
            // tabPrincipal
            // 
            this.tabPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPrincipal.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.tabPrincipal.Location = new System.Drawing.Point(0, 0);
            this.tabPrincipal.Name = "tabPrincipal";
            this.tabPrincipal.SelectedIndex = 0;
            this.tabPrincipal.Size = new System.Drawing.Size(1040, 636);
            this.tabPrincipal.TabIndex = 0;
            this.tabPrincipal.Visible = false;
            this.tabPrincipal.SelectedIndexChanged += new System.EventHandler(this.tabPrincipal_SelectedIndexChanged);
            // 
            // logoPrincipal
            // 
            this.logoPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logoPrincipal.Image = global::Presentation.Properties.Resources.logoGarsalix2;
            this.logoPrincipal.Location = new System.Drawing.Point(0, 0);
            this.logoPrincipal.Name = "logoPrincipal";
            this.logoPrincipal.Size = new System.Drawing.Size(1040, 636);
            this.logoPrincipal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPrincipal.TabIndex = 1;
            this.logoPrincipal.TabStop = false;
            // 
            // panelEnvios
            // 
            this.panelEnvios.Controls.Add(this.contenedorFrmEnvios);
            this.panelEnvios.Controls.Add(this.iconSidebarPedidos);
            this.panelEnvios.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEnvios.Location = new System.Drawing.Point(1040, 94);
            this.panelEnvios.Name = "panelEnvios";
            this.panelEnvios.Size = new System.Drawing.Size(40, 636);
            this.panelEnvios.TabIndex = 2;
            this.panelEnvios.Resize += new System.EventHandler(this.panelPedidos_Resize);
            // 
            // contenedorFrmEnvios
            // 
            this.contenedorFrmEnvios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contenedorFrmEnvios.Location = new System.Drawing.Point(0, 40);
            this.contenedorFrmEnvios.Name = "contenedorFrmEnvios";
            this.contenedorFrmEnvios.Size = new System.Drawing.Size(40, 596);
            this.contenedorFrmEnvios.TabIndex = 1;
            this.contenedorFrmEnvios.Visible = false;
            // 
            // iconSidebarPedidos
            // 
            this.iconSidebarPedidos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48)))));
            this.iconSidebarPedidos.Dock = System.Windows.Forms.DockStyle.Top;
            this.iconSidebarPedidos.Enabled = false;
            this.iconSidebarPedidos.FlatAppearance.BorderSize = 0;
            this.iconSidebarPedidos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconSidebarPedidos.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.iconSidebarPedidos.ForeColor = System.Drawing.Color.White;
            this.iconSidebarPedidos.IconChar = FontAwesome.Sharp.IconChar.AngleDoubleLeft;
            this.iconSidebarPedidos.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.iconSidebarPedidos.Location = new System.Drawing.Point(0, 0);
            this.iconSidebarPedidos.Name = "iconSidebarPedidos";
            this.iconSidebarPedidos.Size = new System.Drawing.Size(40, 40);
            this.iconSidebarPedidos.TabIndex = 0;
            this.iconSidebarPedidos.UseVisualStyleBackColor = false;
            this.iconSidebarPedidos.Click += new System.EventHandler(this.iconSidebarPedidos_Click);
            // 
            // panelAccesoDirecto
            // 
            this.panelAccesoDirecto.Controls.Add(this.panelLabelAcceso);
            this.panelAccesoDirecto.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAccesoDirecto.Location = new System.Drawing.Point(0, 64);
            this.panelAccesoDirecto.Name = "panelAccesoDirecto";
            this.panelAccesoDirecto.Size = new System.Drawing.Size(1080, 30);
            this.panelAccesoDirecto.TabIndex = 1;
            // 
            // panelLabelAcceso
            // 
            this.panelLabelAcceso.Controls.Add(this.lblEmpleados);
            this.panelLabelAcceso.Controls.Add(this.lblPedidos);
            this.panelLabelAcceso.Controls.Add(this.lblPresupuestos);
            this.panelLabelAcceso.Controls.Add(this.lblColonias);
            this.panelLabelAcceso.Controls.Add(this.lblCamiones);
            this.panelLabelAcceso.Controls.Add(this.lblTraspaso);
            this.panelLabelAcceso.Controls.Add(this.lblClientes);
            this.panelLabelAcceso.Controls.Add(this.lblOrdenCompra);
            this.panelLabelAcceso.Controls.Add(this.lblProductos);
            this.panelLabelAcceso.Controls.Add(this.lblOrdenTraspaso);
            this.panelLabelAcceso.Controls.Add(this.lblDevoluciones);
            this.panelLabelAcceso.Controls.Add(this.lblProveedores);
            this.panelLabelAcceso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLabelAcceso.Location = new System.Drawing.Point(0, 0);
            this.panelLabelAcceso.Name = "panelLabelAcceso";
            this.panelLabelAcceso.Size = new System.Drawing.Size(1080, 30);
            this.panelLabelAcceso.TabIndex = 0;
            this.panelLabelAcceso.Visible = false;
            this.panelLabelAcceso.WrapContents = false;
            // 
            // lblEmpleados
            // 
            this.lblEmpleados.AutoSize = true;
            this.lblEmpleados.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEmpleados.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.lblEmpleados.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.lblEmpleados.Location = new System.Drawing.Point(5, 7);
            this.lblEmpleados.Margin = new System.Windows.Forms.Padding(5, 7, 5, 0);
            this.lblEmpleados.Name = "lblEmpleados";
            this.lblEmpleados.Size = new System.Drawing.Size(80, 15);
            this.lblEmpleados.TabIndex = 0;
            this.lblEmpleados.Text = "F1 Empleados";
            this.lblEmpleados.Visible = false;
            this.lblEmpleados.Click += new System.EventHandler(this.lblEmpleados_Click);
            // 
            // lblPedidos
            // 
            this.lblPedidos.AutoSize = true;
            this.lblPedidos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPedidos.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.lblPedidos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.lblPedidos.Location = new System.Drawing.Point(95, 7);
            this.lblPedidos.Margin = new System.Windows.Forms.Padding(5, 7, 5, 0);
            this.lblPedidos.Name = "lblPedidos";
            this.lblPedidos.Size = new System.Drawing.Size(80, 15);
            this.lblPedidos.TabIndex = 1;
            this.lblPedidos.Text = "F2 Pedidos";
            this.lblPedidos.Visible = false;
            this.lblPedidos.Click += new System.EventHandler(this.lblPedidos_Click);
            // 
            // lblPresupuestos
            // 
            this.lblPresupuestos.AutoSize = true;
            this.lblPresupuestos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPresupuestos.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.lblPresupuestos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.lblPresupuestos.Location = new System.Drawing.Point(185, 7);
            this.lblPresupuestos.Margin = new System.Windows.Forms.Padding(5, 7, 5, 0);
            this.lblPresupuestos.Name = "lblPresupuestos";
            this.lblPresupuestos.Size = new System.Drawing.Size(80, 15);
            this.lblPresupuestos.TabIndex = 2;
            this.lblPresupuestos.Text = "F3 Presupuestos";
            this.lblPresupuestos.Visible = false;
            this.lblPresupuestos.Click += new System.EventHandler(this.lblPresupuestos_Click);
            // 
            // lblColonias
            // 
            this.lblColonias.AutoSize = true;
            this.lblColonias.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColonias.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.lblColonias.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.lblColonias.Location = new System.Drawing.Point(275, 7);
            this.lblColonias.Margin = new System.Windows.Forms.Padding(5, 7, 5, 0);
            this.lblColonias.Name = "lblColonias";
            this.lblColonias.Size = new System.Drawing.Size(80, 15);
            this.lblColonias.TabIndex = 3;
            this.lblColonias.Text = "F4 Colonias";
            this.lblColonias.Visible = false;
            this.lblColonias.Click += new System.EventHandler(this.lblColonias_Click);
            // 
            // lblCamiones
            // 
            this.lblCamiones.AutoSize = true;
            this.lblCamiones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCamiones.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.lblCamiones.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.lblCamiones.Location = new System.Drawing.Point(365, 7);
            this.lblCamiones.Margin = new System.Windows.Forms.Padding(5, 7, 5, 0);
            this.lblCamiones.Name = "lblCamiones";
            this.lblCamiones.Size = new System.Drawing.Size(80, 15);
            this.lblCamiones.TabIndex = 4;
            this.lblCamiones.Text = "F5 Camiones";
            this.lblCamiones.Visible = false;
            this.lblCamiones.Click += new System.EventHandler(this.lblCamiones_Click);
            // 
            // lblTraspaso
            // 
            this.lblTraspaso.AutoSize = true;
            this.lblTraspaso.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTraspaso.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.lblTraspaso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.lblTraspaso.Location = new System.Drawing.Point(455, 7);
            this.lblTraspaso.Margin = new System.Windows.Forms.Padding(5, 7, 5, 0);
            this.lblTraspaso.Name = "lblTraspaso";
            this.lblTraspaso.Size = new System.Drawing.Size(80, 15);
            this.lblTraspaso.TabIndex = 5;
            this.lblTraspaso.Text = "F6 Traspasos";
            this.lblTraspaso.Visible = false;
            this.lblTraspaso.Click += new System.EventHandler(this.lblTraspaso_Click);
            // 
            // lblClientes
            // 
            this.lblClientes.AutoSize = true;
            this.lblClientes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClientes.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.lblClientes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.lblClientes.Location = new System.Drawing.Point(545, 7);
            this.lblClientes.Margin = new System.Windows.Forms.Padding(5, 7, 5, 0);
            this.lblClientes.Name = "lblClientes";
            this.lblClientes.Size = new System.Drawing.Size(80, 15);
            this.lblClientes.TabIndex = 6;
            this.lblClientes.Text = "F7 Clientes";
            this.lblClientes.Visible = false;
            this.lblClientes.Click += new System.EventHandler(this.lblClientes_Click);
            // 
            // lblOrdenCompra
            // 
            this.lblOrdenCompra.AutoSize = true;
            this.lblOrdenCompra.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOrdenCompra.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.lblOrdenCompra.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.lblOrdenCompra.Location = new System.Drawing.Point(635, 7);
            this.lblOrdenCompra.Margin = new System.Windows.Forms.Padding(5, 7, 5, 0);
            this.lblOrdenCompra.Name = "lblOrdenCompra";
            this.lblOrdenCompra.Size = new System.Drawing.Size(80, 15);
            this.lblOrdenCompra.TabIndex = 7;
            this.lblOrdenCompra.Text = "F8 Orden de compra";
            this.lblOrdenCompra.Visible = false;
            this.lblOrdenCompra.Click += new System.EventHandler(this.lblOrdenCompra_Click);
            // 
            // lblProductos
            // 
            this.lblProductos.AutoSize = true;
            this.lblProductos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProductos.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.lblProductos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.lblProductos.Location = new System.Drawing.Point(725, 7);
            this.lblProductos.Margin = new System.Windows.Forms.Padding(5, 7, 5, 0);
            this.lblProductos.Name = "lblProductos";
            this.lblProductos.Size = new System.Drawing.Size(80, 15);
            this.lblProductos.TabIndex = 8;
            this.lblProductos.Text = "F9 Productos";
            this.lblProductos.Visible = false;
            this.lblProductos.Click += new System.EventHandler(this.lblProductos_Click);
            // 
            // lblOrdenTraspaso
            // 
            this.lblOrdenTraspaso.AutoSize = true;
            this.lblOrdenTraspaso.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOrdenTraspaso.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.lblOrdenTraspaso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.lblOrdenTraspaso.Location = new System.Drawing.Point(815, 7);
            this.lblOrdenTraspaso.Margin = new System.Windows.Forms.Padding(5, 7, 5, 0);
            this.lblOrdenTraspaso.Name = "lblOrdenTraspaso";
            this.lblOrdenTraspaso.Size = new System.Drawing.Size(80, 15);
            this.lblOrdenTraspaso.TabIndex = 9;
            this.lblOrdenTraspaso.Text = "F10 Orden de traspaso";
            this.lblOrdenTraspaso.Visible = false;
            this.lblOrdenTraspaso.Click += new System.EventHandler(this.lblOrdenTraspaso_Click);
            // 
            // lblDevoluciones
            // 
            this.lblDevoluciones.AutoSize = true;
            this.lblDevoluciones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDevoluciones.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.lblDevoluciones.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.lblDevoluciones.Location = new System.Drawing.Point(905, 7);
            this.lblDevoluciones.Margin = new System.Windows.Forms.Padding(5, 7, 5, 0);
            this.lblDevoluciones.Name = "lblDevoluciones";
            this.lblDevoluciones.Size = new System.Drawing.Size(80, 15);
            this.lblDevoluciones.TabIndex = 10;
            this.lblDevoluciones.Text = "F11 Devoluciones";
            this.lblDevoluciones.Visible = false;
            this.lblDevoluciones.Click += new System.EventHandler(this.lblDevoluciones_Click);
            // 
            // lblProveedores
            // 
            this.lblProveedores.AutoSize = true;
            this.lblProveedores.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProveedores.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.lblProveedores.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.lblProveedores.Location = new System.Drawing.Point(995, 7);
            this.lblProveedores.Margin = new System.Windows.Forms.Padding(5, 7, 5, 0);
            this.lblProveedores.Name = "lblProveedores";
            this.lblProveedores.Size = new System.Drawing.Size(80, 15);
            this.lblProveedores.TabIndex = 11;
            this.lblProveedores.Text = "F12 Proveedores";
            this.lblProveedores.Visible = false;
            this.lblProveedores.Click += new System.EventHandler(this.lblProveedores_Click);
            // 
            // panelBusqueda
            // 
            this.panelBusqueda.BackColor = System.Drawing.Color.White;
            this.panelBusqueda.Controls.Add(this.btnCerrarSesion);
            this.panelBusqueda.Controls.Add(this.btnIniciarSesion);
            this.panelBusqueda.Controls.Add(this.btnMisPendientes);
            this.panelBusqueda.Controls.Add(this.pbWarning);
            this.panelBusqueda.Controls.Add(this.lblMensaje);
            this.panelBusqueda.Controls.Add(this.txtCodigo);
            this.panelBusqueda.Controls.Add(this.imgLogoPrincipal);
            this.panelBusqueda.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBusqueda.Location = new System.Drawing.Point(0, 0);
            this.panelBusqueda.Name = "panelBusqueda";
            this.panelBusqueda.Size = new System.Drawing.Size(1080, 64);
            this.panelBusqueda.TabIndex = 0;
            this.panelBusqueda.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBusqueda_Paint);
            // 
            // btnCerrarSesion
            // 
            this.btnCerrarSesion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrarSesion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.btnCerrarSesion.FlatAppearance.BorderSize = 0;
            this.btnCerrarSesion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrarSesion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCerrarSesion.ForeColor = System.Drawing.Color.White;
            this.btnCerrarSesion.Location = new System.Drawing.Point(940, 14);
            this.btnCerrarSesion.Name = "btnCerrarSesion";
            this.btnCerrarSesion.Size = new System.Drawing.Size(130, 36);
            this.btnCerrarSesion.TabIndex = 6;
            this.btnCerrarSesion.Text = "Cerrar sesión";
            this.btnCerrarSesion.UseVisualStyleBackColor = false;
            this.btnCerrarSesion.Visible = false;
            this.btnCerrarSesion.Click += new System.EventHandler(this.btnCerrarSesion_Click);
            // 
            // btnIniciarSesion
            // 
            this.btnIniciarSesion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIniciarSesion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.btnIniciarSesion.FlatAppearance.BorderSize = 0;
            this.btnIniciarSesion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIniciarSesion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnIniciarSesion.ForeColor = System.Drawing.Color.White;
            this.btnIniciarSesion.Location = new System.Drawing.Point(940, 14);
            this.btnIniciarSesion.Name = "btnIniciarSesion";
            this.btnIniciarSesion.Size = new System.Drawing.Size(130, 36);
            this.btnIniciarSesion.TabIndex = 5;
            this.btnIniciarSesion.Text = "Iniciar sesión";
            this.btnIniciarSesion.UseVisualStyleBackColor = false;
            this.btnIniciarSesion.Click += new System.EventHandler(this.btnIniciarSesion_Click);
            // 
            // btnMisPendientes
            // 
            this.btnMisPendientes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMisPendientes.FlatAppearance.BorderSize = 0;
            this.btnMisPendientes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMisPendientes.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnMisPendientes.Image = global::Presentation.Properties.Resources.green24x24;
            this.btnMisPendientes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMisPendientes.Location = new System.Drawing.Point(800, 14);
            this.btnMisPendientes.Name = "btnMisPendientes";
            this.btnMisPendientes.Size = new System.Drawing.Size(130, 36);
            this.btnMisPendientes.TabIndex = 4;
            this.btnMisPendientes.Text = "Mis pendientes";
            this.btnMisPendientes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMisPendientes.UseVisualStyleBackColor = true;
            this.btnMisPendientes.Visible = false;
            this.btnMisPendientes.Click += new System.EventHandler(this.btnMisPendientes_Click);
            // 
            // pbWarning
            // 
            this.pbWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbWarning.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbWarning.Image = global::Presentation.Properties.Resources.red_anime24x24;
            this.pbWarning.Location = new System.Drawing.Point(760, 16);
            this.pbWarning.Name = "pbWarning";
            this.pbWarning.Size = new System.Drawing.Size(32, 32);
            this.pbWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbWarning.TabIndex = 3;
            this.pbWarning.TabStop = false;
            this.pbWarning.Visible = false;
            this.pbWarning.Click += new System.EventHandler(this.pbWarning_Click);
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = true;
            this.lblMensaje.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMensaje.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMensaje.Location = new System.Drawing.Point(535, 23);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(0, 17);
            this.lblMensaje.TabIndex = 2;
            this.lblMensaje.Visible = false;
            // 
            // txtCodigo
            // 
            this.txtCodigo.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtCodigo.Enabled = false;
            this.txtCodigo.Location = new System.Drawing.Point(145, 17);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(380, 29);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.Visible = false;
            this.txtCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigo_KeyDown);
            // 
            // imgLogoPrincipal
            // 
            this.imgLogoPrincipal.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgLogoPrincipal.Image = global::Presentation.Properties.Resources.logoGarsalix2;
            this.imgLogoPrincipal.Location = new System.Drawing.Point(0, 0);
            this.imgLogoPrincipal.Name = "imgLogoPrincipal";
            this.imgLogoPrincipal.Padding = new System.Windows.Forms.Padding(5);
            this.imgLogoPrincipal.Size = new System.Drawing.Size(130, 64);
            this.imgLogoPrincipal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgLogoPrincipal.TabIndex = 0;
            this.imgLogoPrincipal.TabStop = false;
            this.imgLogoPrincipal.Visible = false;
            this.imgLogoPrincipal.DoubleClick += new System.EventHandler(this.imgLogoPrincipal_DoubleClick);
            // 
            // timerNotificaciones
            // 
            this.timerNotificaciones.Interval = 60000;
            this.timerNotificaciones.Tick += new System.EventHandler(this.timerNotificaciones_Tick);
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.panelContenedor);
            this.Controls.Add(this.panelBotones);
            this.Controls.Add(this.panelInferior);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1024, 600);
            this.Name = "frmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmPrincipal";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrincipal_FormClosing);
            this.Load += new System.EventHandler(this.frmPrincipal_Load);
            this.Shown += new System.EventHandler(this.frmPrincipal_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrincipal_KeyDown);
            this.panelBotones.ResumeLayout(false);
            this.flpArchivo.ResumeLayout(false);
            this.flpArchivo.PerformLayout();
            this.flpSubMenuArchivo.ResumeLayout(false);
            this.flpVentas.ResumeLayout(false);
            this.flpVentas.PerformLayout();
            this.flpSubMenuVentas.ResumeLayout(false);
            this.flpCatalogos.ResumeLayout(false);
            this.flpCatalogos.PerformLayout();
            this.flpSubMenuCatalogos.ResumeLayout(false);
            this.flpFinanciero.ResumeLayout(false);
            this.flpFinanciero.PerformLayout();
            this.flpSubMenuFinanciero.ResumeLayout(false);
            this.flpInventario.ResumeLayout(false);
            this.flpInventario.PerformLayout();
            this.flpSubMenuInventario.ResumeLayout(false);
            this.flpReportes.ResumeLayout(false);
            this.flpReportes.PerformLayout();
            this.flpSubMenuReportes.ResumeLayout(false);
            this.flpFacturas.ResumeLayout(false);
            this.flpFacturas.PerformLayout();
            this.flpSubMenuFacturas.ResumeLayout(false);
            this.flpAdministracion.ResumeLayout(false);
            this.flpAdministracion.PerformLayout();
            this.flpSubMenuAdministracion.ResumeLayout(false);
            this.flpTaller.ResumeLayout(false);
            this.flpTaller.PerformLayout();
            this.flpSubMenuTaller.ResumeLayout(false);
            this.flpNominas.ResumeLayout(false);
            this.flpNominas.PerformLayout();
            this.flpSubMenuNominas.ResumeLayout(false);
            this.flpAndamios.ResumeLayout(false);
            this.flpAndamios.PerformLayout();
            this.flpSubMenuAndamio.ResumeLayout(false);
            this.flpAyuda.ResumeLayout(false);
            this.flpAyuda.PerformLayout();
            this.flpSubMenuAyuda.ResumeLayout(false);
            this.panelInferior.ResumeLayout(false);
            this.panelContenedor.ResumeLayout(false);
            this.panelFormularios.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoPrincipal)).EndInit();
            this.panelEnvios.ResumeLayout(false);
            this.panelAccesoDirecto.ResumeLayout(false);
            this.panelLabelAcceso.ResumeLayout(false);
            this.panelLabelAcceso.PerformLayout();
            this.panelBusqueda.ResumeLayout(false);
            this.panelBusqueda.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogoPrincipal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnTablero;
        private System.Windows.Forms.Button btnPedidosSucursal;
    }
}
