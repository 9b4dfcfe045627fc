using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class ConfiguracionModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        /// <summary>The mail settings under the code; null when there are none.</summary>
        public ConfiguracionCorreo configuracionCorreo(string codigo)
        {
            return new RepositorioConfiguracion().configuracionCorreo(codigo, tipoConexion);
        }

        /// <summary>The type of this machine (Environment.MachineName); null when it is not configured.</summary>
        public TipoEquipo obtenerTipoEquipo()
        {
            return new RepositorioConfiguracion().obtenerTipoEquipo(Environment.MachineName, tipoConexion);
        }

        public List<TipoEquipo.CatalogoTipoEquipo> catalogoTipoEquipo()
        {
            return new RepositorioConfiguracion().catalogoTipoEquipo(tipoConexion);
        }

        /// <summary>Sets this machine's type (frmConfiguracionEquipo); maquina defaults to this machine.</summary>
        public bool guardarTipoEquipo(TipoEquipo tipoEquipo)
        {
            if (string.IsNullOrEmpty(tipoEquipo.maquina)) tipoEquipo.maquina = Environment.MachineName;
            return new RepositorioConfiguracion().guardarTipoEquipo(tipoEquipo, tipoConexion) > 0;
        }
    }
}
