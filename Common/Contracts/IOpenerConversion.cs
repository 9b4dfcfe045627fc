using Common.Entities;
using System.Collections.Generic;

namespace Common.Contracts
{
    /// <summary>Turns the products of a sale into another document (frmPrincipal).</summary>
    public interface IOpenerConversion
    {
        void convertirElemento(List<ProductoVenta> listaProductos);
    }
}
