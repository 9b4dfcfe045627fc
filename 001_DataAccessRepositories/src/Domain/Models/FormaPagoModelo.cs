using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class FormaPagoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public IEnumerable<FormaPago> catalogo()
        {
            throw new NotImplementedException();
        }
    }
}
