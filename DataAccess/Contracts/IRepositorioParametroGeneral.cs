/*
 * Declares storage for ParametroGeneral records, with an explicit TipoConexion on each write;
 * entityList takes none.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioParametroGeneral
    {
        long entityAdd(ParametroGeneral entity, TipoConexion tipoConexion);
        IEnumerable<ParametroGeneral> entityList();
        int entityRemove(long id, TipoConexion tipoConexion);
        long entityUpdate(ParametroGeneral parametroGeneral, TipoConexion tipoConexion);
        /// <summary>
        /// Takes no TipoConexion and returns strings rather than ParametroGeneral entries.
        /// </summary>
        List<string> parametrosActivos();
    }
}
