/*
 * Saves and reads branch configuration entries, identified by a code and a branch id, through a
 * new RepositorioConfiguracionSucursal on each call. Every call uses the connection in
 * tipoConexion, and guardar returns the repository's int result unchanged.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;

namespace Domain.Models
{
    public class ConfiguracionSucursalModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public int guardar(ConfiguracionSucursal configuracionSucursal)
        {
            return new RepositorioConfiguracionSucursal().guardar(configuracionSucursal, tipoConexion);
        }

        public ConfiguracionSucursal obtenerConfiguracionPorId(string codigo, long idSucursal)
        {
            return new RepositorioConfiguracionSucursal().obtenerConfiguracionPorId(codigo, idSucursal, tipoConexion);
        }
    }
}
