using Common.Catalogs;
using Common.Entities;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace Common.Utils
{
    /// <summary>
    /// Fixed catalogs of the program.
    /// </summary>
    public static class Listas
    {
        /// <summary>
        /// The connection catalog: each connection string of the configuration whose name is a
        /// branch id.
        /// </summary>
        public static List<CatalogoConexiones> catalogoConexiones()
        {
            List<CatalogoConexiones> conexiones = new List<CatalogoConexiones>();
            foreach (ConnectionStringSettings cadena in ConfigurationManager.ConnectionStrings)
            {
                long idSucursal;
                if (long.TryParse(cadena.Name, out idSucursal))
                {
                    conexiones.Add(new CatalogoConexiones { idSucursal = idSucursal, valor = cadena.ConnectionString });
                }
            }
            return conexiones;
        }

        /// <summary>-1 none chosen (frmRegistrarNomina resets to it and refuses it), then the branches of the
        /// connection catalog but the central one (appSetting idSucursalInternet).</summary>
        public static List<CatalogoGenerico> catalogoSucursales()
        {
            long idSucursalInternet;
            long.TryParse(ConfigurationManager.AppSettings["idSucursalInternet"], out idSucursalInternet);
            List<CatalogoGenerico> sucursales = catalogoConexiones().Where(c => c.idSucursal != idSucursalInternet)
                .Select(c => new CatalogoGenerico { idCatalogoGenerico = c.idSucursal, descripcion = "SUCURSAL " + c.idSucursal }).ToList();
            sucursales.Insert(0, new CatalogoGenerico { idCatalogoGenerico = -1, descripcion = "SELECCIONE..." });
            return sucursales;
        }

        /// <summary>Payment modes of a shipment (envio.modoEnvio), as ConsultaEnvios names them.</summary>
        public static List<CatalogoModoEnvio> catalogoModoEnvio()
        {
            return new List<CatalogoModoEnvio>
            {
                new CatalogoModoEnvio { idModoEnvio = 1, descripcion = "Por Cobrar", leyendaModoEnvio = "COBRAR AL ENTREGAR" },
                new CatalogoModoEnvio { idModoEnvio = 2, descripcion = "Pago Parcial", leyendaModoEnvio = "COBRAR EL RESTANTE AL ENTREGAR" },
                new CatalogoModoEnvio { idModoEnvio = 3, descripcion = "Pagado", leyendaModoEnvio = "PAGADO" },
                new CatalogoModoEnvio { idModoEnvio = 4, descripcion = "Firma", leyendaModoEnvio = "ENTREGAR CONTRA FIRMA" }
            };
        }

        /// <summary>Kinds of person (persona.tipoPersona).</summary>
        public static List<CatalogoTipoPersona> catalogoTipoPersona()
        {
            return new List<CatalogoTipoPersona>
            {
                new CatalogoTipoPersona { tipoPersona = "F", descripcion = "FÍSICA" },
                new CatalogoTipoPersona { tipoPersona = "M", descripcion = "MORAL" }
            };
        }

        /// <summary>Kinds of remission (remision.tipo): -1 none chosen (quotations; frmRemision refuses it
        /// on issuing), 1-3 as frmConvertir offers them, 4 as frmPrincipal turns an invoiced conversion (named as
        /// the payments board and ConsultaReporte name it: L#, no shipping charge).</summary>
        public static List<CatalogoTipoRemision> catalogoTipoRemision()
        {
            return new List<CatalogoTipoRemision>
            {
                new CatalogoTipoRemision { idTipo = -1, descripcion = "SELECCIONE..." },
                new CatalogoTipoRemision { idTipo = 1, descripcion = "PEDIDO" },
                new CatalogoTipoRemision { idTipo = 2, descripcion = "CRÉDITO" },
                new CatalogoTipoRemision { idTipo = 3, descripcion = "NOTA SIN ENVÍO" },
                new CatalogoTipoRemision { idTipo = 4, descripcion = "CLIENTE SE LO LLEVA" }
            };
        }

        /// <summary>Consumption concepts approved when they are registered: sales and cash cuts.</summary>
        public static List<string> conceptosAprobados()
        {
            return new List<string> { ConceptoNomina.CONCEPTO_VENTA, ConceptoNomina.CONCEPTO_CORTE_CAJA };
        }

        /// <summary>Payroll concepts whose amount may change once the payroll was downloaded: absences.</summary>
        public static List<string> conceptosModificarMonto()
        {
            return new List<string> { ConceptoNomina.FALTA_AUTORIZADA, ConceptoNomina.FALTA_REGISTRO };
        }

        /// <summary>Payroll concepts that apply to one week only (no period of weeks).</summary>
        public static List<string> conceptosSinPeriodos()
        {
            return new List<string> { ConceptoNomina.FALTA_AUTORIZADA, ConceptoNomina.FALTA_REGISTRO, ConceptoNomina.RETARDO };
        }

        /// <summary>Payroll concepts allowed once a week.</summary>
        public static List<string> conceptosUnicosPorSemana()
        {
            return new List<string> { ConceptoNomina.RETARDO };
        }

        /// <summary>Payment methods whose payments may never exceed the total: none of the known ones, since
        /// cash and vouchers exceed it to give change and the others are held to it once something is paid.</summary>
        public static List<int> formasPagoValidacionExcedente()
        {
            return new List<int>();
        }

        /// <summary>Codes of the shipping products: normal, Sunday and express.</summary>
        public static List<string> productosEnvio()
        {
            return new List<string> { "999999", "9999999", "99999999" };
        }

        public static List<string> versionCFDI()
        {
            return new List<string> { "4.0" };
        }
    }
}
