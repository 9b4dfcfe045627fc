/*
 * Stores people that are migrated or downloaded between branches, and reads one person with all
 * their addresses from two repositories.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;

namespace Domain.Models
{
    public class PersonaModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void guardaMigradoDescargado(Persona persona, TipoMovimiento tipoMovimiento)
        {
            // INSERTAR adds the person and ACTUALIZACION updates it. For any other movement type
            // nothing is saved, yet the movement is still registered below.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                new RepositorioPersona().guardarPersona(persona, tipoConexion);
            if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                new RepositorioPersona().actualizarPersona(persona, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(persona.movimientoSucursal);
        }

        /// <summary>A person with all its addresses; null when there is none.</summary>
        public Persona personaPorId(long idPersona)
        {
            Persona persona = new RepositorioPersona().personaPorId(idPersona, tipoConexion);
            // Addresses are loaded only for a person that was found, so a missing id returns null
            // without a second query.
            if (persona != null)
                persona.domicilios = new RepositorioDomicilio().domiciliosPorPersona(idPersona, tipoConexion);
            return persona;
        }
    }
}
