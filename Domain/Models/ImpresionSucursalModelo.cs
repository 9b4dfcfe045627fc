/*
 * Fetches a branch's printing data from RepositorioConfiguracion, using a fresh repository on each
 * call and the connection held in tipoConexion.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;

namespace Domain.Models
{
    public class ImpresionSucursalModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public ImpresionSucursal datosImpresionSucursal(long idSucursal)
        {
            return new RepositorioConfiguracion().datosImpresionSucursal(idSucursal, tipoConexion);
        }
    }
}
