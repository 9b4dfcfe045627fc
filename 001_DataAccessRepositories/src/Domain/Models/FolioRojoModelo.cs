using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class FolioRojoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public int guardar(FolioRojo folioRojo)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<FolioRojo> obtenerFoliosRemision(long idElemento, Elemento elemento)
        {
            throw new NotImplementedException();
        }

        public int validarFolioCapturado(long idElemento, Elemento elemento)
        {
            throw new NotImplementedException();
        }

        public int validarFolioRojo(long idElemento, Elemento elemento)
        {
            throw new NotImplementedException();
        }

        public int validarFolioRojoExistente(int folio)
        {
            throw new NotImplementedException();
        }
    }
}
