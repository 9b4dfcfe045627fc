/*
 * Reads and writes paid extra-day records in a MySQL table through the helpers inherited from
 * RepositorioMaestro. Each method puts a fresh list of MySqlParameter values into the inherited
 * parameters field and then passes only SQL text to ExecuteReaderParameters or ExecuteNonQuery.
 * The insert, select-by-id and id-generation SQL is built once in the constructor. The update,
 * listing and duplicate-check SQL comes from ConsultaDiaExtra. Rows are turned back into DiaExtra
 * by parsing each column's text, and employee and branch keep only their ids.
 */
using Common.Entities;
using Common.Objetos;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DataAccess.Repositories
{
    /// <summary>
    /// Repository for employees' paid extra workdays. It shares the same model-code-plus-timestamp
    /// id scheme and the shared parameters list as the parts repository.
    /// </summary>
    public class RepositorioDiaExtra : RepositorioMaestro, IRepositorioDiaExtra
    {
        /// <summary>
        /// Built once per instance and reused through ToString, so their text never changes after
        /// construction.
        /// </summary>
        StringBuilder insert;
        StringBuilder selectPorId;
        StringBuilder selectObtenerId;
        public RepositorioDiaExtra()
        {
            // Twelve columns are written; usuarioCorte is not among them, so a new row starts with
            // whatever the table supplies for it.
            insert = new StringBuilder(string.Format("insert into {0} (idDiaExtra,idEmpleado,fechaDiaExtra,monto,idSucursal,comentarios,estatus,fechaNomina,usuarioCreacion,fechaCreacion,fechaModificacion,usuarioModificacion) values (@idDiaExtra,@idEmpleado,@fechaDiaExtra,@monto,@idSucursal,@comentarios,@estatus,@fechaNomina,@usuarioCreacion,@fechaCreacion,@fechaModificacion,@usuarioModificacion)", Tablas.DIA_EXTRA));
            // Selects the twelve inserted columns plus usuarioCorte, which the mapping in
            // diaExtraPorId reads by name.
            selectPorId = new StringBuilder(string.Format("select idDiaExtra,idEmpleado,fechaDiaExtra,monto,idSucursal,comentarios,estatus,fechaNomina,usuarioCreacion,fechaCreacion,fechaModificacion,usuarioModificacion,usuarioCorte from {0} where idDiaExtra=@idDiaExtra ", Tablas.DIA_EXTRA));
            // Same id scheme as parts: model code followed by 16 timestamp characters, with the
            // same risk of collision within one hundredth of a second.
            selectObtenerId = new StringBuilder("select CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idDiaExtra");

        }

        /// <summary>
        /// Returns null when the id is not found. Employee and branch come back holding only their
        /// ids.
        /// </summary>
        public DiaExtra diaExtraPorId(long idDiaExtra, TipoConexion tipoConexion)
        {
            DiaExtra diaExtraConsulta = null;
            // The execute helpers receive only SQL, so the values reach them through this
            // inherited list. Each method replaces the list right before its own call.
            parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idDiaExtra", idDiaExtra));
            DataTable dt = ExecuteReaderParameters(selectPorId.ToString(), tipoConexion);
            if (dt.Rows.Count > 0)
            {
                // The lookup is by id, so only the first row is read.
                DataRow dr = dt.Rows[0];
                // Each value is converted from its text form using the current culture. A NULL in
                // a date or numeric column becomes an empty string, and the parse then throws. So
                // those columns must hold values. The text columns simply come back empty.
                diaExtraConsulta = new Common.Entities.DiaExtra
                {
                    idDiaExtra = long.Parse(dr["idDiaExtra"].ToString()),
                    empleado = new Empleado()
                    {
                        idEmpleado = long.Parse(dr["idEmpleado"].ToString())
                    },
                    fechaDiaExtra = Convert.ToDateTime(dr["fechaDiaExtra"].ToString()),
                    monto = double.Parse(dr["monto"].ToString()),
                    sucursal = new Common.Entities.Sucursal()
                    {
                        idSucursal = long.Parse(dr["idSucursal"].ToString())
                    },
                    comentarios = dr["comentarios"].ToString(),
                    estatus = (Common.ValueObjects.EstatusDiaExtra)int.Parse(dr["estatus"].ToString()),
                    fechaNomina = Convert.ToDateTime(dr["fechaNomina"].ToString()),
                    fechaNominaStr = dr["fechaNomina"].ToString().Contains("01/01/0001") ? null : Convert.ToDateTime(dr["fechaNomina"].ToString()).ToShortDateString(),
                    usuarioCreacion = dr["usuarioCreacion"].ToString(),
                    fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"].ToString()),
                    fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"].ToString()),
                    usuarioModificacion = dr["usuarioModificacion"].ToString(),
                    usuarioCorte = dr["usuarioCorte"].ToString()
                };
            }

            return diaExtraConsulta;
        }

        /// <summary>
        /// Returns the id, or 0 when id generation or the insert fails. A generated id is written
        /// back into diaExtra even if the insert then fails. The empleado and sucursal objects must
        /// not be null.
        /// </summary>
        public long entityAdd(DiaExtra diaExtra, TipoConexion tipoConexion)
        {
            long idDiaExtra = 0;
            parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            // An id is generated only for a new record on the Default connection. With any other
            // connection type, an id of 0 is inserted as it is.
            if (diaExtra.idDiaExtra == 0 && tipoConexion == TipoConexion.Default)
            {
                parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@CODIGO_MODELO", diaExtra.CODIGO_MODELO));
                // long.Parse needs the model code to be digits and the whole result to fit 19
                // digits. A two-digit code always fits, and a three-digit code fits only up to
                // 922.
                DataTable dt = ExecuteReaderParameters(selectObtenerId.ToString(), tipoConexion);
                // With no row returned, the method gives back 0 before anything is inserted.
                if (dt.Rows.Count == 0)
                {
                    return idDiaExtra;
                }
                DataRow dr = dt.Rows[0];
                // From here on, the caller's object carries the new id whether or not the insert
                // below succeeds.
                diaExtra.idDiaExtra = long.Parse(dr["idDiaExtra"].ToString());
            }

            // Removes @CODIGO_MODELO before the insert parameters are added.
            parameters.Clear();
            // The parameter names must match the placeholders in the insert text one for one.
            // Adding a column means changing both.
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idDiaExtra", diaExtra.idDiaExtra));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idEmpleado", diaExtra.empleado.idEmpleado));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@fechaDiaExtra", diaExtra.fechaDiaExtra));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@monto", diaExtra.monto));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idSucursal", diaExtra.sucursal.idSucursal));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@comentarios", diaExtra.comentarios));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@estatus", diaExtra.estatus));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@fechaNomina", diaExtra.fechaNomina));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@usuarioCreacion", diaExtra.usuarioCreacion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@fechaCreacion", diaExtra.fechaCreacion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@fechaModificacion", diaExtra.fechaModificacion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@usuarioModificacion", diaExtra.usuarioModificacion));
            // Only a positive count of affected rows counts as success. The id is then copied to
            // the return value.
            int rowEffect = ExecuteNonQuery(insert.ToString(), tipoConexion);
            if (rowEffect > 0)
            {
                idDiaExtra = diaExtra.idDiaExtra;
            }

            return idDiaExtra;
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        public IEnumerable<DiaExtra> entityList()
        {
            return null;
        }

        public int entityRemove(long id, TipoConexion tipoConexion)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The SQL text depends on the status. Parameters not named in the chosen statement are
        /// presumably ignored by the connector. Returns the id when at least one row changed,
        /// otherwise 0.
        /// </summary>
        public long entityUpdate(DiaExtra diaExtra, TipoConexion tipoConexion)
        {
            long idDiaExtra = 0;

            parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            // fechaDiaExtra, idSucursal and the creation fields are not sent. Whichever statement
            // is chosen therefore has no value for them from this object.
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idDiaExtra", diaExtra.idDiaExtra));
            // empleado must not be null here, or building the list throws before any SQL runs.
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idEmpleado", diaExtra.empleado.idEmpleado));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@monto", diaExtra.monto));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@comentarios", diaExtra.comentarios));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@estatus", diaExtra.estatus));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@fechaNomina", diaExtra.fechaNomina));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@fechaModificacion", diaExtra.fechaModificacion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@usuarioModificacion", diaExtra.usuarioModificacion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@usuarioCorte", diaExtra.usuarioCorte));
            // The SQL is chosen from diaExtra.estatus, so the same object can change different
            // columns depending on its status.
            int rowEffect = ExecuteNonQuery(new ConsultaDiaExtra().entityUpdate(diaExtra.estatus).ToString(), tipoConexion);
            if (rowEffect > 0)
            {
                idDiaExtra = diaExtra.idDiaExtra;
            }

            return idDiaExtra;
        }

        /// <summary>
        /// Returns null when nothing matches. Dates are sent as yyyy-MM-dd text, so any time of day
        /// is dropped. The flags choose which filters the ConsultaDiaExtra query applies, and
        /// unused parameters are still sent. The query must also return empleadoStr and
        /// usuarioCorte.
        /// </summary>
        public List<DiaExtra> listadoDiasExtra(DateTime fechaInicio, DateTime fechaFin, EstatusDiaExtra estatus, bool porEstatus, bool porFechaDiaExtra, bool porFechaNomina, TipoConexion tipoConexion)
        {
            // Stays null unless at least one row comes back. Callers have to handle null, not an
            // empty list.
            List<DiaExtra> diasExtra = null;
            parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            // Both bounds are sent as plain dates. Whether each end is inclusive depends on the
            // comparison in the ConsultaDiaExtra text.
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@fechaInicio", fechaInicio.ToString("yyyy-MM-dd")));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@fechaFin", fechaFin.ToString("yyyy-MM-dd")));
            // Sent even when porEstatus is false, so the parameter is always there for whichever
            // variant is built.
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@estatus", estatus));
            DataTable dt = ExecuteReaderParameters(new ConsultaDiaExtra().listadoDiasExtra(porEstatus,porFechaDiaExtra,porFechaNomina).ToString(),tipoConexion);
            // A null table is treated like an empty result here, unlike in diaExtraPorId and
            // validaDiaExtraExistente.
            if(dt!=null && dt.Rows.Count > 0)
            {
                diasExtra = new List<DiaExtra>();
                foreach(DataRow dr in dt.Rows)
                {
                    // The mapping matches diaExtraPorId, plus empleadoStr. fechaNominaStr is null
                    // when the stored date prints as 01/01/0001, as DateTime.MinValue does under
                    // slash-separated cultures. For example, a stored MinValue yields null, and
                    // any other date yields its short date text.
                    diasExtra.Add(new DiaExtra
                    {
                        idDiaExtra = long.Parse(dr["idDiaExtra"].ToString()),
                        empleado = new Empleado()
                        {
                            idEmpleado = long.Parse(dr["idEmpleado"].ToString())
                        },
                        empleadoStr = dr["empleadoStr"].ToString(),
                        fechaDiaExtra = Convert.ToDateTime(dr["fechaDiaExtra"].ToString()),
                        monto = double.Parse(dr["monto"].ToString()),
                        sucursal = new Sucursal()
                        {
                            idSucursal = long.Parse(dr["idSucursal"].ToString())
                        },
                        comentarios = dr["comentarios"].ToString(),
                        estatus = (EstatusDiaExtra)int.Parse(dr["estatus"].ToString()),
                        fechaNomina = Convert.ToDateTime(dr["fechaNomina"].ToString()),
                        fechaNominaStr = dr["fechaNomina"].ToString().Contains("01/01/0001") ? null : Convert.ToDateTime(dr["fechaNomina"].ToString()).ToShortDateString(),
                        usuarioCreacion = dr["usuarioCreacion"].ToString(),
                        fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"].ToString()),
                        fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"].ToString()),
                        usuarioModificacion = dr["usuarioModificacion"].ToString(),
                        usuarioCorte =  dr["usuarioCorte"].ToString()
                    });
                }
            }
            // Rows come back in the order the query returns them.
            return diasExtra;
        }

        /// <summary>
        /// True when the employee already has an extra day on that calendar date. Only the date
        /// part of fechaDiaExtra is compared.
        /// </summary>
        public bool validaDiaExtraExistente(long idEmpleado, DateTime fechaDiaExtra, TipoConexion tipoConexion)
        {
            bool respuesta = false;
            parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idEmpleado", idEmpleado));
            // Only the date part is sent as text. Two moments on the same day therefore count as
            // the same day.
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@fechaDiaExtra", fechaDiaExtra.ToString("yyyy-MM-dd")));
            DataTable dt = ExecuteReaderParameters(new ConsultaDiaExtra().validaDiaExtraExistente().ToString(),tipoConexion);
            // One or more matching rows give true. The count itself is not used.
            if(dt.Rows.Count > 0)
            {
                respuesta= true;
            }
            return respuesta;
        }
    }
}
