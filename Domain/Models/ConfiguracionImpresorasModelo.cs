/*
 * Returns the printer settings stored for a named machine, read through a new
 * RepositorioConfiguracion on the connection in tipoConexion (LOCAL unless set).
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class ConfiguracionImpresorasModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<ConfiguracionImpresoras> impresorasEquipo(string nombreEquipo)
        {
            return new RepositorioConfiguracion().impresorasEquipo(nombreEquipo, tipoConexion);
        }
    }
}
