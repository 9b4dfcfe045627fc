/*
 * Reads a ConfiguracionSucursal by the pair codigo and idSucursal, and saves one with guardar;
 * both members default to the LOCAL connection.
 */
using Common.Entities;
using Common.ValueObjects;

namespace DataAccess.Contracts
{
    public interface IRepositorioConfiguracionSucursal
    {
        ConfiguracionSucursal obtenerConfiguracionPorId(string codigo, long idSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int guardar(ConfiguracionSucursal configuracionSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
