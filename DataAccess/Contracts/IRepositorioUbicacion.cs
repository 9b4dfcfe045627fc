/*
 * Declares a location list with an esCombo flag, a by-id lookup, and guardar and actualizar, each
 * taking an Ubicacion and returning int. All default to LOCAL.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioUbicacion
    {
        List<Ubicacion> catalogo(bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        Ubicacion ubicacionPorId(long idUbicacion, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int guardar(Ubicacion ubicacion, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int actualizar(Ubicacion ubicacion, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
