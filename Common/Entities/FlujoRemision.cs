/*
 * Holds a remision's delivery-flow state: current status, truck and staff, the viaje number,
 * printer, and a timestamp plus user for each stage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.ValueObjects;
using Common.Objetos;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Entities
{
    public class FlujoRemision
    {
        public Camion camion { get; set; }
        public Empleado checador { get; set; }
        public Empleado chofer { get; set; }
        public FlujoPedido estatus { get; set; }
        /// <summary>
        /// Each stage usually has a fecha here and a matching usuario field below, and nothing
        /// keeps the pairs in step. A stage that has not happened leaves its fecha at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime fechaCancelado { get; set; }
        public DateTime fechaCargando { get; set; }
        public DateTime fechaClienteLleva { get; set; }
        public DateTime fechaEntregado { get; set; }
        public DateTime fechaFrente { get; set; }
        public DateTime fechaGuardado { get; set; }
        public DateTime fechaImpreso { get; set; }
        public DateTime fechaNoEntregado { get; set; }
        public DateTime fechaProceso { get; set; }
        public DateTime fechaRuta { get; set; }
        public long idRemision { get; set; }
        public long idSucursalFrente { get; set; }
        public string impresora { get; set; }
        public string motivoCancelacion { get; set; }
        public int numeroViaje { get; set; }
        public string observacionEntrega { get; set; }
        public string observacionNoEntregado { get; set; }
        public string observacionSalida { get; set; }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public List<ProductoEnvio> productosViaje { get; set; }
        public string usuarioCancelado { get; set; }
        public string usuarioCargando { get; set; }
        public string usuarioClienteLleva { get; set; }
        public string usuarioEntregado { get; set; }
        public string usuarioFrente { get; set; }
        public string usuarioImpresion { get; set; }
        public string usuarioNoEntregado { get; set; }
        public string usuarioProceso { get; set; }
        public string usuarioRuta { get; set; }
        /// <summary>
        /// viajeCompleto is a string, not a bool.
        /// </summary>
        public string viajeCompleto { get; set; }
    }
}
