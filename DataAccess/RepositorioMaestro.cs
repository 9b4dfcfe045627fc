using Common.ValueObjects;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    /// <summary>
    /// Base of the repositories: runs SQL with the parameters the repository set, opening and
    /// disposing a connection for each call. A reader always returns a table, empty when there
    /// are no rows.
    /// </summary>
    public abstract class RepositorioMaestro : Conexion
    {
        protected List<MySqlParameter> parameters;
        protected List<SqlParameter> sqlParameters;

        public RepositorioMaestro()
        {
            parameters = new List<MySqlParameter>();
            sqlParameters = new List<SqlParameter>();
        }

        protected int ExecuteNonQuery(string sql, TipoConexion tipoConexion)
        {
            using (MySqlConnection connection = getConnection(tipoConexion))
            {
                connection.Open();
                using (MySqlCommand command = crearComando(sql, connection, true))
                {
                    return command.ExecuteNonQuery();
                }
            }
        }

        protected DataTable ExecuteReaderParameters(string sql, TipoConexion tipoConexion)
        {
            return leer(sql, tipoConexion, true);
        }

        protected DataTable ExecuteReader(string sql, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(sql, tipoConexion, false);
        }

        protected DataTable ExecuteReadersSql(string sql)
        {
            DataTable table = new DataTable();
            using (SqlConnection connection = getSqlConnection())
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                if (sqlParameters != null)
                {
                    command.Parameters.AddRange(sqlParameters.ToArray());
                }
                connection.Open();
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
                command.Parameters.Clear();
            }
            return table;
        }

        private static readonly Dictionary<string, long> ultimosIds = new Dictionary<string, long>();

        /// <summary>A new id: the model code followed by 16 characters of the server time.</summary>
        protected long nuevoId(string codigoModelo, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@CODIGO_MODELO", codigoModelo) };
            return idDistinto(codigoModelo, long.Parse(ExecuteReaderParameters("select CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as id", tipoConexion).Rows[0]["id"].ToString()));
        }

        /// <summary>
        /// The id, or the last one given for the model code plus 1 when it is not above it: ids
        /// asked for in the same hundredth of a second stay distinct.
        /// </summary>
        protected static long idDistinto(string codigoModelo, long id)
        {
            long ultimo;
            if (ultimosIds.TryGetValue(codigoModelo, out ultimo) && id <= ultimo)
                id = ultimo + 1;
            return ultimosIds[codigoModelo] = id;
        }

        /// <summary>
        /// The rows of the batch's first result set: in "update ...; select ..." that is the select.
        /// </summary>
        private DataTable leer(string sql, TipoConexion tipoConexion, bool conParametros)
        {
            DataTable table = new DataTable();
            using (MySqlConnection connection = getConnection(tipoConexion))
            {
                connection.Open();
                using (MySqlCommand command = crearComando(sql, connection, conParametros))
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
            }
            return table;
        }

        private MySqlCommand crearComando(string sql, MySqlConnection connection, bool conParametros)
        {
            MySqlCommand command = new MySqlCommand(sql, connection);
            if (conParametros && parameters != null)
            {
                foreach (MySqlParameter parameter in parameters)
                {
                    command.Parameters.Add(parameter.Clone());
                }
            }
            return command;
        }
    }
}
