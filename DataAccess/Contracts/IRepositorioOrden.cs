/*
 * Looks up one Orden by sucursal, consecutivo and TipoOrden.
 */
using Common.Entities;
using Common.ValueObjects;

namespace DataAccess.Contracts
{
    public interface IRepositorioOrden
    {
        Orden buscarOrden(long idSucursal, int consecutivo, TipoOrden tipoOrden, TipoConexion tipoConexion);
    }
}
