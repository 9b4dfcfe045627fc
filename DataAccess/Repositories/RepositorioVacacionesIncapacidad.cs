/*
 * Stores and lists vacation and incapacity requests. Writes take their parameters from valores,
 * which maps every column plus the id. Reads share consulta, which adds the employee's full name
 * and the concept description, and map rows with leer. listado applies the branch filter, the
 * optional employee filter and the optional date-overlap filter in one query, passing the switches
 * as parameters.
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
    /// <summary>
    /// Every method takes tipoConexion explicitly, with no default.
    /// </summary>
    public class RepositorioVacacionesIncapacidad : RepositorioMaestro, IRepositorioVacacionesIncapacidad
    {
        private const string columnas = "idEmpleado, idSucursal, codigoConcepto, fechaSolicitud, fechaPago, fechaInicio, fechaFin, fechaReincorporacion, monto, modo, autoriza, comentarios, estatus, fechaCreacion, usuarioCreacion, fechaModificacion, usuarioModificacion";
        /// <summary>
        /// Left joins keep a request even when its employee, person or concept row is missing.
        /// concat_ws skips null name parts, and a missing concept reads back as an empty string.
        /// The trailing space lets a where clause be appended.
        /// </summary>
        private const string consulta = "select v.*, concat_ws(' ', pe.nombre, pe.apellidoPaterno, pe.apellidoMaterno) as empleadoStr, c.descripcion as concepto from vacacionesincapacidad v " +
            "left join empleado e on e.idEmpleado = v.idEmpleado left join persona pe on pe.idPersona = e.idPersona left join conceptonomina c on c.codigoConcepto = v.codigoConcepto ";

        /// <summary>Saves a new request (AUTO_INCREMENT id); returns the id.</summary>
        public long entityAdd(VacacionesIncapacidad vacacionesIncapacidad, TipoConexion tipoConexion)
        {
            // The insert and last_insert_id() run in one batch on one connection, and the table is
            // filled from the select.
            parameters = valores(vacacionesIncapacidad);
            DataTable dt = ExecuteReaderParameters("insert into vacacionesincapacidad (" + columnas + ") values (@" + columnas.Replace(", ", ", @") + "); select last_insert_id() as id", tipoConexion);
            // The new id is parsed with int.Parse, stored on the object and also returned.
            vacacionesIncapacidad.idVacacionesIncapacidad = int.Parse(dt.Rows[0]["id"].ToString());
            return vacacionesIncapacidad.idVacacionesIncapacidad;
        }

        /// <summary>Rewrites every field but the creation ones; returns the id.</summary>
        public long entityUpdate(VacacionesIncapacidad vacacionesIncapacidad, TipoConexion tipoConexion)
        {
            parameters = valores(vacacionesIncapacidad);
            // The creation columns are not in the set list, even though valores supplies them.
            ExecuteNonQuery("update vacacionesincapacidad set idEmpleado = @idEmpleado, idSucursal = @idSucursal, codigoConcepto = @codigoConcepto, fechaSolicitud = @fechaSolicitud, fechaPago = @fechaPago, " +
                "fechaInicio = @fechaInicio, fechaFin = @fechaFin, fechaReincorporacion = @fechaReincorporacion, monto = @monto, modo = @modo, autoriza = @autoriza, comentarios = @comentarios, " +
                "estatus = @estatus, fechaModificacion = @fechaModificacion, usuarioModificacion = @usuarioModificacion where idVacacionesIncapacidad = @idVacacionesIncapacidad", tipoConexion);
            // The id is returned as passed, whether or not a row matched.
            return vacacionesIncapacidad.idVacacionesIncapacidad;
        }

        /// <summary>
        /// The branch's requests (only the employee's when idEmpleado is not 0), newest first; with
        /// porFecha only those whose period takes in fecha (up to fechaFin when given).
        /// </summary>
        public List<VacacionesIncapacidad> listado(long idEmpleado, long idSucursal, DateTime fecha, bool porFecha, DateTime? fechaFin, TipoConexion tipoConexion)
        {
            // When fechaFin is null, the range collapses to the single day fecha. Both dates are
            // cut to the day.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idEmpleado", idEmpleado),
                new MySqlParameter("@idSucursal", idSucursal),
                new MySqlParameter("@porFecha", porFecha),
                new MySqlParameter("@fecha", fecha.Date),
                new MySqlParameter("@fechaFin", (fechaFin ?? fecha).Date)
            };
            List<VacacionesIncapacidad> lista = new List<VacacionesIncapacidad>();
            // @idEmpleado = 0 keeps every employee of the branch, and with porFecha false the date
            // clause is always true. Otherwise a request is kept when its period overlaps the
            // range. For example, with fecha the 10th and no fechaFin, a request from the 8th to
            // the 12th is kept and one from the 11th to the 15th is not.
            foreach (DataRow dr in ExecuteReaderParameters(consulta + "where v.idSucursal = @idSucursal and (@idEmpleado = 0 or v.idEmpleado = @idEmpleado) " +
                "and (not @porFecha or (date(v.fechaInicio) <= @fechaFin and date(v.fechaFin) >= @fecha)) order by v.fechaInicio desc, v.idVacacionesIncapacidad desc", tipoConexion).Rows)
            {
                lista.Add(leer(dr));
            }
            return lista;
        }

        public VacacionesIncapacidad vacacionesIncapacidadPorId(long idVacacionesIncapacidad, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idVacacionesIncapacidad", idVacacionesIncapacidad) };
            DataTable dt = ExecuteReaderParameters(consulta + "where v.idVacacionesIncapacidad = @idVacacionesIncapacidad", tipoConexion);
            // The result is null when no request has that id.
            return dt.Rows.Count == 0 ? null : leer(dt.Rows[0]);
        }

        /// <summary>
        /// Only the ids of empleado and sucursal are filled. Convert.ToDateTime throws on DBNull,
        /// so each date column read here must have a value.
        /// </summary>
        private static VacacionesIncapacidad leer(DataRow dr)
        {
            return new VacacionesIncapacidad
            {
                idVacacionesIncapacidad = int.Parse(dr["idVacacionesIncapacidad"].ToString()),
                empleado = new Empleado { idEmpleado = long.Parse(dr["idEmpleado"].ToString()) },
                sucursal = new Sucursal { idSucursal = long.Parse(dr["idSucursal"].ToString()) },
                codigoConcepto = dr["codigoConcepto"].ToString(),
                concepto = dr["concepto"].ToString(),
                empleadoStr = dr["empleadoStr"].ToString(),
                fechaSolicitud = Convert.ToDateTime(dr["fechaSolicitud"]),
                fechaPago = Convert.ToDateTime(dr["fechaPago"]),
                fechaInicio = Convert.ToDateTime(dr["fechaInicio"]),
                fechaFin = Convert.ToDateTime(dr["fechaFin"]),
                fechaReincorporacion = Convert.ToDateTime(dr["fechaReincorporacion"]),
                monto = double.Parse(dr["monto"].ToString()),
                modo = (ModoVacacionesIncapacidad)int.Parse(dr["modo"].ToString()),
                autoriza = dr["autoriza"].ToString(),
                comentarios = dr["comentarios"].ToString(),
                estatus = (EstatusVacacionesIncapacidades)int.Parse(dr["estatus"].ToString()),
                fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"]),
                usuarioCreacion = dr["usuarioCreacion"].ToString(),
                fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"]),
                usuarioModificacion = dr["usuarioModificacion"].ToString()
            };
        }

        /// <summary>
        /// Both v.empleado and v.sucursal are dereferenced, so each must be set. modo and estatus
        /// are sent as integers.
        /// </summary>
        private static List<MySqlParameter> valores(VacacionesIncapacidad v)
        {
            return new List<MySqlParameter>
            {
                new MySqlParameter("@idVacacionesIncapacidad", v.idVacacionesIncapacidad),
                new MySqlParameter("@idEmpleado", v.empleado.idEmpleado),
                new MySqlParameter("@idSucursal", v.sucursal.idSucursal),
                new MySqlParameter("@codigoConcepto", v.codigoConcepto),
                new MySqlParameter("@fechaSolicitud", v.fechaSolicitud),
                new MySqlParameter("@fechaPago", v.fechaPago),
                new MySqlParameter("@fechaInicio", v.fechaInicio),
                new MySqlParameter("@fechaFin", v.fechaFin),
                new MySqlParameter("@fechaReincorporacion", v.fechaReincorporacion),
                new MySqlParameter("@monto", v.monto),
                new MySqlParameter("@modo", (int)v.modo),
                new MySqlParameter("@autoriza", v.autoriza),
                new MySqlParameter("@comentarios", v.comentarios),
                new MySqlParameter("@estatus", (int)v.estatus),
                new MySqlParameter("@fechaCreacion", v.fechaCreacion),
                new MySqlParameter("@usuarioCreacion", v.usuarioCreacion),
                new MySqlParameter("@fechaModificacion", v.fechaModificacion),
                new MySqlParameter("@usuarioModificacion", v.usuarioModificacion)
            };
        }
    }
}
