/*
 * Declares storage for proveedores and for ProveedorProducto records, which are listed per
 * idProducto. All members default to LOCAL.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Data;

namespace DataAccess.Contracts
{
    public interface IRepositorioProveedor
    {
        /// <summary>
        /// catalogo and proveedoresProducto return untyped DataTables, while the id lookups return
        /// typed Proveedor and ProveedorProducto objects.
        /// </summary>
        DataTable catalogo(bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable proveedoresProducto(long idProducto, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// Takes a ProveedorProducto, not a Proveedor, and returns bool.
        /// </summary>
        bool validarProveedorExistente(ProveedorProducto proveedorProducto, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long guardarProveedorProducto(ProveedorProducto proveedorProducto, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long actualizarProveedor(Proveedor proveedor, TipoConexion tipoConexion = TipoConexion.LOCAL);
        ProveedorProducto proveedorProductoPorId(long idProveedorProducto, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long actualizarProveedorProducto(ProveedorProducto proveedorProducto, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// Removes by id and returns int; this contract has no matching removal for Proveedor.
        /// </summary>
        int eliminarProveedorProducto(long idProveedorProducto, TipoConexion tipoConexion = TipoConexion.LOCAL);
        Proveedor proveedorPorId(long idProveedor, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long guardarProveedor(Proveedor proveedor, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
