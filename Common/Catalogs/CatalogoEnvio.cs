/*
 * Row of the shipments list: shipment, remission and branch ids, consecutive and trip numbers,
 * origin, delivery mode, and the total with amount paid and remaining. Status and type are present
 * both as enums and as display text, in separate properties. Cancellation date, user and reason
 * sit beside the creation, delivery and payment dates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Entities;
using Common.ValueObjects;
using Common.Objetos;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Catalogs
{
    public class CatalogoEnvio
    {
        public double abono { get; set; }
        public string comentarios { get; set; }
        public int consecutivo { get; set; }
        public string descripcion { get; set; }
        public FlujoPedido estatus { get; set; }
        public string estatusDescripcion { get; set; }
        public DateTime fechaCancelacion { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaEntrega { get; set; }
        public DateTime fechaPago { get; set; }
        public long idEnvio { get; set; }
        public long idRemision { get; set; }
        public long idSucursal { get; set; }
        public string modoEnvio { get; set; }
        public string motivoCancelacion { get; set; }
        public int numeroViaje { get; set; }
        public string origen { get; set; }
        /// <summary>
        /// Stored on its own, not computed from total and abono, so it shows whatever value was
        /// loaded.
        /// </summary>
        public double restante { get; set; }
        public TipoEnvio tipo { get; set; }
        public string tipoCadena { get; set; }
        public double total { get; set; }
        public string usuarioCancelacion { get; set; }
    }
}
