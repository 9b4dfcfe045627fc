/*
 * Reads a ticket with its product lines, either by its id or by its day, consecutive and branch,
 * and updates a ticket's payment status. buscarTicket runs two queries in turn: first the ticket,
 * then its lines joined to the product table. The inherited parameters list is rebuilt between the
 * two queries.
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
    /// Tickets (ticket) with their product lines (productoticket).
    /// </summary>
    public class RepositorioTicket : RepositorioMaestro, IRepositorioTicket
    {
        /// <summary>
        /// By id when idTicket is set, otherwise by day (identificador, yyMMdd), consecutive and
        /// branch. Null when there is none.
        /// </summary>
        public Ticket buscarTicket(Ticket ticket, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idTicket", ticket.idTicket));
            parameters.Add(new MySqlParameter("@identificador", ticket.identificador));
            parameters.Add(new MySqlParameter("@consecutivo", ticket.consecutivo));
            parameters.Add(new MySqlParameter("@idSucursal", ticket.idSucursal));
            // All four values are always sent and the SQL picks the branch. An idTicket of 57
            // matches only that id, while an idTicket of 0 matches on identificador, consecutivo
            // and idSucursal together. Only the first matching row is read.
            DataTable tickets = ExecuteReaderParameters(string.Format("select * from {0} where (@idTicket<>0 and idTicket=@idTicket) " +
                "or (@idTicket=0 and identificador=@identificador and consecutivo=@consecutivo and idSucursal=@idSucursal)", Tablas.TICKET), tipoConexion);
            if (tickets.Rows.Count == 0)
            {
                return null;
            }
            DataRow fila = tickets.Rows[0];
            Ticket encontrado = new Ticket
            {
                idTicket = long.Parse(fila["idTicket"].ToString()),
                atiende = fila["atiende"].ToString(),
                consecutivo = int.Parse(fila["consecutivo"].ToString()),
                estatus = (EstatusVentas)int.Parse(fila["estatus"].ToString()),
                fechaCreacion = Convert.ToDateTime(fila["fechaCreacion"]),
                fechaPago = Convert.ToDateTime(fila["fechaPago"]),
                identificador = int.Parse(fila["identificador"].ToString()),
                idSucursal = long.Parse(fila["idSucursal"].ToString()),
                monto = double.Parse(fila["monto"].ToString()),
                numeroImpresion = int.Parse(fila["numeroImpresion"].ToString()),
                pagado = Convert.ToBoolean(fila["pagado"]),
                usuarioPago = fila["usuarioPago"].ToString(),
                productosTicket = new List<ProductoTicket>()
            };
            // The list is rebuilt so the line query carries only the found ticket's id, taken from
            // the row rather than from the argument.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idTicket", encontrado.idTicket));
            // The left join keeps lines whose product row is missing. ifnull then gives an empty
            // code and description and a zero price, sale quantity and reference, so the parses
            // below never meet NULL. Lines come back in idProductoTicket order.
            foreach (DataRow producto in ExecuteReaderParameters(string.Format("select A.idProducto,A.Cantidad,A.importe,A.total,ifnull(B.codigoInterno,'') as codigoInterno,ifnull(B.descripcion,'') as descripcion," +
                "ifnull(B.precioVenta,0) as precio,ifnull(B.cantidadVenta,0) as cantidadVenta,ifnull(B.productoReferencia,0) as productoReferencia " +
                "from {0} A left join {1} B on (A.idProducto=B.idProducto) where A.idTicket=@idTicket order by A.idProductoTicket", Tablas.PRODUCTO_TICKET, Tablas.PRODUCTO), tipoConexion).Rows)
            {
                // cantidad, importe and total come from the ticket line itself, while precio and
                // cantidadVenta are read from the product row at query time.
                encontrado.productosTicket.Add(new ProductoTicket
                {
                    idProducto = long.Parse(producto["idProducto"].ToString()),
                    cantidad = double.Parse(producto["Cantidad"].ToString()),
                    importe = double.Parse(producto["importe"].ToString()),
                    total = double.Parse(producto["total"].ToString()),
                    codigoInterno = producto["codigoInterno"].ToString(),
                    descripcion = producto["descripcion"].ToString(),
                    precio = double.Parse(producto["precio"].ToString()),
                    cantidadVenta = double.Parse(producto["cantidadVenta"].ToString()),
                    productoReferencia = long.Parse(producto["productoReferencia"].ToString())
                });
            }
            return encontrado;
        }

        /// <summary>Sets the status; pagado and fechaPago only for a full payment. False for an unknown id.</summary>
        public bool pagar(long idTicket, EstatusVentas estatusVentas, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idTicket", idTicket));
            parameters.Add(new MySqlParameter("@estatus", (int)estatusVentas));
            // pagado is true only for EstatusVentas.Pagado. fechaPago is sent as the current local
            // time on every call, whatever the status.
            parameters.Add(new MySqlParameter("@pagado", estatusVentas == EstatusVentas.Pagado));
            parameters.Add(new MySqlParameter("@fechaPago", DateTime.Now));
            // Returns true when ExecuteNonQuery reports at least one row for the id.
            return ExecuteNonQuery(string.Format("update {0} set estatus=@estatus,pagado=@pagado,fechaPago=@fechaPago where idTicket=@idTicket", Tablas.TICKET), tipoConexion) > 0;
        }
    }
}
