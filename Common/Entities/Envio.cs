/*
 * Data holder for one shipment. It holds origin and destination branches, truck, driver and
 * checker, the remision and its product lines, money fields, and a timestamp and user for each
 * step.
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
    public class Envio
    {
        public double abono { get; set; }
        public AccionesEnvio accion { get; set; }
        public Camion camion { get; set; }
        public bool cancelarPedidoEnviado { get; set; }
        public Empleado checador { get; set; }
        public Empleado chofer { get; set; }
        public string comentarios { get; set; }
        public string envia { get; set; }
        /// <summary>
        /// A FlujoPedido status; nothing here ties it to which fecha fields are set.
        /// </summary>
        public FlujoPedido estatus { get; set; }
        public DateTime fechaBloqueo { get; set; }
        public DateTime fechaCancelacion { get; set; }
        public DateTime fechaCargado { get; set; }
        public DateTime fechaClienteLleva { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaEnRuta { get; set; }
        public DateTime fechaEntrega { get; set; }
        public DateTime fechaEntregado { get; set; }
        public DateTime fechaModificacion { get; set; }
        public DateTime fechaPago { get; set; }
        public DateTime fechaProceso { get; set; }
        public long idEnvio { get; set; }
        public CatalogoModoEnvio modoEnvio { get; set; }
        public bool montosCeros { get; set; }
        public string motivoCancelacion { get; set; }
        public int numeroImpresion { get; set; }
        public int numeroViaje { get; set; }
        public string observacionesEntrega { get; set; }
        public string observacionesSalida { get; set; }
        /// <summary>
        /// Typed as IEnumerable, so consumers can only enumerate it. If a deferred query is
        /// assigned, each enumeration runs it again.
        /// </summary>
        public IEnumerable<ProductoRemision> productosEnvio { get; set; }
        public Remision remision { get; set; }
        /// <summary>
        /// abono, restante and total are double; nothing enforces total = abono + restante.
        /// </summary>
        public double restante { get; set; }
        public Sucursal sucursalDestino { get; set; }
        public Sucursal sucursalOrigen { get; set; }
        public TipoEnvio tipo { get; set; }
        public double total { get; set; }
        public string usuarioCancelacion { get; set; }
        public string usuarioClienteLleva { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
        public string usuarioPago { get; set; }
    }
}
