/*
 * Two static lookups describe the main window's menu: a map from permission code to button text,
 * and the list of codes enabled without a permission. Both methods build a new collection on each
 * call, so a caller may change what it gets without touching other callers. Every code in the
 * second list is also a key of the first, and all twelve group openers (the codes with no item
 * part, such as MNU_VENTAS) appear in it. The two lists and the button Tags share the same code
 * strings, so a code renamed in one place must be renamed in the others.
 */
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
        /// <summary>
        /// Keys are MNU_ followed by a four-letter group abbreviation (ARCH, VENT, CATA, FINA,
        /// INVE, REPO, FACT, ADMI, TALL, NOMI, ANDA, AYUD) and the item name, so MNU_CATA_CLIENTE
        /// sits under MNU_CATALOGOS; a group's own entry carries only the group word. The
        /// dictionary uses the default string comparer, so keys are matched exactly and
        /// case-sensitively: a Tag of mnu_archivo is a different key from MNU_ARCHIVO. Texts need
        /// not be unique. "Camiones" labels the catalog, financial and workshop buttons, and
        /// "Facturas" labels both the submenu and its item, so only the code tells those buttons
        /// apart.
        /// </summary>
        public static Dictionary<string, string> getListaMenu()
        {
            // The collection initializer calls Add once for each pair. A key listed twice
            // therefore makes Dictionary throw ArgumentException as soon as this method runs, not
            // only when that code is looked up. A new button needs a key that is not already here,
            // and the text paired with it is what the button shows. The comma after the last pair
            // is allowed by the initializer syntax and has no effect.
            return new Dictionary<string, string>
            {
                { "MNU_ARCHIVO", "Archivo" },                          // btnArchivo
                { "MNU_ARCH_IMPRESORAS", "Impresoras" },               // btnImpresoras
                { "MNU_ARCH_CONFIGURACION", "Configuración" },         // btnConfiguracion
                { "MNU_ARCH_CONFIGURAREQUIPO", "Configurar equipo" },  // btnConfigurarEquipo
                { "MNU_ARCH_PARAMETROS", "Parámetros generales" },     // btnParametros
                { "MNU_ARCH_ACTUALIZACIONES", "Actualizaciones" },     // btnActualizaciones
                { "MNU_ARCH_CAMBIARPASSWORD", "Cambiar contraseña" },  // btnCambiarPassword
                { "MNU_ARCH_SALIR", "Salir" },                         // btnSalir
                { "MNU_VENTAS", "Ventas" },                            // btnVentas
                { "MNU_VENT_PEDIDO", "Pedidos" },                      // btnPedidos
                { "MNU_VENT_PRESUPUESTO", "Presupuestos" },            // btnPresupuestos
                { "MNU_VENT_TRASPASO", "Traspasos" },                  // btnTraspasos
                { "MNU_VENT_DEVOLUCION", "Devoluciones" },             // btnDevoluciones
                { "MNU_VENT_TABLERO", "Tablero" },                     // btnTablero
                { "MNU_VENT_PED_SUC", "Pedidos de sucursal" },         // btnPedidosSucursal
                { "MNU_VENT_VALES", "Vales" },                         // btnVales
                { "MNU_VENT_VENTAATIPICA", "Venta atípica" },          // btnVentaAtipica
                { "MNU_VENT_USOINTERNO", "Mercancía de uso interno" }, // btnUsoInterno
                { "MNU_VENT_MATERIALDANIADO", "Material dañado" },     // btnMaterialDaniado
                { "MNU_VENT_REQUISICION", "Requisiciones" },           // btnRequisicion
                { "MNU_CATALOGOS", "Catálogos" },                      // btnCatalogos
                { "MNU_CATA_CLIENTE", "Clientes" },                    // btnClientes
                { "MNU_CATA_PRODUCTO", "Productos" },                  // btnProductos
                { "MNU_CATA_PROVEEDOR", "Proveedores" },               // btnProveedores
                { "MNU_CATA_EMPLEADO", "Empleados" },                  // btnEmpleados
                { "MNU_CATA_COLONIA", "Colonias" },                    // btnColonias
                { "MNU_CATA_CAMION", "Camiones" },                     // btnCamiones
                { "MNU_CATA_MUNICIPIOS", "Municipios" },               // btnMunicipios
                { "MNU_CATA_SUCURSALES", "Sucursales" },               // btnSucursales
                { "MNU_CATA_USUARIOS", "Usuarios" },                   // btnUsuarios
                { "MNU_CATA_LINEAS", "Líneas" },                       // btnLineas
                { "MNU_CATA_SUBLINEAS", "Sublíneas" },                 // btnSublineas
                { "MNU_CATA_MARCAS", "Marcas" },                       // btnMarcas
                { "MNU_CATA_UBICACIONES", "Ubicaciones" },             // btnUbicaciones
                { "MNU_CATA_AREAS", "Áreas" },                         // btnAreas
                { "MNU_CATA_CATPROMOCIONES", "Promociones" },          // btnCatPromociones
                { "MNU_CATA_PAQUETES", "Paquetes" },                   // btnPaquetes
                { "MNU_FINANCIERO", "Financiero" },                    // btnFinanciero
                { "MNU_FINA_FINANCIEROCREDITOS", "Créditos" },         // btnFinancieroCreditos
                { "MNU_FINA_FINANCIEROCAMIONES", "Camiones" },         // btnFinancieroCamiones
                { "MNU_FINA_FINANCIEROEGRESOS", "Egresos" },           // btnFinancieroEgresos
                { "MNU_FINA_PAGOSLIQUIDACIONES", "Pagos y liquidaciones" }, // btnPagosLiquidaciones
                { "MNU_FINA_SUELDOS", "Sueldos y salarios" },          // btnSueldos
                { "MNU_FINA_RETIROS", "Retiros" },                     // btnRetiros
                { "MNU_FINA_CONFIGURARRETIROS", "Configurar retiros" }, // btnConfigurarRetiros
                { "MNU_FINA_ENVIARPARACOBRO", "Enviar para cobro" },   // btnEnviarParaCobro
                { "MNU_INVENTARIO", "Inventario" },                    // btnInventario
                { "MNU_INVE_MOVIMIENTOS", "Movimientos de almacén" },  // btnMovimientos
                { "MNU_INVE_RECALCULO", "Recálculo" },                 // btnRecalculo
                { "MNU_INVE_ORDENCOMPRA", "Orden de compra" },         // btnOrdenCompra
                { "MNU_INVE_ORDENTRASPA", "Orden de traspaso" },       // btnOrdenTraspaso
                { "MNU_INVE_CALENADARIOCOMPRAS", "Calendario de compras" }, // btnCalenadarioCompras
                { "MNU_INVE_CALENDARIOCONTEO", "Calendario de conteo" }, // btnCalendarioConteo
                { "MNU_INVE_CLASIFICAR", "Clasificar" },               // btnClasificar
                { "MNU_INVE_FALTANTES", "Faltantes" },                 // btnFaltantes
                { "MNU_REPORTES", "Reportes" },                        // btnReportes
                { "MNU_REPO_LISTADOPRODUCTOS", "Listado de productos" }, // btnListadoProductos
                { "MNU_REPO_REPORTEVENTAS", "Ventas" },                // btnReporteVentas
                { "MNU_REPO_CANCELACIONES", "Cancelaciones" },         // btnCancelaciones
                { "MNU_REPO_PEDIDOSCLIENTE", "Pedidos por cliente" },  // btnPedidosCliente
                { "MNU_REPO_REPORTECLIENTEPRODUCTO", "Pedidos por cliente y producto" }, // btnReporteClienteProducto
                { "MNU_REPO_REPORTEPRODUCTOS", "Por producto" },       // btnReporteProductos
                { "MNU_REPO_DEMOVIMIENTOS", "De movimientos" },        // btnDeMovimientos
                { "MNU_REPO_ORDENES", "Órdenes" },                     // btnOrdenes
                { "MNU_REPO_VARIOS", "Varios" },                       // btnVarios
                { "MNU_REPO_REPORTETRASPASOS", "Traspasos" },          // btnReporteTraspasos
                { "MNU_REPO_REPORTEVALES", "Vales" },                  // btnReporteVales
                { "MNU_REPO_PROMOCIONES", "Promociones" },             // btnPromociones
                { "MNU_REPO_REPORTEINICIDENCIAS", "Incidencias" },     // btnReporteInicidencias
                { "MNU_REPO_REPORTECREDITOS", "Créditos" },            // btnReporteCreditos
                { "MNU_REPO_REPORTEVENTAATIPICA", "Venta atípica" },   // btnReporteVentaAtipica
                { "MNU_REPO_REPORTEMATERIALDANIADO", "Material dañado" }, // btnReporteMaterialDaniado
                { "MNU_REPO_REPORTERETIROS", "Retiros" },              // btnReporteRetiros
                { "MNU_REPO_REPORTECOBROS", "Cobros" },                // btnReporteCobros
                { "MNU_REPO_SALDOFAVOR", "Saldo a favor" },            // btnSaldoFavor
                { "MNU_REPO_REPORTEADQUISICION", "Adquisiciones" },    // btnReporteAdquisicion
                { "MNU_REPO_REPORTEUSOINTERNO", "Uso interno" },       // btnReporteUsoInterno
                { "MNU_REPO_REPORTEFOLIOROJO", "Folio rojo" },         // btnReporteFolioRojo
                { "MNU_REPO_AUDITORIA", "Auditoría" },                 // button1
                { "MNU_FACTURAS", "Facturas" },                        // btnMenuFacturas
                { "MNU_FACT_FACTURAS", "Facturas" },                   // btnFacturas
                { "MNU_FACT_FACTURASCONFIGURACION", "Configuración de facturas" }, // btnFacturasConfiguracion
                { "MNU_FACT_VALIDARCONFIGURACIONCONTPAQI", "Validar configuración" }, // btnValidarConfiguracionContpaqi
                { "MNU_FACT_DATOSFISCALES", "Datos fiscales" },        // btnDatosFiscales
                { "MNU_FACT_AGREGARCOLONIA", "Agregar colonia" },      // btnAgregarColonia
                { "MNU_ADMINISTRACION", "Administración" },            // btnMenuAdministracion
                { "MNU_ADMI_ADMINISTRACIONPERSONAL", "Adquisiciones de personal" }, // btnAdministracionPersonal
                { "MNU_ADMI_PROGRAMARFACTURA", "Programar factura" },  // btnProgramarFactura
                { "MNU_ADMI_CAMBIARFLUJO", "Regresar flujo" },         // btnCambiarFlujo
                { "MNU_ADMI_DESPAGO", "Despago" },                     // btnDespago
                { "MNU_TALLER", "Taller" },                            // btnMenuTaller
                { "MNU_TALL_TALLERCAMIONES", "Camiones" },             // btnTallerCamiones
                { "MNU_TALL_TALLERREFACCIONES", "Refacciones" },       // btnTallerRefacciones
                { "MNU_NOMINAS", "Nóminas" },                          // btnNominas
                { "MNU_NOMI_REGISTRONOMINA", "Registro de nómina" },   // btnRegistroNomina
                { "MNU_NOMI_MOVIMIENTOSNOMINA", "Movimientos de nómina" }, // btnMovimientosNomina
                { "MNU_NOMI_NOMINAPRESTAMO", "Préstamos" },            // btnNominaPrestamo
                { "MNU_NOMI_CONSUMOSEMPLEADO", "Consumos de empleado" }, // btnConsumosEmpleado
                { "MNU_NOMI_VACACIONES", "Vacaciones e incapacidades" }, // btnVacaciones
                { "MNU_NOMI_EXTRAS", "Días extra" },                   // btnExtras
                { "MNU_NOMI_CATALOGOUNIFORMES", "Uniformes" },         // btnCatalogoUniformes
                { "MNU_NOMI_REPORTEMOVIMIENTOSNOMINA", "Reporte de movimientos" }, // btnReporteMovimientosNomina
                { "MNU_ANDAMIOS", "Andamios" },                        // btnMenuAndamios
                { "MNU_ANDA_RENTAANDAMIOS", "Renta de andamios" },     // btnRentaAndamios
                { "MNU_AYUDA", "Ayuda" },                              // btnAyuda
                { "MNU_AYUD_MANUALUSUARIO", "Manual de usuario" },     // btnManualUsuario
                { "MNU_AYUD_ACERCADE", "Acerca de" },                  // btnAcercaDe
            };
        }

        /// <summary>Codes of the buttons enabled without a permission: the submenu openers, exit and help.</summary>
        public static List<string> getListaMenuSiempreActivos()
        {
            // The fifteen codes are the twelve group openers plus MNU_ARCH_SALIR,
            // MNU_AYUD_MANUALUSUARIO and MNU_AYUD_ACERCADE. Because this is a List, a duplicate
            // code is not rejected. Taking a code out makes its button depend on the user holding
            // that permission. For example, removing MNU_ARCH_SALIR would disable the exit button
            // for users without MNU_ARCH_SALIR. A new group opener added to getListaMenu must also
            // be added here, or the opener itself will need a permission like any other button.
            // Each code here must match a key of getListaMenu exactly, including case.
            return new List<string> { "MNU_ARCHIVO", "MNU_ARCH_SALIR", "MNU_VENTAS", "MNU_CATALOGOS", "MNU_FINANCIERO", "MNU_INVENTARIO", "MNU_REPORTES", "MNU_FACTURAS", "MNU_ADMINISTRACION", "MNU_TALLER", "MNU_NOMINAS", "MNU_ANDAMIOS", "MNU_AYUDA", "MNU_AYUD_MANUALUSUARIO", "MNU_AYUD_ACERCADE" };
        }
    }
}
