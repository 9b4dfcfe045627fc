using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class SucursalModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public IEnumerable<Sucursal> catalogo(bool esCombo)
        {
            throw new NotImplementedException();
        }

        public Sucursal sucursalPorId(long idSucursal)
        {
            throw new NotImplementedException();
        }
    }
}
