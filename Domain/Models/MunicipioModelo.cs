/*
 * Lists the municipalities of one state through RepositorioGeografia, passing esCombo through and
 * using the connection held in tipoConexion, LOCAL by default.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class MunicipioModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<Municipio> catalogo(int idEstado, bool esCombo)
        {
            return new RepositorioGeografia().catalogoMunicipios(idEstado, esCombo, tipoConexion);
        }
    }
}
