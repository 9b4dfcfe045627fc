using Common.Entities;
using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class TicketModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public Ticket buscarTicket(Ticket ticket)
        {
            throw new NotImplementedException();
        }

        public bool pagar(long idTicket, EstatusVentas estatusVentas)
        {
            throw new NotImplementedException();
        }
    }
}
