/*
 * Lists countries through RepositorioGeografia, passing esCombo and the selection text through,
 * over the connection in tipoConexion, LOCAL by default.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class PaisModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<Pais> catalogo(bool esCombo, string textoSeleccion)
        {
            return new RepositorioGeografia().catalogoPaises(esCombo, textoSeleccion, tipoConexion);
        }
    }
}
