/*
 * Plain data record for a remission moving between two branches. It holds the origin and
 * destination branch ids and names, the FlujoPedido status with the time it was set, and the
 * client and address shown with it.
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
    public class RemisionSucursal
    {
        public string cliente { get; set; }
        public int consecutivo { get; set; }
        public string direccion { get; set; }
        public FlujoPedido estatus { get; set; }
        public DateTime fecha { get; set; }
        public DateTime fechaEstatus { get; set; }
        public string filtro { get; set; }
        public long idRemision { get; set; }
        public int idRemisionSucursal { get; set; }
        /// <summary>
        /// Branch ids and branch names are separate fields, and nothing here keeps them in step.
        /// </summary>
        public long idSucursalDestino { get; set; }
        public long idSucursalOrigen { get; set; }
        public string sucursalDestino { get; set; }
        public string sucursalOrigen { get; set; }
    }
}
