/*
 * Reads and writes payments in two tables: single payment rows per element, and consolidated rows
 * that tie several elements to one shared idPagoConsolidado. Every method fills the inherited
 * parameters list and then runs one statement per query or per row, with table names taken from
 * Tablas. elementoPagado counts paid rows in both tables, so an element counts as paid either way.
 * pagoConsolidado creates the shared id on its first insert and reuses it for the rest of the
 * group.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    /// <summary>
    /// Payment rows of an element (pago) and the consolidated payments that group several elements
    /// under one id (pagoconsolidado).
    /// </summary>
    public class RepositorioPago : RepositorioMaestro, IRepositorioPago
    {
        /// <summary>The element's payment rows with their payment method's description.</summary>
        public DataTable pagosElemento(long idElemento, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idElemento", idElemento));
            // The left join keeps payments whose payment method has no match, giving them an empty
            // description instead of null; rows are ordered by idPago.
            return ExecuteReaderParameters(string.Format("select A.idPago,A.idFormaPago,ifnull(B.descripcion,'') as descripcion,A.monto,A.referencia,A.comision,A.cambio,A.estatus,A.fecha,A.usuario " +
                "from {0} A left join {1} B on (A.idFormaPago=B.idFormaPago) where A.idElemento=@idElemento order by A.idPago", Tablas.PAGO, Tablas.FORMA_PAGO), tipoConexion);
        }

        /// <summary>Every element of the consolidated payment that contains idElemento.</summary>
        public DataTable buscarPagoConsolidado(long idElemento, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idElemento", idElemento));
            // The subquery finds every consolidated id that includes the element, and the outer
            // query returns all rows under those ids, this element's own rows included. An element
            // that belongs to no consolidated payment gives an empty table.
            return ExecuteReaderParameters(string.Format("select A.* from {0} A where A.idPagoConsolidado in (select B.idPagoConsolidado from {0} B where B.idElemento=@idElemento) order by A.idElemento", Tablas.PAGO_CONSOLIDADO), tipoConexion);
        }

        /// <summary>True when the element has a paid row of its own or inside a paid consolidated payment.</summary>
        public bool elementoPagado(long idElemento, Elemento elemento, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idElemento", idElemento));
            parameters.Add(new MySqlParameter("@elemento", (int)elemento));
            parameters.Add(new MySqlParameter("@pagado", (int)EstatusPago.Pagado));
            // One row holds the sum of two counts. For example, no paid row in the payment table
            // and one in the consolidated table gives pagos = 1, so the result is true. Both
            // counts also filter on the element kind, so the same id under another kind does not
            // count.
            DataTable resultado = ExecuteReaderParameters(string.Format("select (select count(*) from {0} where idElemento=@idElemento and elemento=@elemento and estatus=@pagado) " +
                "+ (select count(*) from {1} where idElemento=@idElemento and elemento=@elemento and estatus=@pagado) as pagos", Tablas.PAGO, Tablas.PAGO_CONSOLIDADO), tipoConexion);
            return int.Parse(resultado.Rows[0]["pagos"].ToString()) > 0;
        }

        /// <summary>Inserts the payment rows; true when every row was written.</summary>
        public bool pagar(List<Pago> pagos, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Adds up the affected rows of each insert. With an empty list the sum 0 equals Count
            // 0, and the method returns true.
            int insertados = 0;
            foreach (Pago pago in pagos)
            {
                parameters = new List<MySqlParameter>();
                parameters.Add(new MySqlParameter("@elemento", (int)pago.elemento));
                parameters.Add(new MySqlParameter("@idElemento", pago.idElemento));
                parameters.Add(new MySqlParameter("@idFormaPago", pago.formaPago.idFormaPago));
                parameters.Add(new MySqlParameter("@monto", pago.monto));
                parameters.Add(new MySqlParameter("@comision", pago.comision));
                parameters.Add(new MySqlParameter("@cambio", pago.cambio));
                // A null reference, user or reporting user is stored as an empty string.
                parameters.Add(new MySqlParameter("@referencia", pago.referencia ?? ""));
                parameters.Add(new MySqlParameter("@estatus", (int)pago.estatus));
                parameters.Add(new MySqlParameter("@fecha", pago.fecha));
                parameters.Add(new MySqlParameter("@usuario", pago.usuario ?? ""));
                parameters.Add(new MySqlParameter("@usuarioReportar", pago.usuarioReportar ?? ""));
                insertados += ExecuteNonQuery(string.Format("insert into {0} (elemento,idElemento,idFormaPago,monto,comision,cambio,referencia,estatus,fecha,usuario,usuarioReportar) " +
                    "values (@elemento,@idElemento,@idFormaPago,@monto,@comision,@cambio,@referencia,@estatus,@fecha,@usuario,@usuarioReportar)", Tablas.PAGO), tipoConexion);
            }
            return insertados == pagos.Count;
        }

        /// <summary>One row per element under a single new id, which is returned.</summary>
        public long pagoConsolidado(List<PagoConsolidado> pagosConsolidado, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // 0 means no shared id exists yet, so the first insert sends @idPagoConsolidado as
            // null.
            long idPagoConsolidado = 0;
            foreach (PagoConsolidado pago in pagosConsolidado)
            {
                parameters = new List<MySqlParameter>();
                parameters.Add(new MySqlParameter("@idPagoConsolidado", idPagoConsolidado == 0 ? (object)null : idPagoConsolidado));
                parameters.Add(new MySqlParameter("@idElemento", pago.idElemento));
                parameters.Add(new MySqlParameter("@elemento", (int)pago.elemento));
                parameters.Add(new MySqlParameter("@tipoElemento", (int)pago.tipoElemento));
                parameters.Add(new MySqlParameter("@consecutivoElemento", pago.consecutivoElemento));
                parameters.Add(new MySqlParameter("@idSucursalElemento", pago.idSucursalElemento));
                parameters.Add(new MySqlParameter("@fechaElemento", pago.fechaElemento));
                parameters.Add(new MySqlParameter("@fecha", pago.fecha));
                parameters.Add(new MySqlParameter("@monto", pago.monto));
                parameters.Add(new MySqlParameter("@totalConsolidado", pago.totalConsolidado));
                parameters.Add(new MySqlParameter("@estatus", (int)pago.estatus));
                parameters.Add(new MySqlParameter("@esFrente", pago.esFrente));
                parameters.Add(new MySqlParameter("@referencia", pago.referencia ?? ""));
                parameters.Add(new MySqlParameter("@usuarioReportar", pago.usuarioReportar ?? ""));
                // The trailing select returns the id that was passed in, or last_insert_id() when
                // it was null. With three elements, the first insert might yield 57, and the next
                // two rows are then written with 57, so the whole group shares one id.
                DataTable resultado = ExecuteReaderParameters(string.Format("insert into {0} (idPagoConsolidado,idElemento,elemento,tipoElemento,consecutivoElemento,idSucursalElemento,fechaElemento,fecha,monto,totalConsolidado,estatus,esFrente,referencia,usuarioReportar) " +
                    "values (@idPagoConsolidado,@idElemento,@elemento,@tipoElemento,@consecutivoElemento,@idSucursalElemento,@fechaElemento,@fecha,@monto,@totalConsolidado,@estatus,@esFrente,@referencia,@usuarioReportar); " +
                    "select ifnull(@idPagoConsolidado,last_insert_id()) as id", Tablas.PAGO_CONSOLIDADO), tipoConexion);
                // The id read back here is the one the next pass of the loop sends.
                idPagoConsolidado = long.Parse(resultado.Rows[0]["id"].ToString());
            }
            // An empty list returns 0, since no insert ran.
            return idPagoConsolidado;
        }
    }
}
