using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class AuditoriaModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void guardar(object autorizacion, string evento, string nombreImpresora = "")
        {
            throw new NotImplementedException();
        }
    }
}
