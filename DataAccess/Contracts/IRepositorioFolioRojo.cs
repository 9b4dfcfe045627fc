/*
 * Declares saves and checks of FolioRojo records against an element identified by its id and
 * Elemento kind. All members default to LOCAL.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioFolioRojo
    {
        int guardar(FolioRojo folioRojo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        IEnumerable<FolioRojo> obtenerFoliosRemision(long idElemento, Elemento elemento, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// validarFolioCapturado and validarFolioRojo share the idElemento and elemento signature
        /// and both return int, whereas validarFolioRojoExistente takes a folio number alone.
        /// </summary>
        int validarFolioCapturado(long idElemento, Elemento elemento, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int validarFolioRojo(long idElemento, Elemento elemento, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int validarFolioRojoExistente(int folio, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
