/*
 * Stores employee loans and their schedule of movements in the prestamo and movimientoprestamo
 * tables. Every read runs the shared consulta text. That text adds the employee's code and name
 * and derives the amount left and the current period from PROCESADO movements, so each read must
 * send @procesado. Writes build parameters with the two valores overloads and take column names
 * from the two column constants, which must stay in step with those overloads. guardarMovimientos
 * needs the loan's id, which entityAdd returns for a new loan.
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
    public class RepositorioPrestamo : RepositorioMaestro, IRepositorioPrestamo
    {
        /// <summary>
        /// idPrestamo is left out so the database assigns it. The same text, with @ added, also
        /// names the insert's parameters.
        /// </summary>
        private const string columnas = "idEmpleado, idSucursal, fechaPrestamo, fechaInicio, fechaFin, monto, montoDescuento, tipoDescuento, periodoSemanas, autoriza, comentarios, estatus, fechaCreacion, usuarioCreacion, fechaModificacion, usuarioModificacion";
        /// <summary>
        /// idMovimientoPrestamo is left out, so every inserted movement gets a new id from the
        /// database.
        /// </summary>
        private const string columnasMovimiento = "idPrestamo, descripcion, fechaInicial, fechaFinal, montoInicial, montoCobrar, montoFinal, periodoInicial, periodoFinal, estatus, fechaCreacion, usuarioCreacion, fechaModificacion, usuarioModificacion";
        // The employee's name and code, what is left to collect and the weeks already collected (PROCESADO movements).
        private const string consulta = "select p.*, e.codigo, concat_ws(' ', pe.nombre, pe.apellidoPaterno, pe.apellidoMaterno) as empleadoStr, " +
            "p.monto - (select coalesce(sum(m.montoCobrar), 0) from movimientoprestamo m where m.idPrestamo = p.idPrestamo and m.estatus = @procesado) as montoRestante, " +
            "(select count(*) from movimientoprestamo m where m.idPrestamo = p.idPrestamo and m.estatus = @procesado) as periodoActual " +
            "from prestamo p left join empleado e on e.idEmpleado = p.idEmpleado left join persona pe on pe.idPersona = e.idPersona ";

        /// <summary>Saves a new loan (AUTO_INCREMENT id); returns the id.</summary>
        public long entityAdd(Prestamo prestamo, TipoConexion tipoConexion)
        {
            parameters = valores(prestamo);
            // Replace turns "idEmpleado, idSucursal, ..." into "idEmpleado, @idSucursal, ...", and
            // the leading @ completes the first name, giving @idEmpleado, @idSucursal and so on.
            // last_insert_id() runs in the same batch and returns the new id.
            DataTable dt = ExecuteReaderParameters("insert into prestamo (" + columnas + ") values (@" + columnas.Replace(", ", ", @") + "); select last_insert_id() as id", tipoConexion);
            // The new id is also written back onto the loan that was passed in.
            prestamo.idPrestamo = long.Parse(dt.Rows[0]["id"].ToString());
            return prestamo.idPrestamo;
        }

        /// <summary>Rewrites every field but the creation ones; returns the id.</summary>
        public long entityUpdate(Prestamo prestamo, TipoConexion tipoConexion)
        {
            parameters = valores(prestamo);
            // The id is returned whether or not a row matched. The creation fields are sent as
            // parameters but are not in the set list, so they never change.
            ExecuteNonQuery("update prestamo set idEmpleado = @idEmpleado, idSucursal = @idSucursal, fechaPrestamo = @fechaPrestamo, fechaInicio = @fechaInicio, fechaFin = @fechaFin, " +
                "monto = @monto, montoDescuento = @montoDescuento, tipoDescuento = @tipoDescuento, periodoSemanas = @periodoSemanas, autoriza = @autoriza, comentarios = @comentarios, " +
                "estatus = @estatus, fechaModificacion = @fechaModificacion, usuarioModificacion = @usuarioModificacion where idPrestamo = @idPrestamo", tipoConexion);
            return prestamo.idPrestamo;
        }

        /// <summary>
        /// With reemplazar the loan's schedule is deleted and the movements inserted; otherwise a
        /// movement with id 0 is inserted and the others updated.
        /// </summary>
        public bool guardarMovimientos(long idPrestamo, List<MovimientoPrestamo> movimientos, bool reemplazar, TipoConexion tipoConexion)
        {
            if (reemplazar)
            {
                // The delete uses its own parameter list, which is replaced for each movement
                // below.
                parameters = new List<MySqlParameter> { new MySqlParameter("@idPrestamo", idPrestamo) };
                ExecuteNonQuery("delete from movimientoprestamo where idPrestamo = @idPrestamo", tipoConexion);
            }

            foreach (MovimientoPrestamo movimiento in movimientos ?? new List<MovimientoPrestamo>())
            {
                // Each movement is tied to the given loan, whatever loan id it carried before.
                movimiento.idPrestamo = idPrestamo;
                parameters = valores(movimiento);

                // With reemplazar, even movements that already had an id are inserted and get new
                // ids, since their old rows were just deleted.
                if (reemplazar || movimiento.idMovimientoPrestamo == 0)
                {
                    ExecuteNonQuery("insert into movimientoprestamo (" + columnasMovimiento + ") values (@" + columnasMovimiento.Replace(", ", ", @") + ")", tipoConexion);
                }
                else
                {
                    ExecuteNonQuery("update movimientoprestamo set descripcion = @descripcion, fechaInicial = @fechaInicial, fechaFinal = @fechaFinal, montoInicial = @montoInicial, " +
                        "montoCobrar = @montoCobrar, montoFinal = @montoFinal, periodoInicial = @periodoInicial, periodoFinal = @periodoFinal, estatus = @estatus, " +
                        "fechaModificacion = @fechaModificacion, usuarioModificacion = @usuarioModificacion where idMovimientoPrestamo = @idMovimientoPrestamo", tipoConexion);
                }
            }
            // Returns true whatever the statements did. A null or empty list with reemplazar
            // simply clears the schedule.
            return true;
        }

        /// <summary>
        /// The branch's loans (only the employee's when idEmpleado is not 0), newest first; with a
        /// fecha only those whose period takes it in, with soloActivos none CANCELADO.
        /// </summary>
        public List<Prestamo> listado(long idEmpleado, long idSucursal, DateTime? fecha, bool soloActivos, TipoConexion tipoConexion)
        {
            // An @idEmpleado of 0, a false @porFecha and a false @soloActivos each switch their
            // filter off inside the SQL. When fecha is null, the placeholder date is still sent
            // but has no effect on the result.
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
            List<Prestamo> lista = new List<Prestamo>();
            // Both ends of the loan's period are cut to dates and between is inclusive, so a fecha
            // on the first or last day matches at any hour.
            foreach (DataRow dr in ExecuteReaderParameters(consulta + "where p.idSucursal = @idSucursal and (@idEmpleado = 0 or p.idEmpleado = @idEmpleado) " +
                "and (not @porFecha or @fecha between date(p.fechaInicio) and date(p.fechaFin)) and (not @soloActivos or p.estatus <> @cancelado) " +
                "order by p.fechaPrestamo desc, p.idPrestamo desc", tipoConexion).Rows)
            {
                lista.Add(leer(dr));
            }
            return lista;
        }

        /// <summary>The loan with its schedule in date order, or null.</summary>
        public Prestamo prestamoPorId(long idPrestamo, TipoConexion tipoConexion)
        {
            // consulta needs @procesado. @idPrestamo is also used by the movement query below,
            // which runs with this same list.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@procesado", (int)EstatusMovimientoPrestamo.PROCESADO),
                new MySqlParameter("@idPrestamo", idPrestamo)
            };
            DataTable dt = ExecuteReaderParameters(consulta + "where p.idPrestamo = @idPrestamo", tipoConexion);
            if (dt.Rows.Count == 0)
                return null;

            // The schedule list is set even when no movement exists, so callers get an empty list
            // rather than null.
            Prestamo prestamo = leer(dt.Rows[0]);
            prestamo.movimientos = new List<MovimientoPrestamo>();
            // Movements with the same start date are ordered by id.
            foreach (DataRow dr in ExecuteReaderParameters("select * from movimientoprestamo where idPrestamo = @idPrestamo order by fechaInicial, idMovimientoPrestamo", tipoConexion).Rows)
            {
                // Periods and status are stored as integer codes and cast back to their enums.
                prestamo.movimientos.Add(new MovimientoPrestamo
                {
                    idMovimientoPrestamo = long.Parse(dr["idMovimientoPrestamo"].ToString()),
                    idPrestamo = long.Parse(dr["idPrestamo"].ToString()),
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
            return prestamo;
        }

        /// <summary>
        /// Maps one consulta row: codigo and empleadoStr come from the joins, and montoRestante and
        /// periodoActual come from the derived columns. For example, a loan of 1000 with two
        /// PROCESADO movements of 250 each gives montoRestante 500 and periodoActual 2. A loan with
        /// no processed movement shows its whole amount and period 0.
        /// </summary>
        private static Prestamo leer(DataRow dr)
        {
            return new Prestamo
            {
                idPrestamo = long.Parse(dr["idPrestamo"].ToString()),
                empleado = new Empleado { idEmpleado = long.Parse(dr["idEmpleado"].ToString()), codigo = dr["codigo"].ToString() },
                empleadoStr = dr["empleadoStr"].ToString(),
                sucursal = new Sucursal { idSucursal = long.Parse(dr["idSucursal"].ToString()) },
                fechaPrestamo = Convert.ToDateTime(dr["fechaPrestamo"]),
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

        private static List<MySqlParameter> valores(Prestamo p)
        {
            return new List<MySqlParameter>
            {
                new MySqlParameter("@idPrestamo", p.idPrestamo),
                new MySqlParameter("@idEmpleado", p.empleado.idEmpleado),
                new MySqlParameter("@idSucursal", p.sucursal.idSucursal),
                new MySqlParameter("@fechaPrestamo", p.fechaPrestamo),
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

        private static List<MySqlParameter> valores(MovimientoPrestamo m)
        {
            return new List<MySqlParameter>
            {
                new MySqlParameter("@idMovimientoPrestamo", m.idMovimientoPrestamo),
                new MySqlParameter("@idPrestamo", m.idPrestamo),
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
