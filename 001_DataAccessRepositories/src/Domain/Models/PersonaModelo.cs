using Common.Entities;
using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class PersonaModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void guardaMigradoDescargado(Persona persona, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }

        public Persona personaPorId(long idPersona)
        {
            throw new NotImplementedException();
        }
    }
}
