/*
 * Looks up a branch's shortage records by status through RepositorioFaltante and returns them as a
 * DataTable, over the connection chosen in tipoConexion.
 */
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Data;

namespace Domain.Models
{
    public class FaltanteModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        /// <summary>estatus: "0" created, "1" attended, "2" cancelled, "3" all.</summary>
        public DataTable buscarFaltantes(string estatus, long idSucursal)
        {
            return new RepositorioFaltante().buscarFaltantes(estatus, idSucursal, tipoConexion);
        }
    }
}
