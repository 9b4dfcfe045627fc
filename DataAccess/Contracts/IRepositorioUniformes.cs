/*
 * Declares uniform lookups by code and by id, add and update returning long, and two listings.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioUniformes
    {
        /// <summary>
        /// catalogo and entityList take no TipoConexion at all, unlike the rest of this interface.
        /// </summary>
        IEnumerable<Uniforme> catalogo(bool esCombo);
        long entityAdd(Uniforme uniforme, TipoConexion tipoConexion);
        IEnumerable<Uniforme> entityList();
        long entityUpdate(Uniforme uniforme, TipoConexion tipoConexion);
        Uniforme uniformePorCodigo(string codigo, TipoConexion tipoConexion);
        Uniforme uniformePorId(long idUniforme, TipoConexion tipoConexion);
    }
}
