/*
 * Declares per-machine configuration reads and writes: the TipoEquipo for a machine name, its
 * printers, mail configuration by codigo and sucursal printing data. Every member defaults its
 * TipoConexion to LOCAL.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioConfiguracion
    {
        TipoEquipo obtenerTipoEquipo(string maquina, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// Returns the nested TipoEquipo.CatalogoTipoEquipo type rather than TipoEquipo itself.
        /// </summary>
        List<TipoEquipo.CatalogoTipoEquipo> catalogoTipoEquipo(TipoConexion tipoConexion = TipoConexion.LOCAL);
        int guardarTipoEquipo(TipoEquipo tipoEquipo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        List<ConfiguracionImpresoras> impresorasEquipo(string maquina, TipoConexion tipoConexion = TipoConexion.LOCAL);
        ConfiguracionCorreo configuracionCorreo(string codigo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        ImpresionSucursal datosImpresionSucursal(long idSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
