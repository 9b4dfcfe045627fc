/*
 * Keeps each client's credit balance and its ledger of charge and payment movements in MySQL. The
 * SQL is built once per instance into StringBuilder fields from Tablas names, and each method sets
 * the inherited parameters list right before running one of them on the connection chosen by
 * tipoConexion. entityAdd and guardarMovimiento draw a new id from nuevoId when the object has 0
 * and write it back onto the object; entityUpdate, actualizarMovimiento and procesarMovimientos
 * then change rows by that id. buscarSaldoCliente and movimientoCreditoPorId read rows back
 * through the shared movimiento mapper, while reporteMovimientos returns a DataTable already
 * formatted as text.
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
    public class RepositorioCredito : RepositorioMaestro, IRepositorioCredito
    {
        /// <summary>
        /// The insert supplies idCredito itself, because entityAdd fills it in before the insert.
        /// </summary>
        private readonly StringBuilder insertCredito = new StringBuilder(string.Format("insert into {0} (idCredito,creditoActual,fechaCreacion,idCliente,usuarioCreacion,fechaModificacion,usuarioModificacion) " +
            "values (@idCredito,@creditoActual,@fechaCreacion,@idCliente,@usuarioCreacion,@fechaModificacion,@usuarioModificacion)", Tablas.CREDITO));
        /// <summary>
        /// Only the balance and the modification fields change; the client and the creation data
        /// stay as stored.
        /// </summary>
        private readonly StringBuilder updateCredito = new StringBuilder(string.Format("update {0} set creditoActual=@creditoActual,fechaModificacion=@fechaModificacion,usuarioModificacion=@usuarioModificacion where idCredito=@idCredito", Tablas.CREDITO));
        /// <summary>
        /// Every column of a movement is written, including its id, procesado and fechaProceso.
        /// </summary>
        private readonly StringBuilder insertMovimiento = new StringBuilder(string.Format("insert into {0} (idMovimientoCredito,idCredito,tipo,origen,fechaOrigen,folio,idRemision,comentarios,montoInicial,monto,montoFinal,idSucursal,idSucursalProceso,idFormaPago,referencia,procesado,fechaProceso,fechaCreacion,usuarioCreacion) " +
            "values (@idMovimientoCredito,@idCredito,@tipo,@origen,@fechaOrigen,@folio,@idRemision,@comentarios,@montoInicial,@monto,@montoFinal,@idSucursal,@idSucursalProceso,@idFormaPago,@referencia,@procesado,@fechaProceso,@fechaCreacion,@usuarioCreacion)", Tablas.MOVIMIENTO_CREDITO));
        /// <summary>
        /// Copies the settlement state from the object, so it can also clear procesado.
        /// </summary>
        private readonly StringBuilder updateMovimiento = new StringBuilder(string.Format("update {0} set procesado=@procesado,fechaProceso=@fechaProceso,idSucursalProceso=@idSucursalProceso where idMovimientoCredito=@idMovimientoCredito", Tablas.MOVIMIENTO_CREDITO));
        /// <summary>
        /// Sets procesado to 1 and takes fechaProceso from the database server's clock through
        /// NOW(), not from the application.
        /// </summary>
        private readonly StringBuilder procesarMovimiento = new StringBuilder(string.Format("update {0} set procesado=1,fechaProceso=NOW(),idSucursalProceso=@idSucursalProceso where idMovimientoCredito=@idMovimientoCredito", Tablas.MOVIMIENTO_CREDITO));
        // Without a credit row the client still comes back, with its limit and a zero balance.
        private readonly StringBuilder selectCreditoCliente = new StringBuilder(string.Format("select ifnull(A.idCredito,0) as idCredito,B.idCliente,ifnull(A.creditoActual,0) as creditoActual,B.creditoMaximo," +
            "ifnull(A.fechaCreacion,'0001-01-01') as fechaCreacion,ifnull(A.usuarioCreacion,'') as usuarioCreacion,ifnull(A.fechaModificacion,'0001-01-01') as fechaModificacion,ifnull(A.usuarioModificacion,'') as usuarioModificacion " +
            "from {0} B left join {1} A on (A.idCliente=B.idCliente) where B.idCliente=@idCliente limit 1", Tablas.CLIENTE, Tablas.CREDITO));
        /// <summary>
        /// Starts from the credit table, so an unknown idCredito yields no row; a missing client
        /// only zeroes creditoMaximo.
        /// </summary>
        private readonly StringBuilder selectCreditoPorId = new StringBuilder(string.Format("select A.idCredito,A.idCliente,A.creditoActual,ifnull(B.creditoMaximo,0) as creditoMaximo,A.fechaCreacion,A.usuarioCreacion,A.fechaModificacion,A.usuarioModificacion " +
            "from {0} A left join {1} B on (A.idCliente=B.idCliente) where A.idCredito=@idCredito", Tablas.CREDITO, Tablas.CLIENTE));
        /// <summary>
        /// The branch table is joined twice, once for the branch of origin and once for the
        /// processing branch, and missing names become empty strings. The trailing space lets
        /// callers append their where clause.
        /// </summary>
        private readonly StringBuilder selectMovimientos = new StringBuilder(string.Format("select A.*,ifnull(B.descripcion,'') as sucursal,ifnull(C.descripcion,'') as sucursalProceso from {0} A " +
            "left join {1} B on (A.idSucursal=B.idSucursal) left join {1} C on (A.idSucursalProceso=C.idSucursal) ", Tablas.MOVIMIENTO_CREDITO, Tablas.SUCURSAL));
        /// <summary>
        /// Codes become text for the export: a tipo of 0 reads CARGO and any other value ABONO,
        /// while origen values 0, 1, 2 and 4 read NA, TICKET, REMISION and ENVIO, and any other
        /// number, such as 3, is shown as the number itself. seleccionado mirrors procesado, and
        /// fechaPago is empty unless the movement is processed.
        /// </summary>
        private readonly StringBuilder selectReporteMovimientos = new StringBuilder(string.Format("select A.idMovimientoCredito,A.idCredito,A.procesado as seleccionado," +
            "(case A.tipo when 0 then 'CARGO' else 'ABONO' end) as tipo,(case A.origen when 0 then 'NA' when 1 then 'TICKET' when 2 then 'REMISION' when 4 then 'ENVIO' else A.origen end) as origen," +
            "DATE_FORMAT(A.fechaOrigen,'%d/%m/%Y') as fechaOrigen,A.folio,A.comentarios,A.montoInicial,A.monto,A.montoFinal,DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaCreacion,A.usuarioCreacion," +
            "A.procesado,A.idRemision,A.idSucursal,ifnull(B.descripcion,'') as sucursal,A.idSucursalProceso as idSucursalPago,ifnull(C.descripcion,'') as sucursalPago," +
            "(case A.procesado when 1 then DATE_FORMAT(A.fechaProceso,'%d/%m/%Y %H:%i:%s') else '' end) as fechaPago " +
            "from {0} A left join {1} B on (A.idSucursal=B.idSucursal) left join {1} C on (A.idSucursalProceso=C.idSucursal) " +
            "where A.idCredito=@idCredito and date(A.fechaCreacion)>=date(@fechaInicio) order by A.fechaCreacion,A.idMovimientoCredito", Tablas.MOVIMIENTO_CREDITO, Tablas.SUCURSAL));

        /// <summary>Inserts the credit row (a new id when it has none); returns its id or 0.</summary>
        public long entityAdd(Credito credito, TipoConexion tipoConexion)
        {
            // An id of 0 means the credit is unsaved, so a new id is drawn and kept on the object
            // even if the insert then affects no rows.
            if (credito.idCredito == 0)
                credito.idCredito = nuevoId(credito.CODIGO_MODELO, tipoConexion);
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idCredito", credito.idCredito));
            parameters.Add(new MySqlParameter("@creditoActual", credito.creditoActual));
            parameters.Add(new MySqlParameter("@fechaCreacion", credito.fechaCreacion));
            // credito.cliente must not be null.
            parameters.Add(new MySqlParameter("@idCliente", credito.cliente.idCliente));
            // Null user names are stored as empty strings.
            parameters.Add(new MySqlParameter("@usuarioCreacion", credito.usuarioCreacion ?? ""));
            parameters.Add(new MySqlParameter("@fechaModificacion", credito.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", credito.usuarioModificacion ?? ""));
            // Returns the id only when the insert affected a row, and 0 otherwise.
            return ExecuteNonQuery(insertCredito.ToString(), tipoConexion) > 0 ? credito.idCredito : 0;
        }

        /// <summary>Updates the balance; returns the id, or 0 when no row has it.</summary>
        public long entityUpdate(Credito credito, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idCredito", credito.idCredito));
            parameters.Add(new MySqlParameter("@creditoActual", credito.creditoActual));
            parameters.Add(new MySqlParameter("@fechaModificacion", credito.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", credito.usuarioModificacion ?? ""));
            // Returns 0 when no row has the id, so callers can tell a missing credit from a saved
            // one.
            return ExecuteNonQuery(updateCredito.ToString(), tipoConexion) > 0 ? credito.idCredito : 0;
        }

        /// <summary>Inserts the movement (a new id when it has none); returns its id or 0.</summary>
        public long guardarMovimiento(MovimientosCredito movimiento, TipoConexion tipoConexion)
        {
            // Same rule as for credits: an id of 0 draws a new one, which is written back onto the
            // movement.
            if (movimiento.idMovimientoCredito == 0)
                movimiento.idMovimientoCredito = nuevoId(movimiento.CODIGO_MODELO, tipoConexion);
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idMovimientoCredito", movimiento.idMovimientoCredito));
            parameters.Add(new MySqlParameter("@idCredito", movimiento.idCredito));
            parameters.Add(new MySqlParameter("@tipo", (int)movimiento.tipo));
            parameters.Add(new MySqlParameter("@origen", (int)movimiento.origen));
            parameters.Add(new MySqlParameter("@fechaOrigen", movimiento.fechaOrigen));
            parameters.Add(new MySqlParameter("@folio", movimiento.folio));
            parameters.Add(new MySqlParameter("@idRemision", movimiento.idRemision));
            parameters.Add(new MySqlParameter("@comentarios", movimiento.comentarios ?? ""));
            parameters.Add(new MySqlParameter("@montoInicial", movimiento.montoInicial));
            parameters.Add(new MySqlParameter("@monto", movimiento.monto));
            parameters.Add(new MySqlParameter("@montoFinal", movimiento.montoFinal));
            // A movement without branch objects stores 0 as both branch ids.
            parameters.Add(new MySqlParameter("@idSucursal", movimiento.sucursal?.idSucursal ?? 0));
            parameters.Add(new MySqlParameter("@idSucursalProceso", movimiento.sucursalProceso?.idSucursal ?? 0));
            parameters.Add(new MySqlParameter("@idFormaPago", movimiento.idFormaPago));
            parameters.Add(new MySqlParameter("@referencia", movimiento.referencia ?? ""));
            parameters.Add(new MySqlParameter("@procesado", movimiento.procesado));
            parameters.Add(new MySqlParameter("@fechaProceso", movimiento.fechaProceso));
            parameters.Add(new MySqlParameter("@fechaCreacion", movimiento.fechaCreacion));
            parameters.Add(new MySqlParameter("@usuarioCreacion", movimiento.usuarioCreacion ?? ""));
            return ExecuteNonQuery(insertMovimiento.ToString(), tipoConexion) > 0 ? movimiento.idMovimientoCredito : 0;
        }

        /// <summary>Carries a movement's settlement (procesado, date, branch) over.</summary>
        public int actualizarMovimiento(MovimientosCredito movimiento, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idMovimientoCredito", movimiento.idMovimientoCredito));
            parameters.Add(new MySqlParameter("@procesado", movimiento.procesado));
            parameters.Add(new MySqlParameter("@fechaProceso", movimiento.fechaProceso));
            // A null sucursalProceso stores 0.
            parameters.Add(new MySqlParameter("@idSucursalProceso", movimiento.sucursalProceso?.idSucursal ?? 0));
            // Returns the driver's count for the update, which is 0 when the id matches no row.
            return ExecuteNonQuery(updateMovimiento.ToString(), tipoConexion);
        }

        /// <summary>Marks the charges a payment settles as processed at the given branch.</summary>
        public int procesarMovimientos(List<long> idsMovimiento, long idSucursalProceso, TipoConexion tipoConexion)
        {
            int procesados = 0;
            // Runs one update per id; the list must not be null, and an empty list runs nothing
            // and returns 0.
            foreach (long idMovimientoCredito in idsMovimiento)
            {
                parameters = new List<MySqlParameter>();
                parameters.Add(new MySqlParameter("@idMovimientoCredito", idMovimientoCredito));
                parameters.Add(new MySqlParameter("@idSucursalProceso", idSucursalProceso));
                // Ids that match no row add 0, so the total can be lower than the number of ids
                // passed.
                procesados += ExecuteNonQuery(procesarMovimiento.ToString(), tipoConexion);
            }
            return procesados;
        }

        /// <summary>The credit by id (porId) or the client's, with its movements since fechaInicio; null when not found.</summary>
        public Credito buscarSaldoCliente(long idCliente, DateTime fechaInicio, long idCredito, bool porId, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idCliente", idCliente));
            // Both ids are bound so that either query can run; each query uses only the one it
            // needs.
            parameters.Add(new MySqlParameter("@idCredito", idCredito));
            // porId chooses the query: by credit id, or by client, where a client without a credit
            // row still comes back with an idCredito of 0.
            DataTable dt = ExecuteReaderParameters((porId ? selectCreditoPorId : selectCreditoCliente).ToString(), tipoConexion);
            if (dt.Rows.Count == 0)
                return null;
            DataRow dr = dt.Rows[0];
            // The "0001-01-01" placeholders of a client without credit parse back to
            // DateTime.MinValue.
            Credito credito = new Credito
            {
                idCredito = long.Parse(dr["idCredito"].ToString()),
                cliente = new Cliente { idCliente = long.Parse(dr["idCliente"].ToString()) },
                creditoActual = double.Parse(dr["creditoActual"].ToString()),
                creditoMaximo = double.Parse(dr["creditoMaximo"].ToString()),
                fechaCreacion = DateTime.Parse(dr["fechaCreacion"].ToString()),
                usuarioCreacion = dr["usuarioCreacion"].ToString(),
                fechaModificacion = DateTime.Parse(dr["fechaModificacion"].ToString()),
                usuarioModificacion = dr["usuarioModificacion"].ToString()
            };
            parameters = new List<MySqlParameter>();
            // Movements are looked up by the id just read, so for a client without credit they are
            // the ones stored under an idCredito of 0.
            parameters.Add(new MySqlParameter("@idCredito", credito.idCredito));
            parameters.Add(new MySqlParameter("@fechaInicio", fechaInicio));
            credito.movimientos = new List<MovimientosCredito>();
            // Uses the same filter and order as selectReporteMovimientos: movements created on or
            // after the date of fechaInicio, in creation order, with the id breaking ties.
            foreach (DataRow fila in ExecuteReaderParameters(selectMovimientos + "where A.idCredito=@idCredito and date(A.fechaCreacion)>=date(@fechaInicio) order by A.fechaCreacion,A.idMovimientoCredito", tipoConexion).Rows)
                credito.movimientos.Add(movimiento(fila));
            return credito;
        }

        public MovimientosCredito movimientoCreditoPorId(long idMovimientoCredito, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idMovimientoCredito", idMovimientoCredito) };
            DataTable dt = ExecuteReaderParameters(selectMovimientos + "where A.idMovimientoCredito=@idMovimientoCredito", tipoConexion);
            // Returns null when no movement has the id.
            return dt.Rows.Count == 0 ? null : movimiento(dt.Rows[0]);
        }

        /// <summary>The credit's movements since fechaInicio as the export shows them.</summary>
        public DataTable reporteMovimientos(long idCredito, DateTime fechaInicio, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idCredito", idCredito));
            parameters.Add(new MySqlParameter("@fechaInicio", fechaInicio));
            // The columns here are already text in the export's formats, so tipo, origen and the
            // dates differ from what the movimiento mapper reads.
            return ExecuteReaderParameters(selectReporteMovimientos.ToString(), tipoConexion);
        }

        /// <summary>
        /// Maps a row of selectMovimientos; the sucursal and sucursalProceso names come from that
        /// query's joined columns, so other queries cannot feed it.
        /// </summary>
        private static MovimientosCredito movimiento(DataRow dr)
        {
            bool procesado = Convert.ToBoolean(dr["procesado"]);
            // fechaProceso is parsed even when the movement is not processed.
            DateTime fechaProceso = DateTime.Parse(dr["fechaProceso"].ToString());
            // seleccionado starts equal to procesado, and fechaProcesoStr is filled only for
            // processed movements; for example, a time of 14:05 shows as 14:05:00 after the day,
            // month and year.
            return new MovimientosCredito
            {
                idMovimientoCredito = long.Parse(dr["idMovimientoCredito"].ToString()),
                idCredito = long.Parse(dr["idCredito"].ToString()),
                tipo = (TipoMovimientoFinanciero)int.Parse(dr["tipo"].ToString()),
                origen = (OrigenMovimientoFinanciero)int.Parse(dr["origen"].ToString()),
                fechaOrigen = DateTime.Parse(dr["fechaOrigen"].ToString()),
                folio = int.Parse(dr["folio"].ToString()),
                idRemision = long.Parse(dr["idRemision"].ToString()),
                comentarios = dr["comentarios"].ToString(),
                montoInicial = double.Parse(dr["montoInicial"].ToString()),
                monto = double.Parse(dr["monto"].ToString()),
                montoFinal = double.Parse(dr["montoFinal"].ToString()),
                sucursal = new Sucursal { idSucursal = long.Parse(dr["idSucursal"].ToString()) },
                sucursalStr = dr["sucursal"].ToString(),
                sucursalProceso = new Sucursal { idSucursal = long.Parse(dr["idSucursalProceso"].ToString()) },
                sucursalProcesoStr = dr["sucursalProceso"].ToString(),
                idFormaPago = int.Parse(dr["idFormaPago"].ToString()),
                referencia = dr["referencia"].ToString(),
                procesado = procesado,
                seleccionado = procesado,
                fechaProceso = fechaProceso,
                fechaProcesoStr = procesado ? fechaProceso.ToString("dd/MM/yyyy HH:mm:ss") : "",
                fechaCreacion = DateTime.Parse(dr["fechaCreacion"].ToString()),
                usuarioCreacion = dr["usuarioCreacion"].ToString()
            };
        }
    }
}
