/*
 * Declares guardar, which returns an UsoInterno for the one given, and buscar by an int
 * consecutive. Both default to LOCAL.
 */
using Common.Entities;
using Common.ValueObjects;

namespace DataAccess.Contracts
{
    public interface IRepositorioUsoInterno
    {
        UsoInterno guardar(UsoInterno usoInterno, TipoConexion tipoConexion = TipoConexion.LOCAL);
        UsoInterno buscar(int consecutivo, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
