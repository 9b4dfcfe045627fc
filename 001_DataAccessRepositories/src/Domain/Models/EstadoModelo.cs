using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class EstadoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<Estado> catalogo(int idPais, bool esCombo)
        {
            throw new NotImplementedException();
        }
    }
}
