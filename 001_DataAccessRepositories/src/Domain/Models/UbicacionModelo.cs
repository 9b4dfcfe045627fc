using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class UbicacionModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<Ubicacion> catalogo(bool esCombo)
        {
            throw new NotImplementedException();
        }

        public void guardaMigradoDescargado(Ubicacion ubicacion, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }

        public Ubicacion ubicacionPorId(long idUbicacion)
        {
            throw new NotImplementedException();
        }
    }
}
