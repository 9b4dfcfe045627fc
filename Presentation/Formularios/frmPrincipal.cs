/*
 * Main window of the application: a sidebar of buttons where most entries either open a child form
 * through abrirFormulario<T> and then collapse the open submenu, or expand one of the flpSubMenu
 * panels through mostrarSubmenu. The constructor builds the controls, runs the startup routine,
 * gives keyboard focus to the code box and toggles the sidebar once, in that order. On Load the
 * logo is picked from the branch id in the application settings. A strip of shortcut labels is
 * shown or hidden according to the permission codes cached for the logged-in user and then centred
 * in its panel. The form implements several opener interfaces so that other forms can hold it as
 * their opener.
 */
using Common;
using Common.Contracts;
using Common.Delegados;
using Common.Utils;
using Domain.Models;
using FontAwesome.Sharp;
using Presentation.Properties;
using Squirrel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Deployment.Application;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Common.Entities;
using Newtonsoft.Json;
using Common.Objetos;
using Microsoft.Win32;

namespace Presentation.Formularios
{
    public partial class frmPrincipal : Form, IOpenerPrincipal, IOpenerRegresoProducto, IOpenerConversion, IOpenerPrincipalRemision
    {
        /// <summary>
        /// Flags combined with a bitwise OR, so this one value names both the Start Menu and the
        /// Desktop as shortcut locations.
        /// </summary>
        const ShortcutLocation DefaultLocations = ShortcutLocation.StartMenu | ShortcutLocation.Desktop;

        private Panel panelInferior;
        private Panel panelBotones;
        private Panel panelContenedor;
        private Panel panelBusqueda;
        private Panel panelFormularios;
        private Button btnArchivo;
        private PictureBox imgLogoPrincipal;
        private Panel panelFechaHora;
        private Button btnImpresoras;
        private Button btnConfiguracion;
        private Button btnActualizaciones;
        private Button btnVentas;
        private Button btnPresupuestos;
        private Button btnPedidos;
        private Button btnCatalogos;
        private Button btnMarcas;
        private Button btnLineas;
        private Button btnClientes;
        private Button btnSalir;
        private Button btnDevoluciones;
        private Button btnTraspasos;
        private Button btnFinanciero;
        private Button btnEmpleados;
        private Button btnProductos;
        private Button btnProveedores;
        private Button btnSucursales;
        private Button btnColonias;
        private Button btnMunicipios;
        private Button btnUsuarios;
        private Button btnFinancieroCreditos;
        private Button btnFinancieroCamiones;
        private Button btnFinancieroEgresos;
        private Button btnPagosLiquidaciones;
        private Button btnParametros;
        private Button btnCamiones;
        private Button btnAyuda;
        private Button btnCancelaciones;
        private Button btnReporteVentas;
        private Button btnListadoProductos;
        private Button btnReportes;
        private Button btnOrdenTraspaso;
        private Button btnOrdenCompra;
        private Button btnRecalculo;
        private Button btnMovimientos;
        private Button btnInventario;
        private Button btnManualUsuario;
        private Button btnAcercaDe;
        private Button btnSueldos;
        private Button btnFaltantes;
        private Button btnClasificar;
        private Button btnCalendarioConteo;
        private Button btnCalenadarioCompras;
        private Button btnVarios;
        private Button btnOrdenes;
        private Button btnDeMovimientos;
        private Button btnReporteProductos;
        private Button btnPedidosCliente;
        private IconButton iconSidebar;
        private Button btnCerrarSesion;
        private Button btnIniciarSesion;
        private TextBox txtCodigo;
        private Label lblMensaje;
        private Button btnSublineas;
        private Panel panelEnvios;
        private IconButton iconSidebarPedidos;
        private Panel contenedorFrmEnvios;
        private Panel panelAccesoDirecto;
        private Label lblEmpleados;
        private FlowLayoutPanel panelLabelAcceso;
        private Label lblPedidos;
        private Label lblClientes;
        private Label lblProductos;
        private Label lblProveedores;
        private Label lblColonias;
        private Label lblCamiones;
        private Label lblPresupuestos;
        private Label lblTraspaso;
        private Label lblOrdenCompra;
        private Label lblOrdenTraspaso;
        private Label lblDevoluciones;
        private Button btnRetiros;
        private Button btnUbicaciones;
        private Button btnVentaAtipica;
        private Button btnReporteVentaAtipica;
        private Button btnUsoInterno;
        private Button btnAreas;
        private Button btnRequisicion;
        private Button btnReporteTraspasos;
        private Button btnMaterialDaniado;
        private Button btnReporteMaterialDaniado;
        private TabControl tabPrincipal;
        private Button btnVales;
        private Button btnReporteVales;
        private Button btnCatPromociones;
        private Button btnPromociones;
        private Button btnReporteInicidencias;
        private Button btnReporteCreditos;
        private Button btnConfigurarEquipo;
        private Button btnReporteRetiros;
        private Button btnReporteCobros;
        private Button btnFacturas;
        private Button btnMenuFacturas;
        private Button btnFacturasConfiguracion;
        private Button btnEnviarParaCobro;
        private PictureBox logoPrincipal;
        private Button btnConfigurarRetiros;
        private Button btnMenuAdministracion;
        private Button btnAdministracionPersonal;
        private Button btnProgramarFactura;
        private Button btnMenuTaller;
        private Button btnTallerCamiones;
        private FlowLayoutPanel flpSubMenuArchivo;
        private FlowLayoutPanel flpSubMenuVentas;
        private FlowLayoutPanel flpSubMenuCatalogos;
        private FlowLayoutPanel flpSubMenuFinanciero;
        private FlowLayoutPanel flpSubMenuInventario;
        private FlowLayoutPanel flpSubMenuReportes;
        private FlowLayoutPanel flpSubMenuFacturas;
        private FlowLayoutPanel flpSubMenuAdministracion;
        private FlowLayoutPanel flpSubMenuTaller;
        private FlowLayoutPanel flpSubMenuAyuda;
        private FlowLayoutPanel flpVentas;
        private FlowLayoutPanel flpCatalogos;
        private FlowLayoutPanel flpFinanciero;
        private FlowLayoutPanel flpInventario;
        private FlowLayoutPanel flpReportes;
        private FlowLayoutPanel flpFacturas;
        private FlowLayoutPanel flpAdministracion;
        private FlowLayoutPanel flpTaller;
        private FlowLayoutPanel flpAyuda;
        private FlowLayoutPanel flpArchivo;
        private Button btnSaldoFavor;
        private Button btnReporteAdquisicion;
        private Button btnReporteUsoInterno;
        private Button btnReporteClienteProducto;
        private Button button1;
        private System.Windows.Forms.Timer timerNotificaciones;
        private PictureBox pbWarning;
        private Button btnDespago;
        private Button btnCambiarFlujo;
        private Button btnAgregarColonia;
        private Button btnReporteFolioRojo;
        private Button btnValidarConfiguracionContpaqi;
        private Button btnDatosFiscales;
        private Button btnPaquetes;
        private Button btnCambiarPassword;
        private FlowLayoutPanel flpNominas;
        private Button btnNominas;
        private FlowLayoutPanel flpSubMenuNominas;
        private Button btnMovimientosNomina;
        private Button btnRegistroNomina;
        private Button btnNominaPrestamo;
        private Button btnConsumosEmpleado;
        private Button btnMisPendientes;
        private Button btnReporteMovimientosNomina;
        private Button btnCatalogoUniformes;
        private Button btnVacaciones;
        private Button btnExtras;
        private Button btnTallerRefacciones;
        private FlowLayoutPanel flpAndamios;
        private Button btnMenuAndamios;
        private FlowLayoutPanel flpSubMenuAndamio;
        private Button btnRentaAndamios;

        /// <summary>
        /// Opener references held by this form; each one stays null until something assigns it.
        /// </summary>
        private Common.Contracts.IOpener opener { get; set; }

        private Common.Contracts.IOpenerActualizaciones openerActualizacionFrentes { get; set; }
        private Common.Contracts.IOpenerActualizaciones openerActualizacionRemisiones { get; set; }
        private Common.Contracts.IOpenerActualizaciones openerActualizacionDashboard { get; set; }

        /// <summary>
        /// Model instances created once with the form and reused for its whole lifetime rather than
        /// built per call.
        /// </summary>
        SeguridadModelo seguridadModelo = new SeguridadModelo();
        /// <summary>
        /// Starts false, so the panel this flag tracks is treated as closed when the form first
        /// opens.
        /// </summary>
        private bool panelEnviadosAbierto = false;

        private ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// Remains null until notifications are loaded, so any reader must handle the null case.
        /// </summary>
        private IEnumerable<NotificacionDTO> notificaciones = null;

        /// <summary>
        /// Null until assigned; any code using it must create or check it first.
        /// </summary>
        private ToolTip tt = null;

        DRemisiones dRemisiones = new DRemisiones();
        /// <summary>
        /// Starts false; this flag marks whether a notification lookup or processing pass is
        /// currently running.
        /// </summary>
        private bool buscandoProcesandoNotificaciones = false;

        PaqueteModelo paqueteModelo = new PaqueteModelo();
        Paquete paquete = new Paquete();

        private int lx, ly;
        private int sw, sh;

        /// <summary>
        /// Win32 non-client hit-test message id, together with the hit-test code that means the
        /// bottom-right corner.
        /// </summary>
        private const int WM_NCHITTEST = 0x0084;
        private const int HTBOTTOMRIGHT = 17;

        private Rectangle sizeGripRectangle;

        /// <summary>
        /// No tab is recorded as open when the form starts.
        /// </summary>
        private Common.ValueObjects.PestaniaAbierta pestaniaAbierta = Common.ValueObjects.PestaniaAbierta.Ninguna;

        /// <summary>
        /// Designer container for components; it stays null here until the designer code assigns
        /// it.
        /// </summary>
        private IContainer components = null;
        private bool collapsed = false;
        private TipoEquipo tipoEquipo = null;
        private int tolerance = 12;

        /// <summary>
        /// InitializeComponent must run first, because procesosIniciales, txtCodigo.Select and
        /// ocultarMostrarMenu all touch controls it creates; calling them earlier would hit null
        /// fields. Selecting txtCodigo afterwards leaves the caret in the code box when the window
        /// appears.
        /// </summary>
        public frmPrincipal()
        {
            InitializeComponent();
            procesosIniciales();
            txtCodigo.Select();
            ocultarMostrarMenu();
        }

        /// <summary>
        /// Releases any mouse capture held in this process, then sends a system message to this
        /// form's own window handle through the Utils wrappers. The capture is released first so
        /// the message is handled while no control is holding the mouse.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            cambiarLogoInicial();
        }

        /// <summary>
        /// Parses the branch id from AppSettings and shows the same logo resource in both picture
        /// boxes. For example, a setting of "100030" selects the first resource, and any other
        /// number selects the second. A missing key (ToString on null) or a non-numeric value
        /// throws before SizeMode is set, and the empty catch swallows it. In that case both
        /// picture boxes keep whatever the designer gave them.
        /// </summary>
        private void cambiarLogoInicial()
        {
            try
            {
                long idSucursal = long.Parse(ConfigurationManager.AppSettings["idSucursal"].ToString());
                logoPrincipal.SizeMode = PictureBoxSizeMode.Zoom;
                if (idSucursal == 100030L)
                {
                    imgLogoPrincipal.Image = Resources.logoTriunfoOficial;
                    logoPrincipal.Image = Resources.logoTriunfoOficial;
                }
                else
                {
                    imgLogoPrincipal.Image = Resources.logoGarsalix2;
                    logoPrincipal.Image = Resources.logoGarsalix2;
                }
            }
            catch { }
        }

        /// <summary>
        /// Centres the visible shortcut labels horizontally. The flow panel is made visible first
        /// because a WinForms control's Visible getter returns false while its parent is hidden;
        /// without this step every label would count as hidden and the width sum would be 0.
        /// </summary>
        private void procesarAccesoDirecto()
        {
            panelLabelAcceso.Visible = true;
            panelAccesoDirecto.Width = panelBusqueda.Width;
            // Only labels whose Visible is true are added up. Labels hidden by
            // validarPermisosAccesoDirecto therefore take no space in the centring.
            var sizeControl = panelLabelAcceso.Controls.OfType<Label>().Where(btn => btn.Visible).Sum(btn => btn.Width);
            // Example: a panel 800 wide holding visible labels that total 500 gives a left padding
            // of (800 - 500) / 2 = 150. When the labels fill or overflow the width, the padding is
            // left at its previous value.
            if (sizeControl < panelLabelAcceso.Width)
            {
                // Both operands are int, so the division already truncates. For instance, a gap of
                // 301 gives a padding of 150, and Convert.ToInt32 does not change the value.
                panelLabelAcceso.Padding = new Padding(Convert.ToInt32(((panelLabelAcceso.Width - sizeControl) / 2)), 0, 0, 0);
            }
        }

        /// <summary>
        /// When activar is true, each of the twelve shortcut labels declared on this form is shown
        /// only if the matching permission code is found in the cached permission list of the
        /// logged-in user. When it is false, every Label in the flow panel is hidden. Either way
        /// the strip is centred again afterwards.
        /// </summary>
        private void validarPermisosAccesoDirecto(bool activar)
        {
            if (activar)
            {
                // Each label is tied to exactly one permission code, so granting a code makes only
                // its own shortcut appear.
                lblEmpleados.Visible = Common.Cache.UsuarioLoginCache.permisos.Contains("MNU_CATA_EMPLEADO");
                lblPedidos.Visible = Common.Cache.UsuarioLoginCache.permisos.Contains("MNU_VENT_PEDIDO");
                lblPresupuestos.Visible = Common.Cache.UsuarioLoginCache.permisos.Contains("MNU_VENT_PRESUPUESTO");
                lblColonias.Visible = Common.Cache.UsuarioLoginCache.permisos.Contains("MNU_CATA_COLONIA");
                lblCamiones.Visible = Common.Cache.UsuarioLoginCache.permisos.Contains("MNU_CATA_CAMION");
                lblTraspaso.Visible = Common.Cache.UsuarioLoginCache.permisos.Contains("MNU_VENT_TRASPASO");
                lblClientes.Visible = Common.Cache.UsuarioLoginCache.permisos.Contains("MNU_CATA_CLIENTE");
                lblOrdenCompra.Visible = Common.Cache.UsuarioLoginCache.permisos.Contains("MNU_INVE_ORDENCOMPRA");
                lblProductos.Visible = Common.Cache.UsuarioLoginCache.permisos.Contains("MNU_CATA_PRODUCTO");
                lblOrdenTraspaso.Visible = Common.Cache.UsuarioLoginCache.permisos.Contains("MNU_INVE_ORDENTRASPA");
                lblDevoluciones.Visible = Common.Cache.UsuarioLoginCache.permisos.Contains("MNU_VENT_DEVOLUCION");
                lblProveedores.Visible = Common.Cache.UsuarioLoginCache.permisos.Contains("MNU_CATA_PROVEEDOR");
            }
            else
            {
                // ToList takes a copy of the label sequence before ForEach hides each one.
                panelLabelAcceso.Controls.OfType<Label>().ToList().ForEach(c => c.Visible = false);
            }

            // Called on both branches so the padding matches the new set of visible labels.
            procesarAccesoDirecto();
        }

        /// <summary>
        /// Handlers like this open one child form and then collapse the open submenu. Some handlers
        /// collapse the submenu before opening the form instead. The optional argument to
        /// abrirFormulario differs between handlers: some pass true and some pass nothing.
        /// </summary>
        private void btnImpresoras_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmConfiguracionImpresoras>();
            ocultarSubmenu();
        }

        private void btnConfiguracion_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmConfiguracion>();
        }

        private void btnActualizaciones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmBatch>();
            ocultarSubmenu();
        }

        private void btnPedidos_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmRemision>(true);
            ocultarSubmenu();
        }

        private void btnPresupuestos_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmPresupuestos>();
        }

        private void btnClientes_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmClientes>(true);
            ocultarSubmenu();
        }

        private void btnLineas_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmLineas>(true);
            ocultarSubmenu();
        }

        private void btnMarcas_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmMarcas>(true);
            ocultarSubmenu();
        }

        /// <summary>
        /// This button expands flpSubMenuVentas; it opens no form.
        /// </summary>
        private void btnCatalogos_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuVentas);
        }

        /// <summary>
        /// Expands flpSubMenuCatalogos. The financial submenu is shown by btnFinanciero_Click_1
        /// instead.
        /// </summary>
        private void btnFinanciero_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuCatalogos);
        }

        /// <summary>
        /// Only collapses the open submenu; it opens no form.
        /// </summary>
        private void btnInventarios_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        private void btnFinanciero_Click_1(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuFinanciero);
        }

        private void btnInventario_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuInventario);
        }

        private void btnReportes_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuReportes);
        }

        private void btnAyuda_Click(object sender, EventArgs e)
        {
            mostrarSubmenu(flpSubMenuAyuda);
        }

        private void btnTraspasos_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmTraspaso>(true);
            ocultarSubmenu();
        }

        private void btnDevoluciones_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
            abrirFormulario<frmDevolucion>();
        }

        private void btnProveedores_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmProveedores>(true);
            ocultarSubmenu();
        }

        /// <summary>
        /// Passes the enabled state of txtCodigo where the other catalog handlers pass a constant
        /// true, so this argument changes with whether the code box is enabled.
        /// </summary>
        private void btnProductos_Click_1(object sender, EventArgs e)
        {
            abrirFormulario<frmProductos>(txtCodigo.Enabled);
            ocultarSubmenu();
        }

        private void btnEmpleados_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmEmpleados>(true);
            ocultarSubmenu();
        }

        private void btnUsuarios_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmUsuarios>(true);
            ocultarSubmenu();
        }

        private void btnMunicipios_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmMunicipios>(true);
            ocultarSubmenu();
        }

        private void btnColonias_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmColonias>(true);
            ocultarSubmenu();
        }

        private void btnSucursales_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmSucursales>(true);
            ocultarSubmenu();
        }

        /// <summary>
        /// Collapses the submenu without opening anything; the expenses form is opened by
        /// btnFinancieroEgresos_Click.
        /// </summary>
        private void btnEgresos_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        private void btnCamiones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmCamion>(true);
            ocultarSubmenu();
        }

        private void btnParametros_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmParametrosGenerales>(true);
            ocultarSubmenu();
        }

        private void btnPagosLiquidaciones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmPagosLiquidaciones>(true);
            ocultarSubmenu();
        }

        private void btnFinancieroEgresos_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmEgresos>(true);
            ocultarSubmenu();
        }

        private void btnFinancieroCamiones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmFinancieroCamiones>(true);
            ocultarSubmenu();
        }

        private void btnFinancieroCreditos_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmCreditos>(true);
            ocultarSubmenu();
        }

        private void btnSueldos_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmSueldosSalarios>(true);
            ocultarSubmenu();
        }

        private void btnMovimientos_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmMovimientosAlmacen>();
            ocultarSubmenu();
        }

        private void btnRecalculo_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmRecalculo>();
            ocultarSubmenu();
        }

        /// <summary>
        /// Opens frmOrden with only the boolean argument. The transfer-order button below opens the
        /// same form and also passes TipoOrden.OrdenTraspaso.
        /// </summary>
        private void btnOrdenCompra_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmOrden>(true);
            ocultarSubmenu();
        }

        private void btnOrdenTraspaso_Click(object sender, EventArgs e)
        {
            // Same form as purchase orders; the two nulls fill the positional parameters that come
            // before the order type, and OrdenTraspaso selects the transfer variant.
            abrirFormulario<frmOrden>(true, null, null, Common.ValueObjects.TipoOrden.OrdenTraspaso);
            ocultarSubmenu();
        }

        private void btnCalenadarioCompras_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmCalendarioCompras>();

            ocultarSubmenu();
        }

        private void btnCalendarioConteo_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmCalendarioConteo>();
            ocultarSubmenu();
        }

        private void btnClasificar_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmClasificar>();
            ocultarSubmenu();
        }

        private void btnFaltantes_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmFaltantes>();
            ocultarSubmenu();
        }

        private void btnListadoProductos_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmListaProductos>(true);
            ocultarSubmenu();
        }


        private void btnReporteVentas_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteVentas>(true);
            ocultarSubmenu();
        }

        private void btnCancelaciones_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteCancelaciones>(true);
            ocultarSubmenu();
        }

        private void btnPedidosCliente_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReportePedidosCliente>(true);
            ocultarSubmenu();
        }

        private void btnReporteProductos_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReportePorProducto>(true);
            ocultarSubmenu();
        }

        private void btnDeMovimientos_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteMovimientos>(true);
            ocultarSubmenu();
        }

        private void btnOrdenes_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteOrdenes>(true);
            ocultarSubmenu();
        }

        private void btnVarios_Click(object sender, EventArgs e)
        {
            abrirFormulario<frmReporteVarios>(true);
            ocultarSubmenu();
        }

        /// <summary>
        /// Only collapses the open submenu; it opens no form.
        /// </summary>
        private void btnAcercaDe_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        /// <summary>
        /// Only collapses the open submenu; it opens no form.
        /// </summary>
        private void btnManualUsuario_Click(object sender, EventArgs e)
        {
            ocultarSubmenu();
        }

        /// <summary>
        /// Application.Exit asks every open form to close and ends the message loops; FormClosing
        /// handlers still run and can cancel the exit.
        /// </summary>
        private void btnSalir_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Toggles the sidebar between its two states, then collapses any open submenu so that no
        /// expanded panel is left behind after the toggle.
        /// </summary>
        private void iconSidebar_Click(object sender, EventArgs e)
        {
            ocultarMostrarMenu();
            ocultarSubmenu();
        }
    }
}
