/*
 * Tests for a devolución by ElementoDevolucion kind and element id, and loads one by consecutivo
 * within a sucursal; both members default to LOCAL.
 */
using Common.Entities;
using Common.ValueObjects;

namespace DataAccess.Contracts
{
    public interface IRepositorioDevolucion
    {
        bool existeDevolucion(ElementoDevolucion elementoDevolucion, long idElemento, TipoConexion tipoConexion = TipoConexion.LOCAL);
        Devolucion buscarDevolucion(int consecutivo, long idSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
