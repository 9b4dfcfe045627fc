/*
 * Handles the links between suppliers and products through RepositorioProveedor, with a new
 * repository for each call on the connection named by tipoConexion (LOCAL by default). Only
 * guardaMigradoDescargado records a branch movement; guardar inserts a link without recording one.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Data;

namespace Domain.Models
{
    public class ProveedorProductoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        /// <summary>Writes a migrated link: inserted under its id, updated, or deleted (BAJA).</summary>
        public void guardaMigradoDescargado(ProveedorProducto proveedorProducto, TipoMovimiento tipoMovimiento)
        {
            // A BAJA deletes by idProveedorProducto alone. Kinds other than these three write
            // nothing.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                new RepositorioProveedor().guardarProveedorProducto(proveedorProducto, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                new RepositorioProveedor().actualizarProveedorProducto(proveedorProducto, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.BAJA)
                new RepositorioProveedor().eliminarProveedorProducto(proveedorProducto.idProveedorProducto, tipoConexion);
            // The carried movement is recorded whatever the kind, including one that wrote
            // nothing.
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(proveedorProducto.movimientoSucursal);
        }

        /// <summary>
        /// Always inserts; there is no update branch here, even for a link that already has an id.
        /// </summary>
        public long guardar(ProveedorProducto proveedorProducto)
        {
            return new RepositorioProveedor().guardarProveedorProducto(proveedorProducto, tipoConexion);
        }

        public DataTable proveedoresProducto(long idProducto)
        {
            return new RepositorioProveedor().proveedoresProducto(idProducto, tipoConexion);
        }

        public ProveedorProducto proveedorProductoPorId(long idProveedorProducto)
        {
            return new RepositorioProveedor().proveedorProductoPorId(idProveedorProducto, tipoConexion);
        }

        /// <summary>
        /// The whole link is passed to the repository, which decides what counts as an existing
        /// supplier.
        /// </summary>
        public bool validarProveedorExistente(ProveedorProducto proveedorProducto)
        {
            return new RepositorioProveedor().validarProveedorExistente(proveedorProducto, tipoConexion);
        }
    }
}
