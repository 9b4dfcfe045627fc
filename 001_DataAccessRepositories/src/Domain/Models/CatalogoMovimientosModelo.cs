using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class CatalogoMovimientosModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public IEnumerable<CatalogoMovimientos> catalogo(TipoAjuste tipo)
        {
            throw new NotImplementedException();
        }
    }
}
