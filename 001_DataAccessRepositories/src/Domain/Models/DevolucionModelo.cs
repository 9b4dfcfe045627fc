using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class DevolucionModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public bool existeDevolucion(ElementoDevolucion elementoDevolucion, long idElemento)
        {
            throw new NotImplementedException();
        }
    }
}
