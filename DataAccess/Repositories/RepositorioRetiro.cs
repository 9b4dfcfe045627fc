/*
 * Keeps per-user daily cash totals in retirodiario and records withdrawals in retiro against them.
 * guardarRetiroDiario adds to a day's total and then rereads it through buscarRetiroDiario.
 * guardarRetiro inserts a withdrawal and subtracts its amount from the matching daily total in one
 * batch. Every method rebuilds the inherited parameters list before each query, since the Execute
 * calls take only the SQL text and the connection type.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    /// <summary>
    /// The day's cash per user (retirodiario), keyed by the day as yyMMdd (identificador) and the
    /// user it is reported for, and the withdrawals taken from it (retiro).
    /// </summary>
    public class RepositorioRetiro : RepositorioMaestro, IRepositorioRetiro
    {
        /// <summary>The user's record for the day, or null.</summary>
        public RetiroDiario buscarRetiroDiario(RetiroDiario retiroDiario, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@identificador", retiroDiario.identificador));
            // A null usuarioReportar is sent as an empty string, so it matches only rows stored
            // with an empty user.
            parameters.Add(new MySqlParameter("@usuarioReportar", retiroDiario.usuarioReportar ?? ""));
            DataTable retiros = ExecuteReaderParameters(string.Format("select * from {0} where identificador=@identificador and usuarioReportar=@usuarioReportar", Tablas.RETIRO_DIARIO), tipoConexion);
            if (retiros.Rows.Count == 0)
            {
                return null;
            }
            DataRow fila = retiros.Rows[0];
            return new RetiroDiario
            {
                identificador = int.Parse(fila["identificador"].ToString()),
                montoActual = double.Parse(fila["montoActual"].ToString()),
                usuarioCreacion = fila["usuarioCreacion"].ToString(),
                usuarioReportar = fila["usuarioReportar"].ToString(),
                fechaCreacion = Convert.ToDateTime(fila["fechaCreacion"]),
                sucursal = retiroDiario.sucursal
            };
        }

        /// <summary>Adds montoAumentar to the day's record, creating it the first time; returns it as stored.</summary>
        public RetiroDiario guardarRetiroDiario(RetiroDiario retiroDiario, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@identificador", retiroDiario.identificador));
            parameters.Add(new MySqlParameter("@usuarioReportar", retiroDiario.usuarioReportar ?? ""));
            parameters.Add(new MySqlParameter("@montoAumentar", retiroDiario.montoAumentar));
            parameters.Add(new MySqlParameter("@usuarioCreacion", retiroDiario.usuarioCreacion ?? ""));
            parameters.Add(new MySqlParameter("@fechaCreacion", retiroDiario.fechaCreacion));
            // The update adds to the running total. A result of 0 rows means this user has no row
            // for the day yet, and only then does the insert run, with montoAumentar as the
            // starting montoActual. For example, a stored 500 with montoAumentar 200 becomes 700,
            // while a missing row is created holding 200.
            if (ExecuteNonQuery(string.Format("update {0} set montoActual=montoActual+@montoAumentar where identificador=@identificador and usuarioReportar=@usuarioReportar", Tablas.RETIRO_DIARIO), tipoConexion) == 0)
            {
                ExecuteNonQuery(string.Format("insert into {0} (identificador,usuarioReportar,montoActual,usuarioCreacion,fechaCreacion) values (@identificador,@usuarioReportar,@montoAumentar,@usuarioCreacion,@fechaCreacion)", Tablas.RETIRO_DIARIO), tipoConexion);
            }
            // Rereading returns the total as stored rather than the argument, since montoActual is
            // computed in the database.
            return buscarRetiroDiario(retiroDiario, tipoConexion);
        }

        /// <summary>
        /// Saves a withdrawal under the next folio, who authorises it as usuarioReportar, and takes its
        /// amount from the day's record it joins in reporteRetiros (identificador and usuarioCreacion).
        /// </summary>
        public Retiro guardarRetiro(Retiro retiro, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@identificador", retiro.identificador));
            parameters.Add(new MySqlParameter("@montoDisponible", retiro.montoDisponible));
            parameters.Add(new MySqlParameter("@montoRetirado", retiro.montoRetirado));
            parameters.Add(new MySqlParameter("@numeroImpresion", retiro.numeroImpresion));
            parameters.Add(new MySqlParameter("@usuarioCreacion", retiro.usuarioCreacion ?? ""));
            parameters.Add(new MySqlParameter("@usuarioReportar", retiro.usuarioAutoriza ?? ""));
            parameters.Add(new MySqlParameter("@fechaCreacion", retiro.fechaCreacion));
            // The three statements run as one batch. The new consecutivo is one above the highest
            // in the whole retiro table, so 41 gives 42 and an empty table gives 1 through ifnull.
            // The daily total matched on identificador and usuarioCreacion is reduced by
            // montoRetirado. last_insert_id() then picks out the row this insert created, so its
            // consecutivo can be read back.
            DataTable dt = ExecuteReaderParameters(string.Format("insert into {0} (consecutivo,identificador,montoDisponible,montoRetirado,numeroImpresion,usuarioCreacion,usuarioReportar,fechaCreacion) " +
                "select ifnull(max(consecutivo),0)+1,@identificador,@montoDisponible,@montoRetirado,@numeroImpresion,@usuarioCreacion,@usuarioReportar,@fechaCreacion from {0}; " +
                "update {1} set montoActual=montoActual-@montoRetirado where identificador=@identificador and usuarioCreacion=@usuarioCreacion; " +
                "select consecutivo from {0} where idRetiro=last_insert_id()", Tablas.RETIRO, Tablas.RETIRO_DIARIO), tipoConexion);
            // Only consecutivo is written back to the argument, and the argument itself is
            // returned.
            retiro.consecutivo = decimal.Parse(dt.Rows[0]["consecutivo"].ToString());
            return retiro;
        }
    }
}
