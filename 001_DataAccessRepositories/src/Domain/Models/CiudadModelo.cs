using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class CiudadModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<Ciudad> catalogo(int idEstado, bool esCombo)
        {
            throw new NotImplementedException();
        }
    }
}
