using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;

namespace Domain.Models
{
    public class PersonaModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        /// <summary>
        /// An update is written; the source has no person insert, so another movement writes nothing.
        /// </summary>
        public void guardaMigradoDescargado(Persona persona, TipoMovimiento tipoMovimiento)
        {
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                throw new NotImplementedException();
            if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                new RepositorioPersona().actualizarPersona(persona, tipoConexion);
        }

        public Persona personaPorId(long idPersona)
        {
            throw new NotImplementedException();
        }
    }
}
