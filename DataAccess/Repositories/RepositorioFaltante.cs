/*
 * Reads a branch's out-of-stock reports for one status, with estatus shaping the query text from
 * ConsultaFaltantes and only the branch id bound as a parameter.
 */
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    /// <summary>
    /// Out-of-stock reports of a branch, as ConsultaFaltantes formats them (dates as text).
    /// </summary>
    public class RepositorioFaltante : RepositorioMaestro, IRepositorioFaltante
    {
        public DataTable buscarFaltantes(string estatus, long idSucursal, TipoConexion tipoConexion)
        {
            // A fresh list, so no parameter left by an earlier call on this repository is bound.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idSucursal", idSucursal));
            return ExecuteReaderParameters(new ConsultaFaltantes().buscarFaltantes(estatus).ToString(), tipoConexion);
        }
    }
}
