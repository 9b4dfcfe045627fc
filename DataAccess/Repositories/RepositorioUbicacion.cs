/*
 * Reads and writes storage locations through the parameter list and execute helpers inherited from
 * RepositorioMaestro. Each public method first replaces the shared parameters field and then runs
 * one statement. Reads build on the selectUbicaciones prefix and map rows with leerUbicacion.
 * Writes fill the parameters through parametrosUbicacion.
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
    /// The storage locations (ubicacion); textMostrar is the key and the description.
    /// </summary>
    public class RepositorioUbicacion : RepositorioMaestro, IRepositorioUbicacion
    {
        /// <summary>The locations by key; with esCombo a row with idUbicacion -1 comes first.</summary>
        public List<Ubicacion> catalogo(bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Resets the shared list so that parameters left by an earlier call on this instance
            // are not sent with this query.
            parameters = new List<MySqlParameter>();
            List<Ubicacion> ubicaciones = new List<Ubicacion>();
            // The placeholder goes in before the rows, so it sits at index 0 ahead of the ordered
            // locations. With esCombo false the list holds only database rows and is empty when
            // the table is.
            if (esCombo) ubicaciones.Add(new Ubicacion { idUbicacion = -1, descripcion = "SELECCIONE...", textMostrar = "SELECCIONE..." });
            // The prefix ends in a space, so the order clause can be appended directly. The rows
            // come ordered by claveUbicacion, not by id.
            foreach (DataRow dr in ExecuteReaderParameters(selectUbicaciones + "order by claveUbicacion", tipoConexion).Rows)
            {
                ubicaciones.Add(leerUbicacion(dr));
            }
            return ubicaciones;
        }

        public Ubicacion ubicacionPorId(long idUbicacion, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idUbicacion", idUbicacion) };
            DataTable dt = ExecuteReaderParameters(selectUbicaciones + "where idUbicacion=@idUbicacion", tipoConexion);
            // Only the first row is read. The result is null when no location has that id.
            return dt.Rows.Count == 0 ? null : leerUbicacion(dt.Rows[0]);
        }

        /// <summary>Inserts the location with its own id (a migrated copy).</summary>
        public int guardar(Ubicacion ubicacion, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The insert sends idUbicacion explicitly, so the copy keeps its source's id. It
            // returns the row count that ExecuteNonQuery reports.
            parametrosUbicacion(ubicacion);
            return ExecuteNonQuery(string.Format("insert into {0} (idUbicacion,claveUbicacion,descripcion) values (@idUbicacion,@claveUbicacion,@descripcion)", Tablas.UBICACION), tipoConexion);
        }

        public int actualizar(Ubicacion ubicacion, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The same three parameters are used, and the id serves only the where clause.
            parametrosUbicacion(ubicacion);
            return ExecuteNonQuery(string.Format("update {0} set claveUbicacion=@claveUbicacion,descripcion=@descripcion where idUbicacion=@idUbicacion", Tablas.UBICACION), tipoConexion);
        }

        /// <summary>
        /// The prefix is built once from the table name. Its trailing space lets callers append a
        /// where or order clause.
        /// </summary>
        private static readonly string selectUbicaciones = string.Format("select idUbicacion,claveUbicacion,descripcion from {0} ", Tablas.UBICACION);

        private static Ubicacion leerUbicacion(DataRow dr)
        {
            // textMostrar joins key and description with " - ". For example, key A1 and
            // description Pasillo give "A1 - Pasillo".
            return new Ubicacion
            {
                idUbicacion = Convert.ToInt64(dr["idUbicacion"]),
                claveUbicacion = dr["claveUbicacion"].ToString(),
                descripcion = dr["descripcion"].ToString(),
                textMostrar = string.Format("{0} - {1}", dr["claveUbicacion"], dr["descripcion"])
            };
        }

        /// <summary>
        /// This overwrites the shared field, so it must run just before the statement that uses
        /// these parameters.
        /// </summary>
        private void parametrosUbicacion(Ubicacion ubicacion)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idUbicacion", ubicacion.idUbicacion),
                new MySqlParameter("@claveUbicacion", ubicacion.claveUbicacion),
                new MySqlParameter("@descripcion", ubicacion.descripcion)
            };
        }
    }
}
