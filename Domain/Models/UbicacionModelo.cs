/*
 * Locations are read and written without a stored repository: each method builds a fresh
 * RepositorioUbicacion and passes it tipoConexion, so no repository instance is shared between
 * calls.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class UbicacionModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<Ubicacion> catalogo(bool esCombo)
        {
            return new RepositorioUbicacion().catalogo(esCombo, tipoConexion);
        }

        public void guardaMigradoDescargado(Ubicacion ubicacion, TipoMovimiento tipoMovimiento)
        {
            // Only INSERTAR and ACTUALIZACION write the location. The journal entry below is
            // registered for any movement type.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                new RepositorioUbicacion().guardar(ubicacion, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                new RepositorioUbicacion().actualizar(ubicacion, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(ubicacion.movimientoSucursal);
        }

        public Ubicacion ubicacionPorId(long idUbicacion)
        {
            return new RepositorioUbicacion().ubicacionPorId(idUbicacion, tipoConexion);
        }
    }
}
