/*
 * Declares storage for Promocion records, with lookups by consecutivo, by id or by base product.
 * No member has a default TipoConexion.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioPromocion
    {
        long entityAdd(Promocion promocion, TipoConexion tipoConexion);
        long entityUpdate(Promocion promocion, TipoConexion tipoConexion);
        Promocion buscarPromocion(int consecutivo, TipoConexion tipoConexion);
        IEnumerable<Promocion> buscarPromocionProducto(long productoBase, TipoConexion tipoConexion);
        /// <summary>
        /// Returns an int for a productoBase, while buscarPromocionProducto returns the Promocion
        /// entries for the same key.
        /// </summary>
        int promocionExistente(long productoBase, TipoConexion tipoConexion);
        Promocion promocionPorId(long idPromocion, TipoConexion tipoConexion);
    }
}
