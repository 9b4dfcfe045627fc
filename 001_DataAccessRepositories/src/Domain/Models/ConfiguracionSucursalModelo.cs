using Common.Entities;
using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class ConfiguracionSucursalModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public int guardar(ConfiguracionSucursal configuracionSucursal)
        {
            throw new NotImplementedException();
        }

        public ConfiguracionSucursal obtenerConfiguracionPorId(string codigo, long idSucursal)
        {
            throw new NotImplementedException();
        }
    }
}
