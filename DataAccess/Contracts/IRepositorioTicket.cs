/*
 * Declares buscarTicket, which returns a Ticket for a Ticket, and pagar by ticket id and
 * EstatusVentas.
 */
using Common.Entities;
using Common.ValueObjects;

namespace DataAccess.Contracts
{
    public interface IRepositorioTicket
    {
        Ticket buscarTicket(Ticket ticket, TipoConexion tipoConexion = TipoConexion.LOCAL);
        bool pagar(long idTicket, EstatusVentas estatusVentas, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
