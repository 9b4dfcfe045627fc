using Common.Entities;
using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class ConfiguracionModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public ConfiguracionCorreo configuracionCorreo(string codigo)
        {
            throw new NotImplementedException();
        }

        public TipoEquipo obtenerTipoEquipo()
        {
            throw new NotImplementedException();
        }
    }
}
