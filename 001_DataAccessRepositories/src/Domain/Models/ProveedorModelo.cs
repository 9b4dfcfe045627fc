using Common.Entities;
using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class ProveedorModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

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
