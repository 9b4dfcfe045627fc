/*
 * Declares buscar, which returns a Renta for a RentaDTO, and pagar, which takes an id, a user name
 * and an EstatusVentas and returns bool.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;

namespace DataAccess.Contracts
{
    public interface IRepositorioRenta
    {
        Renta buscar(RentaDTO rentaDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        bool pagar(long idRenta, string usuarioPago, EstatusVentas estatusVentas, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
