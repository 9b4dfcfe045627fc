/*
 * Loads one rental and its product lines, and records a rental's payment, against the renta and
 * productorenta tables. buscar runs two queries in order: it reads the rental header first, then
 * uses that row's idRenta to read the product lines. Each query's values go through the inherited
 * parameters field, which is rebuilt right before it. Every query and update uses the connection
 * named by tipoConexion, which defaults to LOCAL.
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
    /// Rentals (renta) with their product lines (productorenta).
    /// </summary>
    public class RepositorioRenta : RepositorioMaestro, IRepositorioRenta
    {
        /// <summary>By id when idRenta is set, otherwise by consecutive. Null when there is none.</summary>
        public Renta buscar(RentaDTO rentaDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Both keys are bound on every call, and the where clause picks one. With idRenta 7
            // only the row whose id is 7 can match. With idRenta 0 and consecutivo 15 the rental
            // with folio 15 is matched instead.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRenta", rentaDTO.idRenta));
            parameters.Add(new MySqlParameter("@consecutivo", rentaDTO.consecutivo));
            DataTable rentas = ExecuteReaderParameters(string.Format("select * from {0} where (@idRenta<>0 and idRenta=@idRenta) or (@idRenta=0 and consecutivo=@consecutivo)", Tablas.RENTA), tipoConexion);
            if (rentas.Rows.Count == 0)
            {
                return null;
            }
            // Only the first row returned is read, and the query has no order by. The customer,
            // address and branch are filled with their ids only.
            DataRow fila = rentas.Rows[0];
            Renta renta = new Renta
            {
                idRenta = long.Parse(fila["idRenta"].ToString()),
                atiende = fila["atiende"].ToString(),
                consecutivo = int.Parse(fila["consecutivo"].ToString()),
                envioExpress = Convert.ToBoolean(fila["envioExpress"]),
                estatus = (EstatusVentas)int.Parse(fila["estatus"].ToString()),
                esTransferencia = Convert.ToBoolean(fila["esTransferencia"]),
                fechaCreacion = Convert.ToDateTime(fila["fechaCreacion"]),
                fechaInicio = Convert.ToDateTime(fila["fechaInicio"]),
                fechaPago = Convert.ToDateTime(fila["fechaPago"]),
                impreso = Convert.ToBoolean(fila["impreso"]),
                numeroImpresion = int.Parse(fila["numeroImpresion"].ToString()),
                pagado = Convert.ToBoolean(fila["pagado"]),
                total = double.Parse(fila["total"].ToString()),
                usuarioPago = fila["usuarioPago"].ToString(),
                cliente = new Cliente { idCliente = long.Parse(fila["idCliente"].ToString()) },
                domicilio = new Domicilio { idDomicilio = long.Parse(fila["idDomicilio"].ToString()) },
                sucursal = new Sucursal { idSucursal = long.Parse(fila["idSucursal"].ToString()) },
                productosRenta = new List<ProductoRenta>()
            };
            // The list is rebuilt so the lines query gets only the rental id, not the consecutivo
            // bound for the header query.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRenta", renta.idRenta));
            // The left join keeps a line whose product has no matching row in the product table.
            // Its codigoInterno and descripcion then come back as empty text rather than null.
            // Lines are read in ascending idProductoRenta order.
            foreach (DataRow producto in ExecuteReaderParameters(string.Format("select A.*,ifnull(B.codigoInterno,'') as codigoInterno,ifnull(B.descripcion,'') as descripcion " +
                "from {0} A left join {1} B on (A.idProducto=B.idProducto) where A.idRenta=@idRenta order by A.idProductoRenta", Tablas.PRODUCTO_RENTA, Tablas.PRODUCTO), tipoConexion).Rows)
            {
                renta.productosRenta.Add(new ProductoRenta
                {
                    idProductoRenta = long.Parse(producto["idProductoRenta"].ToString()),
                    idRenta = renta.idRenta,
                    idProducto = long.Parse(producto["idProducto"].ToString()),
                    cantidad = double.Parse(producto["Cantidad"].ToString()),
                    codigoInterno = producto["codigoInterno"].ToString(),
                    descripcion = producto["descripcion"].ToString(),
                    importe = (int)Convert.ToDecimal(producto["importe"]),
                    precio = (int)Convert.ToDecimal(producto["precio"]),
                    total = (int)Convert.ToDecimal(producto["total"])
                });
            }
            return renta;
        }

        /// <summary>As a delivery note is paid: status, pagado (0 only for Pendiente), fechaPago and usuarioPago.</summary>
        public bool pagar(long idRenta, string usuarioPago, EstatusVentas estatusVentas, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRenta", idRenta));
            parameters.Add(new MySqlParameter("@estatus", (int)estatusVentas));
            parameters.Add(new MySqlParameter("@pagado", estatusVentas != EstatusVentas.Pendiente));
            // The payment time is the local clock when this update runs, not a value supplied by
            // the caller.
            parameters.Add(new MySqlParameter("@fechaPago", DateTime.Now));
            parameters.Add(new MySqlParameter("@usuarioPago", usuarioPago));
            // Returns true when at least one row changed, and false when no rental has that id.
            return ExecuteNonQuery(string.Format("update {0} set estatus=@estatus,pagado=@pagado,fechaPago=@fechaPago,usuarioPago=@usuarioPago where idRenta=@idRenta", Tablas.RENTA), tipoConexion) > 0;
        }
    }
}
