using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class PaisModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<Pais> catalogo(bool esCombo, string textoSeleccion)
        {
            throw new NotImplementedException();
        }
    }
}
