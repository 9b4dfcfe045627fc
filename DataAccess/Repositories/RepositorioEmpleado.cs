/*
 * Reads and writes employees on the connection chosen by TipoConexion. empleadoPorId and catalogo
 * share one select that left-joins person, branch and linked client onto the employee table, and
 * each maps its rows through leerEmpleado. catalogoEmpleadosPorPuesto runs its own shorter name
 * query. guardar and actualizar both take their values from parametrosEmpleado, which fills the
 * inherited parameters list that the next statement uses.
 */
using Common.Catalogs;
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
    /// The employees (empleado) with their person, branch, post and linked client (empleadocliente).
    /// </summary>
    public class RepositorioEmpleado : RepositorioMaestro, IRepositorioEmpleado
    {
        /// <summary>The employee, or null.</summary>
        public Empleado empleadoPorId(long idEmpleado, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idEmpleado", idEmpleado) };
            // selectEmpleados ends in a space, so the where clause can be appended directly.
            DataTable dt = ExecuteReaderParameters(selectEmpleados + "where A.idEmpleado=@idEmpleado", tipoConexion);
            // Only the first row is mapped. Because of the left join on the client link, an
            // employee linked to several clients yields one row per link.
            return dt.Rows.Count == 0 ? null : leerEmpleado(dt.Rows[0]);
        }

        /// <summary>All the employees by code; with esCombo a row with idEmpleado -1 comes first.</summary>
        public List<Empleado> catalogo(bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Resets the shared list to empty so parameters left over from an earlier call are not
            // sent with this query.
            parameters = new List<MySqlParameter>();
            List<Empleado> empleados = new List<Empleado>();
            // The placeholder has id -1 and empty code and surnames, so a bound combo shows only
            // SELECCIONE, and callers can test for -1 as no choice.
            if (esCombo) empleados.Add(new Empleado { idEmpleado = -1, codigo = "", persona = new Persona { nombre = SELECCIONE, apellidoPaterno = "", apellidoMaterno = "" } });
            foreach (DataRow dr in ExecuteReaderParameters(selectEmpleados + "order by A.codigo", tipoConexion).Rows)
            {
                empleados.Add(leerEmpleado(dr));
            }
            return empleados;
        }

        /// <summary>The employees of a post (4 drivers, 5 checkers) by name; with esCombo a row with idEmpleado -1 comes first.</summary>
        public List<CatalogoChofer> catalogoEmpleadosPorPuesto(int idPuesto, bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idPuesto", idPuesto) };
            List<CatalogoChofer> empleados = new List<CatalogoChofer>();
            if (esCombo) empleados.Add(new CatalogoChofer { idEmpleado = -1, chofer = SELECCIONE });
            // The inner join leaves out employees without a matching person. concat_ws skips null
            // parts and trim removes edge spaces; for example, nombre X, apellidoPaterno Y and a
            // null apellidoMaterno give "X Y".
            foreach (DataRow dr in ExecuteReaderParameters(string.Format("select A.idEmpleado,trim(concat_ws(' ',B.nombre,B.apellidoPaterno,B.apellidoMaterno)) as chofer from {0} A inner join {1} B on (A.idPersona=B.idPersona) where A.idPuesto=@idPuesto order by chofer", Tablas.EMPLEADO, Tablas.PERSONA), tipoConexion).Rows)
            {
                empleados.Add(new CatalogoChofer { idEmpleado = Convert.ToInt64(dr["idEmpleado"]), chofer = dr["chofer"].ToString() });
            }
            return empleados;
        }

        /// <summary>Inserts the employee with its own id (a migrated copy).</summary>
        public int guardar(Empleado empleado, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parametrosEmpleado(empleado);
            // Returns the affected row count, not an id; idEmpleado is inserted as given, so the
            // caller must supply it.
            return ExecuteNonQuery(string.Format("insert into {0} (idEmpleado,codigo,idPersona,idSucursal,idPuesto,estatus,telefono,celular,montoFalta,montoFaltaJustificada) values (@idEmpleado,@codigo,@idPersona,@idSucursal,@idPuesto,@estatus,@telefono,@celular,@montoFalta,@montoFaltaJustificada)", Tablas.EMPLEADO), tipoConexion);
        }

        public int actualizar(Empleado empleado, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parametrosEmpleado(empleado);
            return ExecuteNonQuery(string.Format("update {0} set codigo=@codigo,idPersona=@idPersona,idSucursal=@idSucursal,idPuesto=@idPuesto,estatus=@estatus,telefono=@telefono,celular=@celular,montoFalta=@montoFalta,montoFaltaJustificada=@montoFaltaJustificada where idEmpleado=@idEmpleado", Tablas.EMPLEADO), tipoConexion);
        }

        /// <summary>
        /// Display text for the placeholder row that both catalogs put first when esCombo is set.
        /// </summary>
        private const string SELECCIONE = "SELECCIONE...";

        /// <summary>
        /// Left joins keep employees that have no person, branch or client link. ifnull turns
        /// missing names and branch into empty strings, while a missing link leaves idCliente null.
        /// </summary>
        private static readonly string selectEmpleados = string.Format("select A.idEmpleado,A.codigo,A.idPersona,A.idSucursal,A.idPuesto,A.estatus,A.telefono,A.celular,A.montoFalta,A.montoFaltaJustificada,ifnull(B.nombre,'') as nombre,ifnull(B.apellidoPaterno,'') as apellidoPaterno,ifnull(B.apellidoMaterno,'') as apellidoMaterno,ifnull(C.descripcion,'') as sucursal,D.idCliente from {0} A left join {1} B on (A.idPersona=B.idPersona) left join {2} C on (A.idSucursal=C.idSucursal) left join {3} D on (A.idEmpleado=D.idEmpleado) ", Tablas.EMPLEADO, Tablas.PERSONA, Tablas.SUCURSAL, Tablas.EMPLEADO_CLIENTE);

        private static Empleado leerEmpleado(DataRow dr)
        {
            // Read once so the client link can reuse the same id.
            long idEmpleado = Convert.ToInt64(dr["idEmpleado"]);
            // A branch id of 0 gives a null sucursal, a null idCliente gives a null
            // empleadoCliente, and the post carries only its id. The person id comes from the
            // employee row, so it is set even when the person join finds nothing.
            return new Empleado
            {
                idEmpleado = idEmpleado,
                codigo = dr["codigo"].ToString(),
                estatus = dr["estatus"].ToString(),
                telefono = dr["telefono"].ToString(),
                celular = dr["celular"].ToString(),
                montoFalta = Convert.ToDecimal(dr["montoFalta"]),
                montoFaltaJustificada = Convert.ToDecimal(dr["montoFaltaJustificada"]),
                persona = new Persona { idPersona = Convert.ToInt64(dr["idPersona"]), nombre = dr["nombre"].ToString(), apellidoPaterno = dr["apellidoPaterno"].ToString(), apellidoMaterno = dr["apellidoMaterno"].ToString() },
                puesto = new Puesto { idPuesto = Convert.ToInt32(dr["idPuesto"]) },
                sucursal = Convert.ToInt64(dr["idSucursal"]) == 0 ? null : new Sucursal { idSucursal = Convert.ToInt64(dr["idSucursal"]), descripcion = dr["sucursal"].ToString() },
                empleadoCliente = dr["idCliente"] == DBNull.Value ? null : new EmpleadoCliente { idEmpleado = idEmpleado, idCliente = Convert.ToInt64(dr["idCliente"]) }
            };
        }

        /// <summary>
        /// Shared by guardar and actualizar, so both statements must keep the same parameter names;
        /// a null person, branch or post is sent as id 0.
        /// </summary>
        private void parametrosEmpleado(Empleado empleado)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idEmpleado", empleado.idEmpleado),
                new MySqlParameter("@codigo", empleado.codigo),
                new MySqlParameter("@idPersona", empleado.persona == null ? 0 : empleado.persona.idPersona),
                new MySqlParameter("@idSucursal", empleado.sucursal == null ? 0 : empleado.sucursal.idSucursal),
                new MySqlParameter("@idPuesto", empleado.puesto == null ? 0 : empleado.puesto.idPuesto),
                new MySqlParameter("@estatus", empleado.estatus),
                new MySqlParameter("@telefono", empleado.telefono),
                new MySqlParameter("@celular", empleado.celular),
                new MySqlParameter("@montoFalta", empleado.montoFalta),
                new MySqlParameter("@montoFaltaJustificada", empleado.montoFaltaJustificada)
            };
        }
    }
}
