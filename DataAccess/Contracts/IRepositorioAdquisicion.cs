/*
 * Two DataTable reads by id; unlike the other contracts here, tipoConexion has no default and must
 * be passed.
 */
using Common.ValueObjects;
using System.Data;

namespace DataAccess.Contracts
{
    public interface IRepositorioAdquisicion
    {
        DataTable adquisicionesEmpleado(long idEmpleado, TipoConexion tipoConexion);
        DataTable productosAdquisicion(long idAdquisicion, TipoConexion tipoConexion);
    }
}
