/*
 * Lists the cities of one state through a new RepositorioGeografia per call, on the connection
 * held in tipoConexion; esCombo passes through unchanged.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class CiudadModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<Ciudad> catalogo(int idEstado, bool esCombo)
        {
            return new RepositorioGeografia().catalogoCiudades(idEstado, esCombo, tipoConexion);
        }
    }
}
