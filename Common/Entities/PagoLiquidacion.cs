/*
 * Plain data holder with no behavior. It stores idProveedor and descripcionProveedor, a factura
 * string with fechaFactura, fechaRevision, fechaVencimiento and fechaPago, the ints
 * condicionesPago and dias, a double importe, an EstatusPagoLiquidacion, and modification audit
 * fields.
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
    public class PagoLiquidacion
    {
        public int condicionesPago { get; set; }
        public string descripcionProveedor { get; set; }
        /// <summary>
        /// This class does not compute dias from any of the dates. It holds whatever value the
        /// caller assigns, and 0 if it is never set.
        /// </summary>
        public int dias { get; set; }
        public EstatusPagoLiquidacion estatusFactura { get; set; }
        public string factura { get; set; }
        public DateTime fechaFactura { get; set; }
        public DateTime fechaModificacion { get; set; }
        public DateTime fechaPago { get; set; }
        public DateTime fechaRevision { get; set; }
        public DateTime fechaVencimiento { get; set; }
        public long idPagoLiquidacion { get; set; }
        public long idProveedor { get; set; }
        public double importe { get; set; }
        public string observaciones { get; set; }
        public string origen { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
