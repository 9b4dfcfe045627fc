/*
 * Sales ticket record: the attending user, status, amount, products, payment flag and payer, and
 * print count. It refers to its branch by id only.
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
    public class Ticket
    {
        public string atiende { get; set; }
        public int consecutivo { get; set; }
        public EstatusVentas estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaPago { get; set; }
        /// <summary>
        /// Ticket has three independent identifiers: identificador and consecutivo as int, and
        /// idTicket as long.
        /// </summary>
        public int identificador { get; set; }
        public long idSucursal { get; set; }
        public long idTicket { get; set; }
        public double monto { get; set; }
        public int numeroImpresion { get; set; }
        public bool pagado { get; set; }
        public List<ProductoTicket> productosTicket { get; set; }
        public string usuarioPago { get; set; }
    }
}
