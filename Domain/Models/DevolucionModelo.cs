/*
 * Checks whether a return exists for a given element kind and id, and finds a return by its
 * consecutive number within a branch. Both go through a new RepositorioDevolucion on the
 * connection in tipoConexion.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;

namespace Domain.Models
{
    public class DevolucionModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public bool existeDevolucion(ElementoDevolucion elementoDevolucion, long idElemento)
        {
            return new RepositorioDevolucion().existeDevolucion(elementoDevolucion, idElemento, tipoConexion);
        }

        public Devolucion buscarDevolucion(int consecutivo, long idSucursal)
        {
            return new RepositorioDevolucion().buscarDevolucion(consecutivo, idSucursal, tipoConexion);
        }
    }
}
