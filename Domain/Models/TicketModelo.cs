/*
 * Tickets are looked up and paid with a given sales status through a RepositorioTicket, each call
 * forwarding tipoConexion, which is LOCAL unless set first.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;

namespace Domain.Models
{
    public class TicketModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;
        private RepositorioTicket repositorioTicket = new RepositorioTicket();

        public Ticket buscarTicket(Ticket ticket)
        {
            return repositorioTicket.buscarTicket(ticket, tipoConexion);
        }

        public bool pagar(long idTicket, EstatusVentas estatusVentas)
        {
            return repositorioTicket.pagar(idTicket, estatusVentas, tipoConexion);
        }
    }
}
