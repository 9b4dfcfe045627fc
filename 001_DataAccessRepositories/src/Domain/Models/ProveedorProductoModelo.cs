using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Data;

namespace Domain.Models
{
    public class ProveedorProductoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void guardaMigradoDescargado(ProveedorProducto proveedorProducto, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }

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
            throw new NotImplementedException();
        }

        public bool validarProveedorExistente(ProveedorProducto proveedorProducto)
        {
            return new RepositorioProveedor().validarProveedorExistente(proveedorProducto, tipoConexion);
        }
    }
}
