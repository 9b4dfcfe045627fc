/*
 * Saves folio-rojo records and runs the folio checks through RepositorioFolioRojo, passing each
 * call the connection in tipoConexion, which defaults to LOCAL. The check methods return the
 * repository's int result unchanged.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class FolioRojoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;
        /// <summary>
        /// One repository instance serves every method of this model, but each call passes
        /// tipoConexion as it stands at that moment, so changing it later affects later calls.
        /// </summary>
        private RepositorioFolioRojo repositorioFolioRojo = new RepositorioFolioRojo();

        public int guardar(FolioRojo folioRojo)
        {
            return repositorioFolioRojo.guardar(folioRojo, tipoConexion);
        }

        public IEnumerable<FolioRojo> obtenerFoliosRemision(long idElemento, Elemento elemento)
        {
            return repositorioFolioRojo.obtenerFoliosRemision(idElemento, elemento, tipoConexion);
        }

        public int validarFolioCapturado(long idElemento, Elemento elemento)
        {
            return repositorioFolioRojo.validarFolioCapturado(idElemento, elemento, tipoConexion);
        }

        public int validarFolioRojo(long idElemento, Elemento elemento)
        {
            return repositorioFolioRojo.validarFolioRojo(idElemento, elemento, tipoConexion);
        }

        public int validarFolioRojoExistente(int folio)
        {
            return repositorioFolioRojo.validarFolioRojoExistente(folio, tipoConexion);
        }
    }
}
