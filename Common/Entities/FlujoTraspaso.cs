/*
 * Holds a transfer's flow status, viaje number, products for the viaje and a viajeCompleto text
 * flag.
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
    public class FlujoTraspaso
    {
        public FlujoPedido estatus { get; set; }
        public long idTraspaso { get; set; }
        public int numeroViaje { get; set; }
        public List<ProductoEnvio> productosViaje { get; set; }
        public string viajeCompleto { get; set; }
    }
}
