using Common.Entities;
using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class ProveedorProductoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void guardaMigradoDescargado(ProveedorProducto proveedorProducto, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }

        public ProveedorProducto proveedorProductoPorId(long idProveedorProducto)
        {
            throw new NotImplementedException();
        }
    }
}
