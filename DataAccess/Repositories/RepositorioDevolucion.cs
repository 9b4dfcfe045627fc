/*
 * Reads returns made on a ticket or remission, on the connection chosen by TipoConexion.
 * existeDevolucion only checks for a row with estatus 0. buscarDevolucion loads one return by
 * folio and branch, then runs a second query keyed on that row's idDevolucion to get its product
 * lines joined to the product catalog. Each query reads its values from the inherited parameters
 * list, so the list is rebuilt right before every call.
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
    /// Returns (devolucion) made on a ticket or a remission.
    /// </summary>
    public class RepositorioDevolucion : RepositorioMaestro, IRepositorioDevolucion
    {
        /// <summary>Whether the element (elemento, idElemento) has a return in force (estatus 0; the report shows others as cancelled).</summary>
        public bool existeDevolucion(ElementoDevolucion elementoDevolucion, long idElemento, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The element kind is sent as its enum's integer value, so the stored elemento column
            // must use the same numbering.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@elemento", (int)elementoDevolucion),
                new MySqlParameter("@idElemento", idElemento)
            };
            // limit 1 stops at the first match; only whether any row came back matters, so several
            // returns for one element still give true.
            return ExecuteReaderParameters(string.Format("select idDevolucion from {0} where elemento=@elemento and idElemento=@idElemento and estatus=0 limit 1", Tablas.DEVOLUCION), tipoConexion).Rows.Count > 0;
        }

        /// <summary>
        /// The branch's return of that folio with its products (the unit price is the line's total over
        /// its quantity), or null; elemento 1 is a ticket, as reporteDevoluciones reads it.
        /// </summary>
        public Devolucion buscarDevolucion(int consecutivo, long idSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@consecutivo", consecutivo), new MySqlParameter("@idSucursal", idSucursal) };
            DataTable dt = ExecuteReaderParameters(string.Format("select * from {0} where consecutivo=@consecutivo and idSucursal=@idSucursal", Tablas.DEVOLUCION), tipoConexion);
            // When several rows share the folio and branch, only the first row returned is used.
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];
            Devolucion devolucion = new Devolucion
            {
                atiende = dr["atiende"].ToString(),
                consecutivo = Convert.ToDecimal(dr["consecutivo"]),
                consecutivoElemento = Convert.ToInt32(dr["consecutivoElemento"]),
                elemento = Convert.ToInt32(dr["elemento"]) == 1 ? Elemento.TICKET : Elemento.REMISION,
                fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"]),
                fechaElemento = Convert.ToDateTime(dr["fechaElemento"]),
                monto = Convert.ToDecimal(dr["monto"]),
                productosDevolucion = new List<ProductoDevolucion>()
            };
            // The list must be rebuilt here because the header query's parameters have no
            // @idDevolucion; the id is passed as the raw column value.
            parameters = new List<MySqlParameter> { new MySqlParameter("@idDevolucion", dr["idDevolucion"]) };
            foreach (DataRow producto in ExecuteReaderParameters(string.Format("select B.codigoInterno,B.descripcion,A.Cantidad,A.total from {0} A inner join {1} B on (A.idProducto=B.idProducto) where A.idDevolucion=@idDevolucion order by A.idProductoDevolucion", Tablas.PRODUCTO_DEVOLUCION, Tablas.PRODUCTO), tipoConexion).Rows)
            {
                double cantidad = Convert.ToDouble(producto["Cantidad"]);
                decimal total = Convert.ToDecimal(producto["total"]);
                // cantidadDevolver starts equal to the quantity returned. Example: Cantidad 4 and
                // total 100 give precio 25, while a zero quantity gives precio 0 instead of a
                // division by zero.
                devolucion.productosDevolucion.Add(new ProductoDevolucion { codigoInterno = producto["codigoInterno"].ToString(), descripcion = producto["descripcion"].ToString(), cantidad = cantidad, cantidadDevolver = cantidad, importe = total, precio = cantidad == 0 ? 0 : total / (decimal)cantidad });
            }
            return devolucion;
        }
    }
}
