/*
 * Stores an internal-use record with its product lines and reads one back by folio. guardar runs a
 * single batch that inserts the header under the next folio and selects back the new id and folio.
 * It then inserts each product line under that id. buscar reads the header first and then its
 * lines. The inherited parameters list is rebuilt before each statement, because the base executor
 * sends whatever list is current.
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
    /// Goods taken for internal use (usointerno, read by reporteUsoInterno) with their products
    /// (productousointerno).
    /// </summary>
    public class RepositorioUsoInterno : RepositorioMaestro, IRepositorioUsoInterno
    {
        /// <summary>Saves a new one (AUTO_INCREMENT id) with the next folio and its products; returns it with both.</summary>
        public UsoInterno guardar(UsoInterno usoInterno, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Null text fields are sent as empty strings.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@solicita", usoInterno.solicita ?? ""));
            parameters.Add(new MySqlParameter("@autoriza", usoInterno.autoriza ?? ""));
            parameters.Add(new MySqlParameter("@entrega", usoInterno.entrega ?? ""));
            parameters.Add(new MySqlParameter("@comentarios", usoInterno.comentarios ?? ""));
            parameters.Add(new MySqlParameter("@estatus", usoInterno.estatus));
            parameters.Add(new MySqlParameter("@fechaCreacion", usoInterno.fechaCreacion));
            // consecutivo is one more than the table's highest folio, and ifnull makes it 1 on an
            // empty table. For example, a highest folio of 41 gives 42. Both statements run on one
            // connection, so last_insert_id() points at this insert. The base reader fills the
            // table from the select, since the insert returns no rows.
            DataTable dt = ExecuteReaderParameters(string.Format("insert into {0} (consecutivo,solicita,autoriza,entrega,comentarios,estatus,fechaCreacion) " +
                "select ifnull(max(consecutivo),0)+1,@solicita,@autoriza,@entrega,@comentarios,@estatus,@fechaCreacion from {0}; " +
                "select idUsoInterno,consecutivo from {0} where idUsoInterno=last_insert_id()", Tablas.USO_INTERNO), tipoConexion);
            // The id and folio come back from the select in the batch and are written onto the
            // same object that is returned.
            usoInterno.idUsoInterno = long.Parse(dt.Rows[0]["idUsoInterno"].ToString());
            usoInterno.consecutivo = decimal.Parse(dt.Rows[0]["consecutivo"].ToString());
            // Lines are inserted only after the header exists so that they can carry its id. A
            // null productosUsoInterno throws here, after the header is already stored.
            foreach (ProductoUsoInterno producto in usoInterno.productosUsoInterno)
            {
                // A fresh list for each line keeps one line's values from carrying into the next
                // insert.
                parameters = new List<MySqlParameter>();
                parameters.Add(new MySqlParameter("@idUsoInterno", usoInterno.idUsoInterno));
                parameters.Add(new MySqlParameter("@codigoInterno", producto.codigoInterno));
                parameters.Add(new MySqlParameter("@descripcion", producto.descripcion));
                parameters.Add(new MySqlParameter("@cantidad", producto.cantidad));
                ExecuteNonQuery(string.Format("insert into {0} (idUsoInterno,codigoInterno,descripcion,cantidad) values (@idUsoInterno,@codigoInterno,@descripcion,@cantidad)", Tablas.PRODUCTO_USO_INTERNO), tipoConexion);
            }
            return usoInterno;
        }

        /// <summary>The one of that folio with its products, or null.</summary>
        public UsoInterno buscar(int consecutivo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Only the first matching row is read. The result is null when no record has that
            // folio.
            parameters = new List<MySqlParameter> { new MySqlParameter("@consecutivo", consecutivo) };
            DataTable dt = ExecuteReaderParameters(string.Format("select * from {0} where consecutivo=@consecutivo", Tablas.USO_INTERNO), tipoConexion);
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];
            UsoInterno usoInterno = new UsoInterno
            {
                idUsoInterno = long.Parse(dr["idUsoInterno"].ToString()),
                consecutivo = decimal.Parse(dr["consecutivo"].ToString()),
                solicita = dr["solicita"].ToString(),
                autoriza = dr["autoriza"].ToString(),
                entrega = dr["entrega"].ToString(),
                comentarios = dr["comentarios"].ToString(),
                estatus = int.Parse(dr["estatus"].ToString()),
                fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"]),
                productosUsoInterno = new List<ProductoUsoInterno>()
            };
            // The header query's parameters are replaced with the id just read. Lines are returned
            // ordered by idProductoUsoInterno.
            parameters = new List<MySqlParameter> { new MySqlParameter("@idUsoInterno", usoInterno.idUsoInterno) };
            foreach (DataRow producto in ExecuteReaderParameters(string.Format("select codigoInterno,descripcion,cantidad from {0} where idUsoInterno=@idUsoInterno order by idProductoUsoInterno", Tablas.PRODUCTO_USO_INTERNO), tipoConexion).Rows)
            {
                // Only code, description and quantity are loaded for each line.
                usoInterno.productosUsoInterno.Add(new ProductoUsoInterno { codigoInterno = producto["codigoInterno"].ToString(), descripcion = producto["descripcion"].ToString(), cantidad = double.Parse(producto["cantidad"].ToString()) });
            }
            return usoInterno;
        }
    }
}
