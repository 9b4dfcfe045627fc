/*
 * Slim remission check record: the status and its time, the remission id, and branch ids.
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
    public class ValidarRemisionSucursal
    {
        public int consecutivo { get; set; }
        public FlujoPedido estatus { get; set; }
        public DateTime fechaEstatus { get; set; }
        public long idRemision { get; set; }
        public long idSucursal { get; set; }
        /// <summary>
        /// Despite its name, sucursalDestino is a long id, unlike the string name in
        /// RemisionSucursal.
        /// </summary>
        public long sucursalDestino { get; set; }
    }
}
