/*
 * Describes a shipment of a remission with the ids of the shipment, the remission and the origin,
 * destination and paying branches, its type, the exists and paid flags and a legend; estatus uses
 * the FlujoPedido stages that ConsultaRemision.updateFlujoPedido writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Objetos
{
    public class EnvioDTO
    {
        public int consecutivo { get; set; }
        public FlujoPedido estatus { get; set; }
        public bool existe { get; set; }
        public long idEnvio { get; set; }
        public long idRemision { get; set; }
        public long idSucursalDestino { get; set; }
        public long idSucursalOrigen { get; set; }
        public long idSucursalPago { get; set; }
        public string leyendaModoEnvio { get; set; }
        public bool pagado { get; set; }
        public TipoEnvio tipo { get; set; }
    }
}
