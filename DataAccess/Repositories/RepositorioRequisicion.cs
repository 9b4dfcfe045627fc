/*
 * Stores, finds and updates requisitions and their product lines. guardar either inserts a new
 * header, writes back the id and folio it returns and then inserts each product, or it only
 * updates the status of a saved requisition. Lookups by folio and branch or by origin share the
 * private requisicion method. That method maps the first row and then runs a second query for the
 * products. buscarOrigen fills a requisition from its origin transfer before it is saved. Each
 * query's values go through the inherited parameters field, which is rebuilt before every
 * statement.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    public class RepositorioRequisicion : RepositorioMaestro, IRepositorioRequisicion
    {
        private readonly ConsultaRequisicion consulta = new ConsultaRequisicion();

        /// <summary>
        /// The requisitions of the current branch whose required date falls between the two days
        /// (ConsultaRequisicion.obtenerRequisiciones), with origin and destination area names.
        /// </summary>
        public IEnumerable<CatalogoRequisicion> obtenerRequisiciones(DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The branch comes from the logged-in user's current branch, not from the caller, so
            // it must be set before this runs. The days are sent as yyyy-MM-dd text.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@fechaInicio", fechaInicio.ToString("yyyy-MM-dd")),
                new MySqlParameter("@fechaFin", fechaFin.ToString("yyyy-MM-dd")),
                new MySqlParameter("@idSucursal", UsuarioLoginCache.sucursalActual.idSucursal)
            };
            List<CatalogoRequisicion> requisiciones = new List<CatalogoRequisicion>();
            foreach (DataRow dr in ExecuteReaderParameters(new ConsultaRequisicion().obtenerRequisiciones().ToString(), tipoConexion).Rows)
            {
                requisiciones.Add(new CatalogoRequisicion
                {
                    idRequisicion = long.Parse(dr["idRequisicion"].ToString()),
                    consecutivo = int.Parse(dr["consecutivo"].ToString()),
                    idOrigen = long.Parse(dr["idOrigen"].ToString()),
                    origen = dr["origen"].ToString(),
                    destino = dr["destino"].ToString(),
                    estatus = (EstatusRequisicion)int.Parse(dr["estatus"].ToString()),
                    comentarios = dr["comentarios"].ToString()
                });
            }
            return requisiciones;
        }

        /// <summary>
        /// A new requisition (idRequisicion 0) is inserted with its products and the next folio of
        /// its branch; a saved one only changes status. Returns the folio, or 0 when nothing was stored.
        /// </summary>
        public int guardar(Requisicion requisicion, TipoConexion tipoConexion)
        {
            // These five values serve both paths. The status update uses them alone, and an insert
            // adds the rest on top of them.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idRequisicion", requisicion.idRequisicion),
                new MySqlParameter("@estatus", (int)requisicion.estatus),
                new MySqlParameter("@comentariosEstatus", requisicion.comentariosEstatus),
                new MySqlParameter("@usuarioModificacion", requisicion.usuarioModificacion),
                new MySqlParameter("@fechaModificacion", requisicion.fechaModificacion)
            };
            if (requisicion.idRequisicion > 0)
            {
                // A status change returns the folio the requisition already has, or 0 when no row
                // was changed.
                return ExecuteNonQuery(consulta.actualizarEstatus().ToString(), tipoConexion) > 0 ? requisicion.consecutivo : 0;
            }
            // The origin kind is stored as its enum number. The branch, the two origin and
            // destination branches and the two areas must all be set, because each one's id is
            // read here.
            parameters.AddRange(new[]
            {
                new MySqlParameter("@idSucursal", requisicion.sucursal.idSucursal),
                new MySqlParameter("@comentarios", requisicion.comentarios),
                new MySqlParameter("@idOrigen", requisicion.idOrigen),
                new MySqlParameter("@origen", (int)requisicion.origen),
                new MySqlParameter("@consecutivoOrigen", requisicion.consecutivoOrigen),
                new MySqlParameter("@fechaOrigen", requisicion.fechaOrigen),
                new MySqlParameter("@idSucursalOrigen", requisicion.sucursalOrigen.idSucursal),
                new MySqlParameter("@idSucursalDestino", requisicion.sucursalDestino.idSucursal),
                new MySqlParameter("@idAreaOrigen", requisicion.areaOrigen.idArea),
                new MySqlParameter("@idAreaDestino", requisicion.areaDestino.idArea),
                new MySqlParameter("@solicita", requisicion.solicita),
                new MySqlParameter("@fechaRequerida", requisicion.fechaRequerida),
                new MySqlParameter("@usuarioCreacion", requisicion.usuarioCreacion),
                new MySqlParameter("@fechaCreacion", requisicion.fechaCreacion)
            });
            // The insert query returns the new id and folio. When it returns no row, 0 comes back
            // and no products are written.
            DataTable dt = ExecuteReaderParameters(consulta.guardarRequisicion().ToString(), tipoConexion);
            if (dt.Rows.Count == 0)
            {
                return 0;
            }
            // The new id and folio are written onto the caller's object, so the caller sees them
            // after the call.
            requisicion.idRequisicion = int.Parse(dt.Rows[0]["idRequisicion"].ToString());
            requisicion.consecutivo = int.Parse(dt.Rows[0]["consecutivo"].ToString());
            // A null product list counts as empty, so the header is saved with no lines.
            foreach (ProductoRequisicion producto in requisicion.productosRequisicion ?? new List<ProductoRequisicion>())
            {
                // The list is rebuilt for each product, so only that line's values and the new id
                // are bound for its insert.
                parameters = new List<MySqlParameter>
                {
                    new MySqlParameter("@idRequisicion", requisicion.idRequisicion),
                    new MySqlParameter("@idProducto", producto.idProducto),
                    new MySqlParameter("@renglon", producto.renglon),
                    new MySqlParameter("@cantidadOrigen", producto.cantidadOrigen),
                    new MySqlParameter("@cantidadRequisicion", producto.cantidadRequisicion),
                    new MySqlParameter("@precio", producto.precio)
                };
                ExecuteNonQuery(consulta.guardarProductoRequisicion().ToString(), tipoConexion);
            }
            return requisicion.consecutivo;
        }

        /// <summary>
        /// The requisition of that folio at the requisition's branch, with its products; null when there is none.
        /// </summary>
        public Requisicion buscarRequisicion(int consecutivo, long idSucursal, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@consecutivo", consecutivo),
                new MySqlParameter("@idSucursal", idSucursal)
            };
            // The false flag picks the folio-and-branch form of the lookup query.
            return requisicion(ExecuteReaderParameters(consulta.buscarRequisicion(false).ToString(), tipoConexion), tipoConexion);
        }

        /// <summary>
        /// The latest requisition made on that origin (any status); null when there is none.
        /// </summary>
        public Requisicion buscarPorIdOrigen(long idOrigen, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idOrigen", idOrigen) };
            // The true flag picks the form that matches on @idOrigen.
            return requisicion(ExecuteReaderParameters(consulta.buscarRequisicion(true).ToString(), tipoConexion), tipoConexion);
        }

        /// <summary>
        /// Fills the requisition from its origin transfer (folio consecutivoOrigen sent from
        /// sucursalOrigen or received at sucursalDestino, both this branch on the screen): idOrigen,
        /// fechaOrigen and the transfer's products with nothing requested yet. Null when there is no such transfer.
        /// </summary>
        public Requisicion buscarOrigen(Requisicion requisicion, TipoConexion tipoConexion)
        {
            // Finding the transfer needs its folio and both branch ids.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@consecutivoOrigen", requisicion.consecutivoOrigen),
                new MySqlParameter("@idSucursalOrigen", requisicion.sucursalOrigen.idSucursal),
                new MySqlParameter("@idSucursalDestino", requisicion.sucursalDestino.idSucursal)
            };
            DataTable dt = ExecuteReaderParameters(consulta.buscarOrigenTraspaso().ToString(), tipoConexion);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            // The transfer's id becomes idOrigen. The same object that was passed in is changed
            // and returned.
            requisicion.idOrigen = long.Parse(dt.Rows[0]["idTraspaso"].ToString());
            requisicion.fechaOrigen = Convert.ToDateTime(dt.Rows[0]["fechaCreacion"]);
            // Any products already on the requisition are replaced by the transfer's lines.
            requisicion.productosRequisicion = new List<ProductoRequisicion>();
            parameters = new List<MySqlParameter> { new MySqlParameter("@idTraspaso", requisicion.idOrigen) };
            foreach (DataRow dr in ExecuteReaderParameters(consulta.productosTraspaso().ToString(), tipoConexion).Rows)
            {
                // renglon is computed before Add, so the lines are numbered 1, 2, 3 in read order.
                // cantidadRequisicion is left at its default of 0.
                requisicion.productosRequisicion.Add(new ProductoRequisicion
                {
                    idProducto = long.Parse(dr["idProducto"].ToString()),
                    codigoInterno = dr["codigoInterno"].ToString(),
                    descripcion = dr["descripcion"].ToString(),
                    cantidadOrigen = double.Parse(dr["cantidad"].ToString()),
                    precio = double.Parse(dr["precio"].ToString()),
                    renglon = requisicion.productosRequisicion.Count + 1
                });
            }
            return requisicion;
        }

        public int actualizarNumeroImpresion(Requisicion requisicion, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@numeroImpresion", requisicion.numeroImpresion),
                new MySqlParameter("@idRequisicion", requisicion.idRequisicion)
            };
            // Returns the number of rows changed, which is 0 when no requisition has that id.
            return ExecuteNonQuery(consulta.actualizarNumeroImpresion().ToString(), tipoConexion);
        }

        public int asignarChofer(Requisicion requisicion, TipoConexion tipoConexion)
        {
            // chofer must be set, because its idEmpleado is what gets stored.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@chofer", requisicion.chofer.idEmpleado),
                new MySqlParameter("@idRequisicion", requisicion.idRequisicion)
            };
            return ExecuteNonQuery(consulta.asignarChofer().ToString(), tipoConexion);
        }

        private Requisicion requisicion(DataTable dt, TipoConexion tipoConexion)
        {
            // An empty result means no match, and the caller gets null.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow dr = dt.Rows[0];
            // Every column is parsed as it is read, so the chofer column must hold a number.
            // sucursalDestino gets its id only, without a description.
            Requisicion requisicion = new Requisicion
            {
                idRequisicion = int.Parse(dr["idRequisicion"].ToString()),
                consecutivo = int.Parse(dr["consecutivo"].ToString()),
                sucursal = new Sucursal { idSucursal = long.Parse(dr["idSucursal"].ToString()) },
                estatus = (EstatusRequisicion)int.Parse(dr["estatus"].ToString()),
                comentarios = dr["comentarios"].ToString(),
                comentariosEstatus = dr["comentariosEstatus"].ToString(),
                idOrigen = long.Parse(dr["idOrigen"].ToString()),
                origen = (OrigenRequisicion)int.Parse(dr["origen"].ToString()),
                consecutivoOrigen = int.Parse(dr["consecutivoOrigen"].ToString()),
                fechaOrigen = Convert.ToDateTime(dr["fechaOrigen"]),
                sucursalOrigen = new Sucursal { idSucursal = long.Parse(dr["idSucursalOrigen"].ToString()), descripcion = dr["sucursalOrigen"].ToString() },
                sucursalDestino = new Sucursal { idSucursal = long.Parse(dr["idSucursalDestino"].ToString()) },
                areaOrigen = new Area { idArea = long.Parse(dr["idAreaOrigen"].ToString()), descripcion = dr["areaOrigen"].ToString() },
                areaDestino = new Area { idArea = long.Parse(dr["idAreaDestino"].ToString()), descripcion = dr["areaDestino"].ToString() },
                solicita = dr["solicita"].ToString(),
                fechaRequerida = Convert.ToDateTime(dr["fechaRequerida"]),
                chofer = new Empleado { idEmpleado = long.Parse(dr["chofer"].ToString()) },
                numeroImpresion = int.Parse(dr["numeroImpresion"].ToString()),
                usuarioCreacion = dr["usuarioCreacion"].ToString(),
                fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"]),
                usuarioModificacion = dr["usuarioModificacion"].ToString(),
                fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"]),
                productosRequisicion = new List<ProductoRequisicion>()
            };
            // The list is replaced after the header is read, so the products query gets only the
            // requisition id.
            parameters = new List<MySqlParameter> { new MySqlParameter("@idRequisicion", requisicion.idRequisicion) };
            foreach (DataRow p in ExecuteReaderParameters(consulta.productosRequisicion().ToString(), tipoConexion).Rows)
            {
                // The line number comes from the stored renglon column here, rather than being
                // counted as in buscarOrigen.
                requisicion.productosRequisicion.Add(new ProductoRequisicion
                {
                    idProducto = long.Parse(p["idProducto"].ToString()),
                    codigoInterno = p["codigoInterno"].ToString(),
                    descripcion = p["descripcion"].ToString(),
                    cantidadOrigen = double.Parse(p["cantidadOrigen"].ToString()),
                    cantidadRequisicion = double.Parse(p["cantidadRequisicion"].ToString()),
                    precio = double.Parse(p["precio"].ToString()),
                    renglon = int.Parse(p["renglon"].ToString())
                });
            }
            return requisicion;
        }
    }
}
