/*
 * Lists the states of one country through RepositorioGeografia, passing esCombo through and using
 * the connection held in tipoConexion, LOCAL by default.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class EstadoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<Estado> catalogo(int idPais, bool esCombo)
        {
            return new RepositorioGeografia().catalogoEstados(idPais, esCombo, tipoConexion);
        }
    }
}
