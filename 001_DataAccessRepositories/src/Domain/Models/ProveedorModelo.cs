using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Data;

namespace Domain.Models
{
    public class ProveedorModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public DataTable catalogo(bool esCombo)
        {
            return new RepositorioProveedor().catalogo(esCombo, tipoConexion);
        }

        public void guardaMigradoDescargado(Proveedor proveedor, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }

        public long guardar(Proveedor proveedor)
        {
            throw new NotImplementedException();
        }

        public Proveedor proveedorPorId(long idProveedor)
        {
            throw new NotImplementedException();
        }
    }
}
