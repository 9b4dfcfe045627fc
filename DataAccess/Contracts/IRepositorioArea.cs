/*
 * Reads the area catalog, reads one employee's areas, and makes one call that either adds or
 * removes an employee-area link, chosen by quitar; every call defaults to the branch database.
 */
using Common.Catalogs;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioArea
    {
        IEnumerable<CatalogoArea> catalogo(bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        IEnumerable<CatalogoArea> empleadoAreas(long idEmpleado, bool esCombo, bool soloAsignadas, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int agregarQuitarArea(bool quitar, long idEmpleado, long idArea, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
