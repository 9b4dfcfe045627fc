/*
 * Returns the movement catalogue for one adjustment type from a RepositorioAjusteAlmacen created
 * per call, using the connection in tipoConexion (LOCAL by default).
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class CatalogoMovimientosModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public IEnumerable<CatalogoMovimientos> catalogo(TipoAjuste tipo)
        {
            return new RepositorioAjusteAlmacen().catalogoMovimientos(tipo, tipoConexion);
        }
    }
}
