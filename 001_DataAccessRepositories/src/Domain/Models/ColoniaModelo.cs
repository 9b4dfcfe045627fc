using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class ColoniaModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<Colonia> catalogo(int idMunicipio, bool esCombo)
        {
            throw new NotImplementedException();
        }

        public Colonia coloniaPorId(long idColonia)
        {
            throw new NotImplementedException();
        }

        public void guardaMigradoDescargado(Colonia colonia, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }
    }
}
