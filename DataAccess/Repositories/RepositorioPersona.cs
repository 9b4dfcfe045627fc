/*
 * Reads, inserts and updates rows of the person table. Insert and update share parametrosPersona,
 * which fills the inherited parameters list with every field, so both must set the final idPersona
 * before calling it. The update takes its SQL from the ConsultaPersona instance, while the read
 * and the insert build their SQL inline.
 */
using Common.Entities;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using Common.Catalogs;
using Common.Objetos;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    public class RepositorioPersona : RepositorioMaestro, IRepositorioPersona
    {
        /// <summary>
        /// Held once and used by actualizarPersona for its SQL.
        /// </summary>
        private readonly ConsultaPersona consultaPersona = new ConsultaPersona();

        /// <summary>Updates a person's identity fields; returns its id, or 0 when no row has it.</summary>
        public long actualizarPersona(Persona persona, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parametrosPersona(persona);
            // More than zero affected rows gives back the person's own id, so callers test the
            // result against 0.
            return ExecuteNonQuery(consultaPersona.actualizarPersona().ToString(), tipoConexion) > 0 ? persona.idPersona : 0;
        }

        /// <summary>A person with its type; null when there is none.</summary>
        public Persona personaPorId(long idPersona, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idPersona", idPersona) };
            // Selects the same columns the insert writes, so a row saved by guardarPersona reads
            // back in full.
            DataTable dt = ExecuteReaderParameters(string.Format("select idPersona, nombre, apellidoPaterno, apellidoMaterno, fechaNacimiento, curp, rfc, tipoPersona, usuarioModificacion, fechaModificacion from {0} where idPersona=@idPersona", Tablas.PERSONA), tipoConexion);
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];
            // Only the type code is read into CatalogoTipoPersona; its other members stay unset.
            return new Persona
            {
                idPersona = Convert.ToInt64(dr["idPersona"]),
                nombre = dr["nombre"].ToString(),
                apellidoPaterno = dr["apellidoPaterno"].ToString(),
                apellidoMaterno = dr["apellidoMaterno"].ToString(),
                fechaNacimiento = Convert.ToDateTime(dr["fechaNacimiento"]),
                curp = dr["curp"].ToString(),
                rfc = dr["rfc"].ToString(),
                tipoPersona = new CatalogoTipoPersona { tipoPersona = dr["tipoPersona"].ToString() },
                usuarioModificacion = dr["usuarioModificacion"].ToString(),
                fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"])
            };
        }

        /// <summary>Inserts a person under its id, or under a new one (model code and time) when it has
        /// none; returns the id, or 0.</summary>
        public long guardarPersona(Persona persona, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The new id is stored on persona before its parameters are built. The insert
            // therefore writes that id, and the caller's object keeps it even when the insert
            // affects no row and 0 is returned.
            if (persona.idPersona == 0)
                persona.idPersona = nuevoId(persona.CODIGO_MODELO, tipoConexion);
            parametrosPersona(persona);
            return ExecuteNonQuery(string.Format("insert into {0} (idPersona, nombre, apellidoPaterno, apellidoMaterno, fechaNacimiento, curp, rfc, tipoPersona, usuarioModificacion, fechaModificacion) " +
                "values (@idPersona, @nombre, @apellidoPaterno, @apellidoMaterno, @fechaNacimiento, @curp, @rfc, @tipoPersona, @usuarioModificacion, @fechaModificacion)", Tablas.PERSONA), tipoConexion) > 0 ? persona.idPersona : 0;
        }

        private void parametrosPersona(Persona persona)
        {
            // A person without a type sends a null tipoPersona; every other field is passed as it
            // is, with no defaults applied.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idPersona", persona.idPersona),
                new MySqlParameter("@nombre", persona.nombre),
                new MySqlParameter("@apellidoPaterno", persona.apellidoPaterno),
                new MySqlParameter("@apellidoMaterno", persona.apellidoMaterno),
                new MySqlParameter("@fechaNacimiento", persona.fechaNacimiento),
                new MySqlParameter("@curp", persona.curp),
                new MySqlParameter("@rfc", persona.rfc),
                new MySqlParameter("@tipoPersona", persona.tipoPersona?.tipoPersona),
                new MySqlParameter("@usuarioModificacion", persona.usuarioModificacion),
                new MySqlParameter("@fechaModificacion", persona.fechaModificacion)
            };
        }
    }
}
