using Common.Entities;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System.Collections.Generic;

namespace DataAccess.Repositories
{
    public class RepositorioPersona : RepositorioMaestro, IRepositorioPersona
    {
        private readonly ConsultaPersona consultaPersona = new ConsultaPersona();

        /// <summary>Updates a person's identity fields; returns its id, or 0 when no row has it.</summary>
        public long actualizarPersona(Persona persona, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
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
            return ExecuteNonQuery(consultaPersona.actualizarPersona().ToString(), tipoConexion) > 0 ? persona.idPersona : 0;
        }
    }
}
