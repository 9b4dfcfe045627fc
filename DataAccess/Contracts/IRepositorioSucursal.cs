/*
 * Declares a branch list with an esCombo flag and a single branch by id. Both default to LOCAL.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioSucursal
    {
        IEnumerable<Sucursal> catalogo(bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        Sucursal sucursalPorId(long idSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
