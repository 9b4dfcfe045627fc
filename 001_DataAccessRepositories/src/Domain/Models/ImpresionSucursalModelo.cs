using Common.Entities;
using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class ImpresionSucursalModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public ImpresionSucursal datosImpresionSucursal(long idSucursal)
        {
            throw new NotImplementedException();
        }
    }
}
