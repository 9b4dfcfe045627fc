using Common.Entities;
using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class DomicilioModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public Domicilio domicilioPorId(long idDomicilio)
        {
            throw new NotImplementedException();
        }

        public void guardaMigradoDescargado(Domicilio domicilio, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }

        public long guardar(Domicilio domicilio)
        {
            throw new NotImplementedException();
        }
    }
}
