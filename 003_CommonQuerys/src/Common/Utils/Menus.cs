using System.Collections.Generic;

namespace Common.Utils
{
    /// <summary>
    /// The menu of the main window: each menu button's Tag is a permission code, and the button shows the
    /// text given here (frmPrincipal.ocultarMostrarMenu); SeguridadModelo.activarControles enables the
    /// buttons whose code the user holds and those that are always active. The comment names the button.
    /// </summary>
    public static class Menus
    {
        public static Dictionary<string, string> getListaMenu()
        {
            return new Dictionary<string, string>
            {
                { "MNU_ARCHIVO", "Archivo" },          // btnArchivo
                { "MNU_ARCH_INI_SESION", "Iniciar sesión" },  // btnIniciarSesion
                { "MNU_ARCH_CERR_SESION", "Cerrar sesión" }, // btnCerrarSesion
                { "MNU_ARCH_PASSWORD", "Cambiar contraseña" },    // btnCambiarPassword
                { "MNU_ARCH_IMPRESORAS", "Impresoras" },  // btnImpresoras
                { "MNU_ARCH_CONFIG", "Configuración" },      // btnConfiguracion
                { "MNU_ARCH_CONF_EQUIPO", "Configurar equipo" }, // btnConfigurarEquipo
                { "MNU_ARCH_ACTUALIZA", "Actualizaciones" },   // btnActualizaciones
                { "MNU_ARCH_SALIR", "Salir" },       // btnSalir
                { "MNU_VENTAS", "Ventas" },           // btnCatalogos
                { "MNU_VENT_PEDIDO", "Pedidos" },      // btnPedidos
                { "MNU_VENT_PRESUPUESTO", "Presupuestos" }, // btnPresupuestos
                { "MNU_VENT_TRASPASO", "Traspasos" },    // btnTraspasos
                { "MNU_VENT_DEVOLUCION", "Devoluciones" },  // btnDevoluciones
                { "MNU_VENT_REQUISICION", "Requisiciones" }, // btnRequisicion
                { "MNU_VENT_VALES", "Vales" },       // btnVales
                { "MNU_VENT_RETIROS", "Retiros" },     // btnRetiros
                { "MNU_VENT_CONF_RETIRO", "Configurar retiros" }, // btnConfigurarRetiros
                { "MNU_VENT_ATIPICA", "Venta atípica" },     // btnVentaAtipica
                { "MNU_VENT_USO_INTERNO", "Uso interno" }, // btnUsoInterno
                { "MNU_VENT_MAT_DANIADO", "Material dañado" }, // btnMaterialDaniado
                { "MNU_VENT_ENV_COBRO", "Enviar para cobro" },   // btnEnviarParaCobro
                { "MNU_VENT_PED_SUC", "Remisiones sucursal" },     // btnPedidosSucursal
                { "MNU_VENT_TABLERO", "Tablero" },     // btnTablero
                { "MNU_ADMON_FLUJO", "Cambiar flujo" },      // btnCambiarFlujo
                { "MNU_VENT_DESPAGO", "Despago" },     // btnDespago
                { "MNU_VENT_SALDO_FAVOR", "Saldo a favor" }, // btnSaldoFavor
                { "MNU_CATALOGOS", "Catálogos" },        // btnFinanciero
                { "MNU_CATA_CLIENTE", "Clientes" },     // btnClientes
                { "MNU_CATA_PRODUCTO", "Productos" },    // btnProductos
                { "MNU_CATA_PROVEEDOR", "Proveedores" },   // btnProveedores
                { "MNU_CATA_EMPLEADO", "Empleados" },    // btnEmpleados
                { "MNU_CATA_COLONIA", "Colonias" },     // btnColonias
                { "MNU_CATA_CAMION", "Camiones" },      // btnCamiones
                { "MNU_CATA_LINEAS", "Líneas" },      // btnLineas
                { "MNU_CATA_SUBLINEAS", "Sublíneas" },   // btnSublineas
                { "MNU_CATA_MARCAS", "Marcas" },      // btnMarcas
                { "MNU_CATA_USUARIOS", "Usuarios" },    // btnUsuarios
                { "MNU_CATA_MUNICIPIOS", "Municipios" },  // btnMunicipios
                { "MNU_CATA_SUCURSALES", "Sucursales" },  // btnSucursales
                { "MNU_CATA_PARAMETROS", "Parámetros" },  // btnParametros
                { "MNU_CATA_UBICACIONES", "Ubicaciones" }, // btnUbicaciones
                { "MNU_CATA_AREAS", "Áreas" },       // btnAreas
                { "MNU_CATA_PROMOCIONES", "Promociones" }, // btnCatPromociones
                { "MNU_CATA_PAQUETES", "Paquetes" },    // btnPaquetes
                { "MNU_CATA_COL_CONTPAQ", "Colonias Contpaqi" }, // btnAgregarColonia
                { "MNU_CATA_UNIFORMES", "Uniformes" },   // btnCatalogoUniformes
                { "MNU_FINANCIERO", "Financiero" },       // btnFinanciero_Click_1
                { "MNU_FINA_CREDITOS", "Créditos" },    // btnFinancieroCreditos
                { "MNU_FINA_PAGOS_LIQ", "Pagos y liquidaciones" },   // btnPagosLiquidaciones
                { "MNU_FINA_EGRESOS", "Egresos" },     // btnFinancieroEgresos
                { "MNU_FINA_CAMIONES", "Camiones" },    // btnFinancieroCamiones
                { "MNU_FINA_SUELDOS", "Sueldos y salarios" },     // btnSueldos
                { "MNU_INVENTARIO", "Inventario" },       // btnInventario
                { "MNU_INVE_MOVIMIENTOS", "Movimientos" }, // btnMovimientos
                { "MNU_INVE_RECALCULO", "Recálculo" },   // btnRecalculo
                { "MNU_INVE_ORDENCOMPRA", "Orden de compra" }, // btnOrdenCompra
                { "MNU_INVE_ORDENTRASPA", "Orden de traspaso" }, // btnOrdenTraspaso
                { "MNU_INVE_CAL_COMPRAS", "Calendario de compras" }, // btnCalenadarioCompras
                { "MNU_INVE_CAL_CONTEO", "Calendario de conteo" },  // btnCalendarioConteo
                { "MNU_INVE_CLASIFICAR", "Clasificar" },  // btnClasificar
                { "MNU_INVE_FALTANTES", "Faltantes" },   // btnFaltantes
                { "MNU_INVE_LISTADO", "Listado de productos" },     // btnListadoProductos
                { "MNU_REPORTES", "Reportes" },         // btnReportes
                { "MNU_REPO_VENTAS", "Ventas" },      // btnReporteVentas
                { "MNU_REPO_CANCELA", "Cancelaciones" },     // btnCancelaciones
                { "MNU_REPO_PED_CLIENTE", "Pedidos por cliente" }, // btnPedidosCliente
                { "MNU_REPO_PRODUCTOS", "Por producto" },   // btnReporteProductos
                { "MNU_REPO_MOVIMIENTOS", "Movimientos" }, // btnDeMovimientos
                { "MNU_REPO_ORDENES", "Órdenes" },     // btnOrdenes
                { "MNU_REPO_VARIOS", "Varios" },      // btnVarios
                { "MNU_REPO_MAT_DANIADO", "Material dañado" }, // btnReporteMaterialDaniado
                { "MNU_REPO_VALES", "Vales" },       // btnReporteVales
                { "MNU_REPO_PROMOCIONES", "Promociones" }, // btnPromociones
                { "MNU_REPO_INCIDENCIAS", "Incidencias" }, // btnReporteInicidencias
                { "MNU_REPO_CREDITOS", "Créditos" },    // btnReporteCreditos
                { "MNU_REPO_TRASPASOS", "Traspasos" },   // btnReporteTraspasos
                { "MNU_REPO_VENTA_ATIP", "Venta atípica" },  // btnReporteVentaAtipica
                { "MNU_REPO_RETIROS", "Retiros" },     // btnReporteRetiros
                { "MNU_REPO_COBROS", "Cobros" },      // btnReporteCobros
                { "MNU_REPO_ADQUISICION", "Adquisiciones" }, // btnReporteAdquisicion
                { "MNU_REPO_USO_INTERNO", "Uso interno" }, // btnReporteUsoInterno
                { "MNU_REPO_CLI_PROD", "Cliente producto" },    // btnReporteClienteProducto
                { "MNU_REPO_FOLIO_ROJO", "Folio rojo" },  // btnReporteFolioRojo
                { "MNU_FACTURAS", "Facturas" },         // btnMenuFacturas
                { "MNU_FACT_LISTADO", "Facturas" },     // btnFacturas
                { "MNU_FACT_CONFIG", "Configuración Contpaqi" },      // btnFacturasConfiguracion
                { "MNU_FACT_PROGRAMAR", "Programar factura" },   // btnProgramarFactura
                { "MNU_FACT_VALIDAR", "Validar Contpaqi" },     // btnValidarConfiguracionContpaqi
                { "MNU_FACT_DAT_FISCAL", "Datos fiscales" },  // btnDatosFiscales
                { "MNU_ADMINISTRACION", "Administración" },   // btnMenuAdministracion
                { "MNU_ADMON_PERSONAL", "Personal" },   // btnAdministracionPersonal
                { "MNU_ADMON_CAMIONES", "Camiones" },   // btnAdministracionCamiones
                { "MNU_ADMON_EGRESOS", "Egresos" },    // btnEgresos
                { "MNU_ADMON_INVENTARIO", "Inventarios" }, // btnInventarios
                { "MNU_ADMON_AUDITORIA", "Auditoría" },  // button1
                { "MNU_TALLER", "Taller" },           // btnMenuTaller
                { "MNU_TALL_CAMIONES", "Camiones" },    // btnTallerCamiones
                { "MNU_TALL_REFACCIONES", "Refacciones" }, // btnTallerRefacciones
                { "MNU_NOMINAS", "Nóminas" },          // btnNominas
                { "MNU_NOMI_MOVIMIENTOS", "Movimientos de nómina" }, // btnPrestamo
                { "MNU_NOMI_REGISTRO", "Registro de nómina" },    // btnRegistroNomina
                { "MNU_NOMI_PRESTAMOS", "Préstamos" },   // btnNominaPrestamo
                { "MNU_NOMI_CONSUMOS", "Consumos" },    // btnMovimientosEmpleado
                { "MNU_NOMI_REPORTE", "Reporte de movimientos" },     // btnReporteMovimientosNomina
                { "MNU_NOMI_VACACIONES", "Vacaciones e incapacidades" },  // btnVacaciones
                { "MNU_NOMI_EXTRAS", "Días extra" },      // btnExtras
                { "MNU_ANDAMIOS", "Andamios" },         // btnMenuAndamios
                { "MNU_ANDA_RENTA", "Renta de andamios" },       // btnRentaAndamios
                { "MNU_AYUDA", "Ayuda" },            // btnAyuda
                { "MNU_AYUD_MANUAL", "Manual de usuario" },      // btnManualUsuario
                { "MNU_AYUD_ACERCA_DE", "Acerca de" },   // btnAcercaDe
            };
        }

        /// <summary>Codes of the buttons enabled without a permission: the submenu openers, session, exit and help.</summary>
        public static List<string> getListaMenuSiempreActivos()
        {
            return new List<string> { "MNU_ARCHIVO", "MNU_ARCH_INI_SESION", "MNU_ARCH_CERR_SESION", "MNU_ARCH_SALIR", "MNU_VENTAS", "MNU_CATALOGOS", "MNU_FINANCIERO", "MNU_INVENTARIO", "MNU_REPORTES", "MNU_FACTURAS", "MNU_ADMINISTRACION", "MNU_TALLER", "MNU_NOMINAS", "MNU_ANDAMIOS", "MNU_AYUDA", "MNU_AYUD_MANUAL", "MNU_AYUD_ACERCA_DE" };
        }
    }
}
