/*
 * Stores a client's balance in favour and the movements applied to it, each written and read by
 * id. The SQL text is built once per instance in readonly StringBuilder fields. Each method fills
 * the inherited parameters list and then runs one of those statements. guardarMovimiento and
 * actualizarMovimiento share parametrosMovimiento for their values, and both movement readers
 * share the same joined select and map rows through movimiento. Inserts take their ids from the
 * caller rather than from the database.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DataAccess.Repositories
{
    public class RepositorioSaldoFavor : RepositorioMaestro, IRepositorioSaldoFavor
    {
        private readonly StringBuilder insertSaldoFavor = new StringBuilder(string.Format("insert into {0} (idSaldoFavor,fechaCreacion,idCliente,saldoActual,usuarioCreacion) values (@idSaldoFavor,@fechaCreacion,@idCliente,@saldoActual,@usuarioCreacion)", Tablas.SALDO_FAVOR));
        /// <summary>
        /// Only saldoActual is written; fechaCreacion, idCliente and usuarioCreacion stay as they
        /// were inserted.
        /// </summary>
        private readonly StringBuilder updateSaldoFavor = new StringBuilder(string.Format("update {0} set saldoActual=@saldoActual where idSaldoFavor=@idSaldoFavor", Tablas.SALDO_FAVOR));
        private readonly StringBuilder selectSaldoFavorPorId = new StringBuilder(string.Format("select idSaldoFavor,fechaCreacion,idCliente,saldoActual,usuarioCreacion from {0} where idSaldoFavor=@idSaldoFavor", Tablas.SALDO_FAVOR));
        private readonly StringBuilder insertMovimiento = new StringBuilder(string.Format("insert into {0} (idMovimientoSaldoFavor,idSaldoFavor,tipo,origen,folio,comentarios,montoInicial,monto,montoFinal,fechaCreacion,usuarioCreacion) " +
            "values (@idMovimientoSaldoFavor,@idSaldoFavor,@tipo,@origen,@folio,@comentarios,@montoInicial,@monto,@montoFinal,@fechaCreacion,@usuarioCreacion)", Tablas.MOVIMIENTO_SALDO_FAVOR));
        /// <summary>
        /// The update leaves idSaldoFavor, fechaCreacion and usuarioCreacion unchanged, even though
        /// parametrosMovimiento also supplies values for them.
        /// </summary>
        private readonly StringBuilder updateMovimiento = new StringBuilder(string.Format("update {0} set tipo=@tipo,origen=@origen,folio=@folio,comentarios=@comentarios,montoInicial=@montoInicial,monto=@monto,montoFinal=@montoFinal " +
            "where idMovimientoSaldoFavor=@idMovimientoSaldoFavor", Tablas.MOVIMIENTO_SALDO_FAVOR));
        /// <summary>
        /// The select ends with a space and has no where clause, so callers append their own
        /// filter. The inner join with the balance table lets movements be filtered by B.idCliente,
        /// and it also drops any movement whose balance row does not exist.
        /// </summary>
        private readonly StringBuilder selectMovimientos = new StringBuilder(string.Format("select A.idMovimientoSaldoFavor,A.idSaldoFavor,A.tipo,A.origen,A.folio,A.comentarios,A.montoInicial,A.monto,A.montoFinal,A.fechaCreacion,A.usuarioCreacion " +
            "from {0} A inner join {1} B on (A.idSaldoFavor=B.idSaldoFavor) ", Tablas.MOVIMIENTO_SALDO_FAVOR, Tablas.SALDO_FAVOR));

        public int entityAdd(SaldoFavor saldoFavor, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idSaldoFavor", saldoFavor.idSaldoFavor));
            parameters.Add(new MySqlParameter("@fechaCreacion", saldoFavor.fechaCreacion));
            // saldoFavor.cliente must be set; a null cliente throws here before any SQL runs.
            parameters.Add(new MySqlParameter("@idCliente", saldoFavor.cliente.idCliente));
            parameters.Add(new MySqlParameter("@saldoActual", saldoFavor.saldoActual));
            parameters.Add(new MySqlParameter("@usuarioCreacion", saldoFavor.usuarioCreacion ?? ""));
            return ExecuteNonQuery(insertSaldoFavor.ToString(), tipoConexion);
        }

        public int entityUpdate(SaldoFavor saldoFavor, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idSaldoFavor", saldoFavor.idSaldoFavor));
            parameters.Add(new MySqlParameter("@saldoActual", saldoFavor.saldoActual));
            // Returns the count reported by ExecuteNonQuery, which is 0 when no balance has this
            // idSaldoFavor.
            return ExecuteNonQuery(updateSaldoFavor.ToString(), tipoConexion);
        }

        public SaldoFavor saldoFavorPorId(long idSaldoFavor, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idSaldoFavor", idSaldoFavor) };
            DataTable dt = ExecuteReaderParameters(selectSaldoFavorPorId.ToString(), tipoConexion);
            if (dt.Rows.Count == 0)
                return null;
            DataRow dr = dt.Rows[0];
            // The returned cliente holds only idCliente; its other fields stay at their defaults,
            // so a caller that needs the full client must load it separately.
            return new SaldoFavor
            {
                idSaldoFavor = long.Parse(dr["idSaldoFavor"].ToString()),
                fechaCreacion = DateTime.Parse(dr["fechaCreacion"].ToString()),
                cliente = new Cliente { idCliente = long.Parse(dr["idCliente"].ToString()) },
                saldoActual = double.Parse(dr["saldoActual"].ToString()),
                usuarioCreacion = dr["usuarioCreacion"].ToString()
            };
        }

        public int guardarMovimiento(MovimientosSaldoFavor movimiento, TipoConexion tipoConexion)
        {
            // parametrosMovimiento replaces the parameters list, so it must run right before the
            // ExecuteNonQuery that uses it.
            parametrosMovimiento(movimiento);
            return ExecuteNonQuery(insertMovimiento.ToString(), tipoConexion);
        }

        public int actualizarMovimiento(MovimientosSaldoFavor movimiento, TipoConexion tipoConexion)
        {
            parametrosMovimiento(movimiento);
            // Rows are matched on idMovimientoSaldoFavor, so the count is 0 when no movement has
            // that id.
            return ExecuteNonQuery(updateMovimiento.ToString(), tipoConexion);
        }

        public MovimientosSaldoFavor movimientoSaldoFavorPorId(long idMovimientoSaldoFavor, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idMovimientoSaldoFavor", idMovimientoSaldoFavor) };
            DataTable dt = ExecuteReaderParameters(selectMovimientos + "where A.idMovimientoSaldoFavor=@idMovimientoSaldoFavor", tipoConexion);
            // Only the first row is mapped; with no match the result is null.
            return dt.Rows.Count == 0 ? null : movimiento(dt.Rows[0]);
        }

        /// <summary>The client's movements, oldest first.</summary>
        public List<MovimientosSaldoFavor> movimientosSaldoFavor(long idCliente, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idCliente", idCliente) };
            List<MovimientosSaldoFavor> movimientos = new List<MovimientosSaldoFavor>();
            // Rows with the same fechaCreacion are ordered by idMovimientoSaldoFavor, so the order
            // is stable. An unknown client gives an empty list, not null.
            foreach (DataRow dr in ExecuteReaderParameters(selectMovimientos + "where B.idCliente=@idCliente order by A.fechaCreacion,A.idMovimientoSaldoFavor", tipoConexion).Rows)
                movimientos.Add(movimiento(dr));
            return movimientos;
        }

        private void parametrosMovimiento(MovimientosSaldoFavor movimiento)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idMovimientoSaldoFavor", movimiento.idMovimientoSaldoFavor));
            parameters.Add(new MySqlParameter("@idSaldoFavor", movimiento.idSaldoFavor));
            // tipo and origen are stored as their integer enum values and cast back in movimiento,
            // so changing the enum numbering changes the meaning of rows already stored.
            parameters.Add(new MySqlParameter("@tipo", (int)movimiento.tipo));
            parameters.Add(new MySqlParameter("@origen", (int)movimiento.origen));
            parameters.Add(new MySqlParameter("@folio", movimiento.folio));
            // Null comentarios and usuarioCreacion are stored as empty strings, so they read back
            // as "" rather than null.
            parameters.Add(new MySqlParameter("@comentarios", movimiento.comentarios ?? ""));
            parameters.Add(new MySqlParameter("@montoInicial", movimiento.montoInicial));
            parameters.Add(new MySqlParameter("@monto", movimiento.monto));
            parameters.Add(new MySqlParameter("@montoFinal", movimiento.montoFinal));
            parameters.Add(new MySqlParameter("@fechaCreacion", movimiento.fechaCreacion));
            parameters.Add(new MySqlParameter("@usuarioCreacion", movimiento.usuarioCreacion ?? ""));
        }

        /// <summary>
        /// Each column is read through ToString and then parsed, so a NULL in any numeric or date
        /// column makes the parse throw. montoInicial, monto and montoFinal are taken as stored,
        /// not recomputed.
        /// </summary>
        private static MovimientosSaldoFavor movimiento(DataRow dr)
        {
            return new MovimientosSaldoFavor
            {
                idMovimientoSaldoFavor = long.Parse(dr["idMovimientoSaldoFavor"].ToString()),
                idSaldoFavor = long.Parse(dr["idSaldoFavor"].ToString()),
                tipo = (TipoMovimientoFinanciero)int.Parse(dr["tipo"].ToString()),
                origen = (OrigenMovimientoFinanciero)int.Parse(dr["origen"].ToString()),
                folio = int.Parse(dr["folio"].ToString()),
                comentarios = dr["comentarios"].ToString(),
                montoInicial = double.Parse(dr["montoInicial"].ToString()),
                monto = double.Parse(dr["monto"].ToString()),
                montoFinal = double.Parse(dr["montoFinal"].ToString()),
                fechaCreacion = DateTime.Parse(dr["fechaCreacion"].ToString()),
                usuarioCreacion = dr["usuarioCreacion"].ToString()
            };
        }
    }
}
