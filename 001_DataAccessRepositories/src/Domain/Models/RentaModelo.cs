using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class RentaModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public Renta buscar(RentaDTO rentaDTO)
        {
            throw new NotImplementedException();
        }

        public bool pagar(long idRenta, string usuario, long idSucursal, EstatusVentas estatusVentas, Elemento elemento, TipoElemento tipoElemento, bool esFrente)
        {
            throw new NotImplementedException();
        }
    }
}
