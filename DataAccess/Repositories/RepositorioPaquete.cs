/*
 * Reads a package with its product list and writes one back, matching products by internal code
 * rather than by product id. The read turns each quantity into invariant-culture text, and the
 * write parses it back with the same culture, so both sides use a decimal point whatever the
 * current culture. Saving keeps the package's own id, rewrites its header and replaces its whole
 * product list.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace DataAccess.Repositories
{
    public class RepositorioPaquete : RepositorioMaestro, IRepositorioPaquete
    {
        /// <summary>
        /// A package by its code (porCodigo) or by its id, with its products (quantity and internal
        /// code); null when there is none.
        /// </summary>
        public Paquete buscarPaquetePorIdCodigo(long idPaquete, string codigo, bool porCodigo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Both parameters are always sent, though the where clause uses only one of them. A
            // null code becomes empty, and spaces are trimmed before matching.
            parameters = new List<MySqlParameter> { new MySqlParameter("@idPaquete", idPaquete), new MySqlParameter("@codigo", (codigo ?? "").Trim()) };
            DataTable dt = ExecuteReaderParameters(string.Format("select idPaquete,codigo,descripcion from {0} where {1}", Tablas.PAQUETE, porCodigo ? "codigo=@codigo" : "idPaquete=@idPaquete"), tipoConexion);
            if (dt.Rows.Count == 0) return null;
            Paquete paquete = new Paquete
            {
                idPaquete = Convert.ToInt64(dt.Rows[0]["idPaquete"]),
                codigo = dt.Rows[0]["codigo"].ToString(),
                descripcion = dt.Rows[0]["descripcion"].ToString(),
                productosPaquete = new List<ProductoPaquete>()
            };
            parameters = new List<MySqlParameter> { new MySqlParameter("@idPaquete", paquete.idPaquete) };
            foreach (DataRow dr in ExecuteReaderParameters(string.Format("select B.codigoInterno,A.cantidad from {0} A inner join {1} B on (A.idProducto=B.idProducto) where A.idPaquete=@idPaquete order by B.codigoInterno", Tablas.PRODUCTO_PAQUETE, Tablas.PRODUCTO), tipoConexion).Rows)
            {
                // For example, a quantity of 1.5 becomes the text "1.5" even where the current
                // culture writes 1,5.
                paquete.productosPaquete.Add(new ProductoPaquete
                {
                    codigo = dr["codigoInterno"].ToString(),
                    cantidad = Convert.ToDouble(dr["cantidad"]).ToString(CultureInfo.InvariantCulture)
                });
            }
            return paquete;
        }

        /// <summary>
        /// Writes a package copied from the other database: its header and its products (by the
        /// products' internal codes on this side).
        /// </summary>
        public long guardarPaquete(Paquete paquete, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idPaquete", paquete.idPaquete),
                new MySqlParameter("@codigo", paquete.codigo ?? ""),
                new MySqlParameter("@descripcion", paquete.descripcion ?? "")
            };
            // An existing id keeps its row and gets the new code and description; a new id is
            // inserted exactly as given.
            ExecuteNonQuery(string.Format("insert into {0} (idPaquete,codigo,descripcion) values (@idPaquete,@codigo,@descripcion) on duplicate key update codigo=@codigo,descripcion=@descripcion", Tablas.PAQUETE), tipoConexion);
            // This statement still uses the header's parameter list, which holds @idPaquete. The
            // old product rows are removed before the new ones go in.
            ExecuteNonQuery(string.Format("delete from {0} where idPaquete=@idPaquete", Tablas.PRODUCTO_PAQUETE), tipoConexion);
            // A null product list still clears the old products, leaving the package with none.
            foreach (ProductoPaquete producto in paquete.productosPaquete ?? new List<ProductoPaquete>())
            {
                parameters = new List<MySqlParameter>
                {
                    new MySqlParameter("@idPaquete", paquete.idPaquete),
                    new MySqlParameter("@codigo", producto.codigo),
                    new MySqlParameter("@cantidad", double.Parse(producto.cantidad, CultureInfo.InvariantCulture))
                };
                // The insert-from-select looks up the product by internal code on this side. A
                // code with no matching product inserts nothing and is skipped, and limit 1 takes
                // a single product when several share the code.
                ExecuteNonQuery(string.Format("insert into {0} (idPaquete,idProducto,cantidad) select @idPaquete,idProducto,@cantidad from {1} where codigoInterno=@codigo limit 1", Tablas.PRODUCTO_PAQUETE, Tablas.PRODUCTO), tipoConexion);
            }
            return paquete.idPaquete;
        }
    }
}
