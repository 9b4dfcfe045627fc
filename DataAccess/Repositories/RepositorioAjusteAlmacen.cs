/*
 * Reads the movement reasons, optionally filtered by type, and writes the opposite of a stock
 * movement. Both methods set the inherited parameters list and then call the inherited execute
 * helpers. The reversal copies every field of a MovimientoContrarioDTO except the type, which it
 * flips. The database numbers the new row itself, within its branch and identifier.
 */
using Common.Cache;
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
    /// The stock movements (ajustealmacen) and their reasons (catalogomovimientos), each an ENTRADA or
    /// a SALIDA.
    /// </summary>
    public class RepositorioAjusteAlmacen : RepositorioMaestro, IRepositorioAjusteAlmacen
    {
        /// <summary>The reasons of one type (all of them for ninguno), by description.</summary>
        public List<CatalogoMovimientos> catalogoMovimientos(TipoAjuste tipo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // When tipo casts to 0, the SQL test @tipo=0 is true for every row, so nothing is
            // filtered. Any other value keeps only the rows whose tipo equals it.
            parameters = new List<MySqlParameter> { new MySqlParameter("@tipo", (int)tipo) };
            List<CatalogoMovimientos> catalogo = new List<CatalogoMovimientos>();
            foreach (DataRow dr in ExecuteReaderParameters(string.Format("select idCatalogoMovimiento, descripcion, tipo from {0} where (@tipo=0 or tipo=@tipo) order by descripcion", Tablas.CATALOGO_MOVIMIENTOS), tipoConexion).Rows)
            {
                // The type is stored as an int and cast back to TipoAjuste, so the column must
                // hold values the enum defines.
                catalogo.Add(new CatalogoMovimientos
                {
                    idCatalogoMovimiento = Convert.ToInt32(dr["idCatalogoMovimiento"]),
                    descripcion = dr["descripcion"].ToString(),
                    tipo = (TipoAjuste)Convert.ToInt32(dr["tipo"])
                });
            }
            return catalogo;
        }

        /// <summary>
        /// Writes the contrary of a movement: the same product, quantities, reason and origin with the
        /// opposite type, under the next consecutive of its identifier in the branch; returns the rows
        /// written.
        /// </summary>
        public int guardarMovimientoContrario(MovimientoContrarioDTO movimiento, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Any type other than ENTRADA becomes ENTRADA, so a SALIDA reverses to an ENTRADA and
            // an ENTRADA to a SALIDA. The creating user comes from UsuarioLoginCache, not from the
            // DTO.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@identificador", movimiento.identificador),
                new MySqlParameter("@idSucursal", movimiento.idSucursal),
                new MySqlParameter("@idProducto", movimiento.idProducto),
                new MySqlParameter("@productoReferenciado", movimiento.productoReferenciado),
                new MySqlParameter("@cantidad", movimiento.cantidad),
                new MySqlParameter("@cantidadVenta", movimiento.cantidadVenta),
                new MySqlParameter("@descripcion", movimiento.descripcion),
                new MySqlParameter("@idCatalogoMovimiento", movimiento.idCatalogoMovimiento),
                new MySqlParameter("@tipo", (int)(movimiento.tipo == TipoAjuste.ENTRADA ? TipoAjuste.SALIDA : TipoAjuste.ENTRADA)),
                new MySqlParameter("@origen", (int)movimiento.origen),
                new MySqlParameter("@idOrigen", movimiento.idOrigen),
                new MySqlParameter("@usuarioCreacion", UsuarioLoginCache.username)
            };
            // The insert-select computes consecutivo in the same statement: the max over rows with
            // this branch and identifier, plus one. With no such rows, the aggregate still yields
            // one row with a null max, so ifnull gives 0 and the first movement gets 1. With 1, 2
            // and 5 present, the new row gets 6. fechaCreacion comes from the database clock
            // through now().
            return ExecuteNonQuery(string.Format("insert into {0} (identificador, consecutivo, idSucursal, idProducto, productoReferenciado, cantidad, cantidadVenta, descripcion, idCatalogoMovimiento, tipo, origen, idOrigen, usuarioCreacion, fechaCreacion) " +
                "select @identificador, ifnull(max(consecutivo),0)+1, @idSucursal, @idProducto, @productoReferenciado, @cantidad, @cantidadVenta, @descripcion, @idCatalogoMovimiento, @tipo, @origen, @idOrigen, @usuarioCreacion, now() " +
                "from {0} where idSucursal=@idSucursal and identificador=@identificador", Tablas.AJUSTE_ALMACEN), tipoConexion);
        }
    }
}
