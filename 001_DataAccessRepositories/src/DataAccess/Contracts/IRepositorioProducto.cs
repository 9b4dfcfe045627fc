using Common.Entities;
using Common.ValueObjects;

namespace DataAccess.Contracts
{
    public interface IRepositorioProducto
    {
        long buscarIdProducto(string codigo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        ProductoVenta productoVenta(long idProducto, int cantidad, TipoConexion tipoConexion = TipoConexion.LOCAL);
        Producto productoPorId(long idProducto, long idSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
