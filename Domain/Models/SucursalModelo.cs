/*
 * Branch catalogs and single branches are read through a RepositorioSucursal owned by the
 * instance. tipoConexion, LOCAL by default, is forwarded on each call, and esCombo is passed
 * through unchanged.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class SucursalModelo
    {
        private readonly RepositorioSucursal repositorioSucursal = new RepositorioSucursal();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public IEnumerable<Sucursal> catalogo(bool esCombo)
        {
            return repositorioSucursal.catalogo(esCombo, tipoConexion);
        }

        public Sucursal sucursalPorId(long idSucursal)
        {
            return repositorioSucursal.sucursalPorId(idSucursal, tipoConexion);
        }
    }
}
