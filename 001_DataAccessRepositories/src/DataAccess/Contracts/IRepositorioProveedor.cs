using Common.Entities;
using Common.ValueObjects;
using System.Data;

namespace DataAccess.Contracts
{
    public interface IRepositorioProveedor
    {
        DataTable catalogo(bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable proveedoresProducto(long idProducto, TipoConexion tipoConexion = TipoConexion.LOCAL);
        bool validarProveedorExistente(ProveedorProducto proveedorProducto, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long guardarProveedorProducto(ProveedorProducto proveedorProducto, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long actualizarProveedor(Proveedor proveedor, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
