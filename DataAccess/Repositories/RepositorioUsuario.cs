/*
 * Reads users by username or id together with their permission codes, and writes users, their
 * permissions and their password. Reads go through leerUsuario, which maps the single row and then
 * runs permisos as a second query. entityAdd and entityUpdate fill the inherited parameters
 * through parametrosUsuario and then call guardarPermisos. guardarPermisos deletes the user's
 * permission rows and inserts one row per code. Every helper overwrites the shared parameters
 * field, so each statement's parameters are built right before it runs.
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
    /// Users and their permission codes. The password is kept as the hash the Modelo computes.
    /// </summary>
    public class RepositorioUsuario : RepositorioMaestro, IRepositorioUsuario
    {
        /// <summary>
        /// The same column list drives the selects and the insert. entityAdd turns it into
        /// placeholders, so each name here needs a parameter of the same name in parametrosUsuario.
        /// </summary>
        private const string COLUMNAS = "idUsuario,username,password,salt,nombre,atiende,sistema,idEmpleado,idSucursal,estatus,usuarioCreacion,fechaCreacion,usuarioModificacion,fechaModificacion";

        public Usuario usuarioPorUsername(string username, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // leerUsuario returns null when no user has that username.
            parameters = new List<MySqlParameter> { new MySqlParameter("@username", username) };
            return leerUsuario(string.Format("select {0} from {1} where username=@username", COLUMNAS, Tablas.USUARIO), tipoConexion);
        }

        public Usuario usuarioPorId(long idUsuario, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idUsuario", idUsuario) };
            return leerUsuario(string.Format("select {0} from {1} where idUsuario=@idUsuario", COLUMNAS, Tablas.USUARIO), tipoConexion);
        }

        public List<string> permisos(long idUsuario, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The result is sorted by codigo and is empty when the user has no permission rows.
            parameters = new List<MySqlParameter> { new MySqlParameter("@idUsuario", idUsuario) };
            List<string> codigos = new List<string>();
            foreach (DataRow dr in ExecuteReaderParameters(string.Format("select codigo from {0} where idUsuario=@idUsuario order by codigo", Tablas.PERMISO_USUARIO), tipoConexion).Rows)
            {
                codigos.Add(dr["codigo"].ToString());
            }
            return codigos;
        }

        /// <summary>
        /// Inserts the user with its permissions and returns its id; on the local connection an id of 0
        /// is generated from CODIGO_MODELO and the time, as for the other entities.
        /// </summary>
        public long entityAdd(Usuario usuario, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Only a LOCAL insert with id 0 gets a generated id. Other connections insert the id
            // as given, so a copied user keeps its id. nuevoId overwrites parameters, which is why
            // parametrosUsuario runs after it.
            if (usuario.idUsuario == 0 && tipoConexion == TipoConexion.LOCAL)
                usuario.idUsuario = nuevoId(usuario.CODIGO_MODELO, tipoConexion);
            parametrosUsuario(usuario);
            // Replacing each comma with ",@" and prefixing "@" gives "@idUsuario,@username,..." in
            // the same order as the columns.
            string sql = string.Format("insert into {0} ({1}) values (@{2})", Tablas.USUARIO, COLUMNAS, COLUMNAS.Replace(",", ",@"));
            // When nothing was inserted, the method returns 0 without touching the permissions.
            if (ExecuteNonQuery(sql, tipoConexion) == 0) return 0;
            guardarPermisos(usuario, tipoConexion);
            return usuario.idUsuario;
        }

        /// <summary>Updates the user's data (not its password) and replaces its permissions.</summary>
        public long entityUpdate(Usuario usuario, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // parametrosUsuario also supplies password, salt and the creation fields, but the
            // update leaves those columns as they are.
            parametrosUsuario(usuario);
            string sql = string.Format("update {0} set username=@username,nombre=@nombre,atiende=@atiende,sistema=@sistema,idEmpleado=@idEmpleado,idSucursal=@idSucursal,estatus=@estatus,usuarioModificacion=@usuarioModificacion,fechaModificacion=@fechaModificacion where idUsuario=@idUsuario", Tablas.USUARIO);
            // The affected count is ignored, so the permissions are rewritten and the id is
            // returned even when no row matched.
            ExecuteNonQuery(sql, tipoConexion);
            guardarPermisos(usuario, tipoConexion);
            return usuario.idUsuario;
        }

        /// <summary>Sets a user's password hash and salt as they come (a copied user keeps both).</summary>
        public int actualizarPassword(Usuario usuario, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // No hashing is done here. password and salt are stored exactly as the Usuario carries
            // them.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idUsuario", usuario.idUsuario),
                new MySqlParameter("@password", usuario.password),
                new MySqlParameter("@salt", usuario.salt),
                new MySqlParameter("@usuarioModificacion", usuario.usuarioModificacion ?? ""),
                new MySqlParameter("@fechaModificacion", usuario.fechaModificacion)
            };
            // The return value is the row count reported for the update.
            return ExecuteNonQuery(string.Format("update {0} set password=@password,salt=@salt,usuarioModificacion=@usuarioModificacion,fechaModificacion=@fechaModificacion where idUsuario=@idUsuario", Tablas.USUARIO), tipoConexion);
        }

        /// <summary>
        /// Deleting first and then inserting makes the stored set equal usuario.permisos. An empty
        /// list leaves the user with no permissions, and each duplicate code in the list gives its
        /// own insert.
        /// </summary>
        private void guardarPermisos(Usuario usuario, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idUsuario", usuario.idUsuario) };
            ExecuteNonQuery(string.Format("delete from {0} where idUsuario=@idUsuario", Tablas.PERMISO_USUARIO), tipoConexion);
            foreach (string codigo in usuario.permisos)
            {
                // The list is rebuilt for each code so that every insert carries only its own
                // code.
                parameters = new List<MySqlParameter> { new MySqlParameter("@idUsuario", usuario.idUsuario), new MySqlParameter("@codigo", codigo) };
                ExecuteNonQuery(string.Format("insert into {0} (idUsuario,codigo) values (@idUsuario,@codigo)", Tablas.PERMISO_USUARIO), tipoConexion);
            }
        }

        /// <summary>
        /// Null text fields become empty strings, and estatus is sent as its integer value.
        /// </summary>
        private void parametrosUsuario(Usuario usuario)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idUsuario", usuario.idUsuario),
                new MySqlParameter("@username", usuario.username),
                new MySqlParameter("@password", usuario.password ?? ""),
                new MySqlParameter("@salt", usuario.salt ?? ""),
                new MySqlParameter("@nombre", usuario.nombre ?? ""),
                new MySqlParameter("@atiende", usuario.atiende ?? ""),
                new MySqlParameter("@sistema", usuario.sistema ?? ""),
                new MySqlParameter("@idEmpleado", usuario.idEmpleado),
                new MySqlParameter("@idSucursal", usuario.idSucursal),
                new MySqlParameter("@estatus", (int)usuario.estatus),
                new MySqlParameter("@usuarioCreacion", usuario.usuarioCreacion ?? ""),
                new MySqlParameter("@fechaCreacion", usuario.fechaCreacion),
                new MySqlParameter("@usuarioModificacion", usuario.usuarioModificacion ?? ""),
                new MySqlParameter("@fechaModificacion", usuario.fechaModificacion)
            };
        }

        private Usuario leerUsuario(string sql, TipoConexion tipoConexion)
        {
            // The result is null when the query returns no row. Otherwise only the first row is
            // mapped.
            DataTable dt = ExecuteReaderParameters(sql, tipoConexion);
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];
            Usuario usuario = new Usuario
            {
                idUsuario = Convert.ToInt64(dr["idUsuario"]),
                username = dr["username"].ToString(),
                password = dr["password"].ToString(),
                salt = dr["salt"].ToString(),
                nombre = dr["nombre"].ToString(),
                atiende = dr["atiende"].ToString(),
                sistema = dr["sistema"].ToString(),
                idEmpleado = Convert.ToInt64(dr["idEmpleado"]),
                idSucursal = Convert.ToInt64(dr["idSucursal"]),
                estatus = (EstatusEntidad)Convert.ToInt32(dr["estatus"]),
                usuarioCreacion = dr["usuarioCreacion"].ToString(),
                fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"]),
                usuarioModificacion = dr["usuarioModificacion"].ToString(),
                fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"])
            };
            // This second query overwrites parameters, which is harmless here because the user
            // query has already run.
            usuario.permisos = permisos(usuario.idUsuario, tipoConexion);
            return usuario;
        }
    }
}
