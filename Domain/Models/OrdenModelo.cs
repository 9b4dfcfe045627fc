using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;

namespace Domain.Models
{
    public class OrdenModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        /// <summary>The branch's order of that consecutive and type, with its products; null when there is none.</summary>
        public Orden buscarOrden(long idSucursal, int consecutivo, TipoOrden tipoOrden)
        {
            return new RepositorioOrden().buscarOrden(idSucursal, consecutivo, tipoOrden, tipoConexion);
        }
    }
}
