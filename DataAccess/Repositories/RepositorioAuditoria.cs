/*
 * Writes one audit row from five strings. The creation time is taken from the database clock, not
 * the application.
 */
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System.Collections.Generic;

namespace DataAccess.Repositories
{
    /// <summary>
    /// The audit trail (auditoria) that reporteAuditoria lists.
    /// </summary>
    public class RepositorioAuditoria : RepositorioMaestro, IRepositorioAuditoria
    {
        /// <summary>Writes one audit row stamped now; returns the rows written.</summary>
        public int guardar(string evento, string usuarioCreacion, string usuarioAutorizacion, string impresora, string maquina, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Every value goes through a named parameter. Only the table name is formatted into
            // the SQL text.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@evento", evento),
                new MySqlParameter("@usuarioCreacion", usuarioCreacion),
                new MySqlParameter("@usuarioAutorizacion", usuarioAutorizacion),
                new MySqlParameter("@impresora", impresora),
                new MySqlParameter("@maquina", maquina)
            };
            // fechaCreacion is now() on the database server, so rows written from different
            // machines share one clock.
            return ExecuteNonQuery(string.Format("insert into {0} (evento,usuarioCreacion,fechaCreacion,usuarioAutorizacion,impresora,maquina) values (@evento,@usuarioCreacion,now(),@usuarioAutorizacion,@impresora,@maquina)", Tablas.AUDITORIA), tipoConexion);
        }
    }
}
