/*
 * Promotion lookups and saves go to RepositorioPromocion on the connection named by tipoConexion,
 * which defaults to LOCAL and must be set before a call to reach another base. Both save paths end
 * by recording the promotion's branch movement through a MovimientoSucursalModelo on the same
 * connection. The one exception is guardar refusing a duplicate, which returns before anything is
 * recorded.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class PromocionModelo
    {
        private readonly RepositorioPromocion repositorioPromocion = new RepositorioPromocion();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public Promocion buscarPromocion(int consecutivo)
        {
            return repositorioPromocion.buscarPromocion(consecutivo, tipoConexion);
        }

        public IEnumerable<Promocion> buscarPromocionProducto(long idProducto)
        {
            return repositorioPromocion.buscarPromocionProducto(idProducto, tipoConexion);
        }

        public void guardaMigradoDescargado(Promocion promocion, TipoMovimiento tipoMovimiento)
        {
            // Any other movement kind writes no row, but the movement below is still recorded.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioPromocion.entityAdd(promocion, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioPromocion.entityUpdate(promocion, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(promocion.movimientoSucursal);
        }

        /// <summary>
        /// A new promotion is refused (0) when its base product already has an active one. The journal
        /// entry is recorded under the saved promotion's id.
        /// </summary>
        public long guardar(Promocion promocion)
        {
            long id;
            // An existing promotion is updated without the active-promotion check, so an edit is
            // never refused. A new one with no productoBase also skips the check and is inserted.
            if (promocion.idPromocion != 0)
                id = repositorioPromocion.entityUpdate(promocion, tipoConexion);
            else if (promocion.productoBase != null && repositorioPromocion.promocionExistente(promocion.productoBase.idProducto, tipoConexion) > 0)
                return 0;
            else
                id = repositorioPromocion.entityAdd(promocion, tipoConexion);
            // When the save returns 0 or less, the entry is recorded under 0 rather than under
            // idPromocion.
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(promocion.movimientoSucursal, id > 0 ? promocion.idPromocion : 0);
            return id;
        }

        public Promocion promocionPorId(long idPromocion)
        {
            return repositorioPromocion.promocionPorId(idPromocion, tipoConexion);
        }
    }
}
