/*
 * Returns a DataTable of faltantes for a status string and a sucursal.
 */
using Common.ValueObjects;
using System.Data;

namespace DataAccess.Contracts
{
    public interface IRepositorioFaltante
    {
        DataTable buscarFaltantes(string estatus, long idSucursal, TipoConexion tipoConexion);
    }
}
