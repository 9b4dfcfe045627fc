/*
 * Stores consumptions, which are amounts owed by an employee at a branch, together with the
 * products they take and a schedule of movements that collect the amount. Saving is split:
 * entityAdd or entityUpdate writes the consumption row, and guardarProductos and
 * guardarMovimientos then write its children by idConsumo, so the id from entityAdd must be known
 * before the children are saved. Reads share the consulta text, which adds names from joined
 * tables and derives montoRestante and periodoActual from PROCESADO movements, and the leer
 * mapper; consumoPor also loads the products and the schedule. Each method replaces the inherited
 * parameters list right before running its statement on the connection chosen by tipoConexion.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    public class RepositorioConsumo : RepositorioMaestro, IRepositorioConsumo
    {
        /// <summary>
        /// The column list for consumo inserts; the insert turns it into the matching parameter
        /// names, so each entry needs a parameter of the same name from valores(Consumo), and the
        /// ", " separator must stay exact for that conversion to work.
        /// </summary>
        private const string columnas = "idEmpleado, idSucursal, codigoConcepto, idEntidad, usuarioCorte, fechaConsumo, fechaInicio, fechaFin, monto, montoDescuento, tipoDescuento, periodoSemanas, autoriza, comentarios, estatus, fechaCreacion, usuarioCreacion, fechaModificacion, usuarioModificacion";
        /// <summary>
        /// The columns for movement inserts; idMovimientoConsumo is left out, so the insert does
        /// not set it, and each name must match a parameter from valores(MovimientoConsumo).
        /// </summary>
        private const string columnasMovimiento = "idConsumo, descripcion, fechaInicial, fechaFinal, montoInicial, montoCobrar, montoFinal, periodoInicial, periodoFinal, estatus, fechaCreacion, usuarioCreacion, fechaModificacion, usuarioModificacion";
        /// <summary>
        /// The columns for product inserts, turned into parameter names the same way; they must
        /// match the parameters built in guardarProductos.
        /// </summary>
        private const string columnasProducto = "idConsumo, codigoInterno, descripcion, cantidad, precio, importe";
        // The employee's name and code, the concept's and branch's names, what is left to collect and the weeks already collected (PROCESADO movements).
        private const string consulta = "select p.*, e.codigo, concat_ws(' ', pe.nombre, pe.apellidoPaterno, pe.apellidoMaterno) as empleadoStr, c.descripcion as conceptoStr, s.abreviatura, " +
            "p.monto - (select coalesce(sum(m.montoCobrar), 0) from movimientoconsumo m where m.idConsumo = p.idConsumo and m.estatus = @procesado) as montoRestante, " +
            "(select count(*) from movimientoconsumo m where m.idConsumo = p.idConsumo and m.estatus = @procesado) as periodoActual " +
            "from consumo p left join empleado e on e.idEmpleado = p.idEmpleado left join persona pe on pe.idPersona = e.idPersona " +
            "left join conceptonomina c on c.codigoConcepto = p.codigoConcepto left join sucursal s on s.idSucursal = p.idSucursal ";

        /// <summary>Saves a new consumption (AUTO_INCREMENT id) with the next consecutivo; returns the id.</summary>
        public long entityAdd(Consumo consumo, TipoConexion tipoConexion)
        {
            // valores also carries @idConsumo, which this insert does not use; empleado and
            // sucursal must be set, or building the parameters throws.
            parameters = valores(consumo);
            // The next consecutivo is computed inside the insert as the highest existing one plus
            // one, so an empty table starts at 1 and a maximum of 41 gives 42. Replace turns the
            // column text into parameter names: "idEmpleado, idSucursal" becomes "idEmpleado,
            // @idSucursal", and the "@" written before it completes "@idEmpleado, @idSucursal".
            // The second statement reads the new row back through last_insert_id(), which refers
            // to the insert just run in the same command.
            DataTable dt = ExecuteReaderParameters("insert into consumo (consecutivo, " + columnas + ") select coalesce(max(consecutivo), 0) + 1, @" + columnas.Replace(", ", ", @") + " from consumo; " +
                "select idConsumo, consecutivo from consumo where idConsumo = last_insert_id()", tipoConexion);
            // The generated id and consecutivo are written back onto the object passed in, so the
            // caller can save its products and movements under that id.
            consumo.idConsumo = long.Parse(dt.Rows[0]["idConsumo"].ToString());
            consumo.consecutivo = decimal.Parse(dt.Rows[0]["consecutivo"].ToString());
            return consumo.idConsumo;
        }

        /// <summary>Rewrites every field but the creation ones; returns the id.</summary>
        public long entityUpdate(Consumo consumo, TipoConexion tipoConexion)
        {
            parameters = valores(consumo);
            // consecutivo, fechaCreacion and usuarioCreacion are not in the set list, so they keep
            // their stored values.
            ExecuteNonQuery("update consumo set idEmpleado = @idEmpleado, idSucursal = @idSucursal, codigoConcepto = @codigoConcepto, idEntidad = @idEntidad, usuarioCorte = @usuarioCorte, fechaConsumo = @fechaConsumo, fechaInicio = @fechaInicio, fechaFin = @fechaFin, " +
                "monto = @monto, montoDescuento = @montoDescuento, tipoDescuento = @tipoDescuento, periodoSemanas = @periodoSemanas, autoriza = @autoriza, comentarios = @comentarios, " +
                "estatus = @estatus, fechaModificacion = @fechaModificacion, usuarioModificacion = @usuarioModificacion where idConsumo = @idConsumo", tipoConexion);
            // The id is returned whether or not any row matched it.
            return consumo.idConsumo;
        }

        /// <summary>Replaces the products the consumption takes.</summary>
        public void guardarProductos(long idConsumo, List<ProductoConsumo> productos, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idConsumo", idConsumo) };
            // All existing products of the consumption are deleted first, so the list passed
            // becomes its whole product set; a null or empty list leaves it with none.
            ExecuteNonQuery("delete from productoconsumo where idConsumo = @idConsumo", tipoConexion);

            foreach (ProductoConsumo producto in productos ?? new List<ProductoConsumo>())
            {
                // A new parameters list for each product replaces the previous one before each
                // insert.
                parameters = new List<MySqlParameter>
                {
                    new MySqlParameter("@idConsumo", idConsumo),
                    new MySqlParameter("@codigoInterno", producto.codigoInterno),
                    new MySqlParameter("@descripcion", producto.descripcion),
                    new MySqlParameter("@cantidad", producto.cantidad),
                    new MySqlParameter("@precio", producto.precio),
                    new MySqlParameter("@importe", producto.importe)
                };
                ExecuteNonQuery("insert into productoconsumo (" + columnasProducto + ") values (@" + columnasProducto.Replace(", ", ", @") + ")", tipoConexion);
            }
        }

        /// <summary>
        /// With reemplazar the consumption's schedule is deleted and the movements inserted; otherwise a
        /// movement with id 0 is inserted and the others updated.
        /// </summary>
        public bool guardarMovimientos(long idConsumo, List<MovimientoConsumo> movimientos, bool reemplazar, TipoConexion tipoConexion)
        {
            if (reemplazar)
            {
                parameters = new List<MySqlParameter> { new MySqlParameter("@idConsumo", idConsumo) };
                // With reemplazar, every movement of the consumption is deleted first, PROCESADO
                // ones included, and that changes the montoRestante and periodoActual that
                // consulta derives from them.
                ExecuteNonQuery("delete from movimientoconsumo where idConsumo = @idConsumo", tipoConexion);
            }

            foreach (MovimientoConsumo movimiento in movimientos ?? new List<MovimientoConsumo>())
            {
                // Each movement is tied to the given id before its parameters are built, so the
                // caller need not set it.
                movimiento.idConsumo = idConsumo;
                parameters = valores(movimiento);

                // An id of 0 marks a movement that is not yet stored. With reemplazar, stored ids
                // are inserted again as well, because their rows were just deleted, and the insert
                // does not carry the old id.
                if (reemplazar || movimiento.idMovimientoConsumo == 0)
                {
                    ExecuteNonQuery("insert into movimientoconsumo (" + columnasMovimiento + ") values (@" + columnasMovimiento.Replace(", ", ", @") + ")", tipoConexion);
                }
                else
                {
                    // Updates leave idConsumo, fechaCreacion and usuarioCreacion as stored; an id
                    // that matches no row changes nothing, and the count is not checked.
                    ExecuteNonQuery("update movimientoconsumo set descripcion = @descripcion, fechaInicial = @fechaInicial, fechaFinal = @fechaFinal, montoInicial = @montoInicial, " +
                        "montoCobrar = @montoCobrar, montoFinal = @montoFinal, periodoInicial = @periodoInicial, periodoFinal = @periodoFinal, estatus = @estatus, " +
                        "fechaModificacion = @fechaModificacion, usuarioModificacion = @usuarioModificacion where idMovimientoConsumo = @idMovimientoConsumo", tipoConexion);
                }
            }
            // Every path that finishes returns true; the counts of the statements are not checked.
            return true;
        }

        /// <summary>
        /// The branch's consumptions (only the employee's when idEmpleado is not 0), newest first; with a
        /// fecha only those whose period takes it in, with soloActivos none CANCELADO.
        /// </summary>
        public List<Consumo> listado(long idEmpleado, long idSucursal, DateTime? fecha, bool soloActivos, TipoConexion tipoConexion)
        {
            // @procesado feeds the two subqueries inside consulta. The other values drive the
            // optional filters, where a false flag or an idEmpleado of 0 makes the condition true
            // and so turns that filter off.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@procesado", (int)EstatusMovimientoPrestamo.PROCESADO),
                new MySqlParameter("@idEmpleado", idEmpleado),
                new MySqlParameter("@idSucursal", idSucursal),
                new MySqlParameter("@porFecha", fecha.HasValue),
                new MySqlParameter("@fecha", (fecha ?? DateTime.MinValue).Date),
                new MySqlParameter("@soloActivos", soloActivos),
                new MySqlParameter("@cancelado", (int)EstatusPrestamo.CANCELADO)
            };
            List<Consumo> lista = new List<Consumo>();
            // consulta ends with a space, so the where clause can be appended directly. With a
            // fecha, a consumption running from day 1 to day 28 is kept for a fecha on day 1, day
            // 28 or any day between, since date() cuts off the times. Results come newest
            // fechaConsumo first, with the higher idConsumo first on ties.
            foreach (DataRow dr in ExecuteReaderParameters(consulta + "where p.idSucursal = @idSucursal and (@idEmpleado = 0 or p.idEmpleado = @idEmpleado) " +
                "and (not @porFecha or @fecha between date(p.fechaInicio) and date(p.fechaFin)) and (not @soloActivos or p.estatus <> @cancelado) " +
                "order by p.fechaConsumo desc, p.idConsumo desc", tipoConexion).Rows)
            {
                lista.Add(leer(dr));
            }
            return lista;
        }

        public Consumo consumoPorId(long idConsumo, TipoConexion tipoConexion)
        {
            // Looks up by the internal id through the shared loader.
            return consumoPor("p.idConsumo = @valor", idConsumo, tipoConexion);
        }

        public Consumo consumoPorConsecutivo(int consecutivo, TipoConexion tipoConexion)
        {
            // The int consecutivo is widened to long to fit the shared @valor parameter.
            return consumoPor("p.consecutivo = @valor", consecutivo, tipoConexion);
        }

        /// <summary>The consumption with its products and its schedule in date order, or null.</summary>
        private Consumo consumoPor(string condicion, long valor, TipoConexion tipoConexion)
        {
            // @procesado is needed because the subqueries in consulta use it; @valor takes
            // whichever value the condition compares.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@procesado", (int)EstatusMovimientoPrestamo.PROCESADO),
                new MySqlParameter("@valor", valor)
            };
            // condicion is SQL text joined into the query, and only the two fixed conditions from
            // the callers reach it.
            DataTable dt = ExecuteReaderParameters(consulta + "where " + condicion, tipoConexion);
            if (dt.Rows.Count == 0)
                return null;

            // Only the first row is mapped.
            Consumo consumo = leer(dt.Rows[0]);
            // The child queries use the id read from the row, which also serves the lookup by
            // consecutivo.
            parameters = new List<MySqlParameter> { new MySqlParameter("@idConsumo", consumo.idConsumo) };
            // The lists are created even when empty, so callers get an empty list rather than null
            // for a consumption with no products or schedule.
            consumo.productos = new List<ProductoConsumo>();
            foreach (DataRow dr in ExecuteReaderParameters("select * from productoconsumo where idConsumo = @idConsumo order by idProductoConsumo", tipoConexion).Rows)
            {
                // Products are read back without their own ids.
                consumo.productos.Add(new ProductoConsumo
                {
                    codigoInterno = dr["codigoInterno"].ToString(),
                    descripcion = dr["descripcion"].ToString(),
                    cantidad = double.Parse(dr["cantidad"].ToString()),
                    precio = decimal.Parse(dr["precio"].ToString()),
                    importe = decimal.Parse(dr["importe"].ToString())
                });
            }

            consumo.movimientos = new List<MovimientoConsumo>();
            // The schedule is ordered by fechaInicial, and the id breaks ties between movements
            // that start on the same date.
            foreach (DataRow dr in ExecuteReaderParameters("select * from movimientoconsumo where idConsumo = @idConsumo order by fechaInicial, idMovimientoConsumo", tipoConexion).Rows)
            {
                consumo.movimientos.Add(new MovimientoConsumo
                {
                    idMovimientoConsumo = long.Parse(dr["idMovimientoConsumo"].ToString()),
                    idConsumo = long.Parse(dr["idConsumo"].ToString()),
                    descripcion = dr["descripcion"].ToString(),
                    fechaInicial = Convert.ToDateTime(dr["fechaInicial"]),
                    fechaFinal = Convert.ToDateTime(dr["fechaFinal"]),
                    montoInicial = double.Parse(dr["montoInicial"].ToString()),
                    montoCobrar = double.Parse(dr["montoCobrar"].ToString()),
                    montoFinal = double.Parse(dr["montoFinal"].ToString()),
                    periodoInicial = (PeriodoSemanas)int.Parse(dr["periodoInicial"].ToString()),
                    periodoFinal = (PeriodoSemanas)int.Parse(dr["periodoFinal"].ToString()),
                    estatus = (EstatusMovimientoPrestamo)int.Parse(dr["estatus"].ToString()),
                    fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"]),
                    usuarioCreacion = dr["usuarioCreacion"].ToString(),
                    fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"]),
                    usuarioModificacion = dr["usuarioModificacion"].ToString()
                });
            }
            return consumo;
        }

        /// <summary>
        /// Maps a row of consulta into a Consumo. It needs the joined columns codigo, empleadoStr,
        /// conceptoStr and abreviatura and the derived montoRestante and periodoActual, so only
        /// queries built on consulta can feed it. Employee and branch come back as objects that
        /// hold just those fields.
        /// </summary>
        private static Consumo leer(DataRow dr)
        {
            // With a monto of 1000 and two PROCESADO movements of 250 each, consulta gives a
            // montoRestante of 500 and a periodoActual of 2.
            return new Consumo
            {
                idConsumo = long.Parse(dr["idConsumo"].ToString()),
                consecutivo = decimal.Parse(dr["consecutivo"].ToString()),
                codigoConcepto = dr["codigoConcepto"].ToString(),
                conceptoStr = dr["conceptoStr"].ToString(),
                idEntidad = long.Parse(dr["idEntidad"].ToString()),
                usuarioCorte = dr["usuarioCorte"].ToString(),
                empleado = new Empleado { idEmpleado = long.Parse(dr["idEmpleado"].ToString()), codigo = dr["codigo"].ToString() },
                empleadoStr = dr["empleadoStr"].ToString(),
                sucursal = new Sucursal { idSucursal = long.Parse(dr["idSucursal"].ToString()), abreviatura = dr["abreviatura"].ToString() },
                fechaConsumo = Convert.ToDateTime(dr["fechaConsumo"]),
                fechaInicio = Convert.ToDateTime(dr["fechaInicio"]),
                fechaFin = Convert.ToDateTime(dr["fechaFin"]),
                monto = double.Parse(dr["monto"].ToString()),
                montoDescuento = double.Parse(dr["montoDescuento"].ToString()),
                montoRestante = double.Parse(dr["montoRestante"].ToString()),
                tipoDescuento = (TipoDescuentoPrestamo)int.Parse(dr["tipoDescuento"].ToString()),
                periodoSemanas = (PeriodoSemanas)int.Parse(dr["periodoSemanas"].ToString()),
                periodoActual = int.Parse(dr["periodoActual"].ToString()),
                autoriza = dr["autoriza"].ToString(),
                comentarios = dr["comentarios"].ToString(),
                estatus = (EstatusPrestamo)int.Parse(dr["estatus"].ToString()),
                fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"]),
                usuarioCreacion = dr["usuarioCreacion"].ToString(),
                fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"]),
                usuarioModificacion = dr["usuarioModificacion"].ToString()
            };
        }

        /// <summary>
        /// Builds every parameter that the insert and update of consumo use, with enums sent as
        /// their int values; empleado and sucursal must not be null.
        /// </summary>
        private static List<MySqlParameter> valores(Consumo p)
        {
            return new List<MySqlParameter>
            {
                new MySqlParameter("@idConsumo", p.idConsumo),
                new MySqlParameter("@idEmpleado", p.empleado.idEmpleado),
                new MySqlParameter("@idSucursal", p.sucursal.idSucursal),
                new MySqlParameter("@codigoConcepto", p.codigoConcepto),
                new MySqlParameter("@idEntidad", p.idEntidad),
                new MySqlParameter("@usuarioCorte", p.usuarioCorte),
                new MySqlParameter("@fechaConsumo", p.fechaConsumo),
                new MySqlParameter("@fechaInicio", p.fechaInicio),
                new MySqlParameter("@fechaFin", p.fechaFin),
                new MySqlParameter("@monto", p.monto),
                new MySqlParameter("@montoDescuento", p.montoDescuento),
                new MySqlParameter("@tipoDescuento", (int)p.tipoDescuento),
                new MySqlParameter("@periodoSemanas", (int)p.periodoSemanas),
                new MySqlParameter("@autoriza", p.autoriza),
                new MySqlParameter("@comentarios", p.comentarios),
                new MySqlParameter("@estatus", (int)p.estatus),
                new MySqlParameter("@fechaCreacion", p.fechaCreacion),
                new MySqlParameter("@usuarioCreacion", p.usuarioCreacion),
                new MySqlParameter("@fechaModificacion", p.fechaModificacion),
                new MySqlParameter("@usuarioModificacion", p.usuarioModificacion)
            };
        }

        private static List<MySqlParameter> valores(MovimientoConsumo m)
        {
            return new List<MySqlParameter>
            {
                new MySqlParameter("@idMovimientoConsumo", m.idMovimientoConsumo),
                new MySqlParameter("@idConsumo", m.idConsumo),
                new MySqlParameter("@descripcion", m.descripcion),
                new MySqlParameter("@fechaInicial", m.fechaInicial),
                new MySqlParameter("@fechaFinal", m.fechaFinal),
                new MySqlParameter("@montoInicial", m.montoInicial),
                new MySqlParameter("@montoCobrar", m.montoCobrar),
                new MySqlParameter("@montoFinal", m.montoFinal),
                new MySqlParameter("@periodoInicial", (int)m.periodoInicial),
                new MySqlParameter("@periodoFinal", (int)m.periodoFinal),
                new MySqlParameter("@estatus", (int)m.estatus),
                new MySqlParameter("@fechaCreacion", m.fechaCreacion),
                new MySqlParameter("@usuarioCreacion", m.usuarioCreacion),
                new MySqlParameter("@fechaModificacion", m.fechaModificacion),
                new MySqlParameter("@usuarioModificacion", m.usuarioModificacion)
            };
        }
    }
}
