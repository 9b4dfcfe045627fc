/*
 * Runs two parameterized reads through the inherited reader helper, each returning a DataTable:
 * one keyed by employee id, one by acquisition id. The SQL text comes from the
 * ConsultaAdquisiciones and ConsultaAdquisicion builders. Each call first replaces the inherited
 * parameters list.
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
    /// An employee's purchases (ConsultaAdquisiciones) and the products of one (ConsultaAdquisicion).
    /// </summary>
    public class RepositorioAdquisicion : RepositorioMaestro, IRepositorioAdquisicion
    {
        public DataTable adquisicionesEmpleado(long idEmpleado, TipoConexion tipoConexion)
        {
            // A fresh list replaces whatever an earlier call on this object left in the shared
            // field.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idEmpleado", idEmpleado));
            return ExecuteReaderParameters(new ConsultaAdquisiciones().selectAdquisicionesEmpleado().ToString(), tipoConexion);
        }

        public DataTable productosAdquisicion(long idAdquisicion, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idAdquisicion", idAdquisicion));
            return ExecuteReaderParameters(new ConsultaAdquisicion().productosAdquisicion().ToString(), tipoConexion);
        }
    }
}
