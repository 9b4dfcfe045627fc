/*
 * Loads a Paquete with porCodigo passed alongside both idPaquete and codigo, and saves one; both
 * members default to LOCAL.
 */
using Common.Entities;
using Common.ValueObjects;

namespace DataAccess.Contracts
{
    public interface IRepositorioPaquete
    {
        Paquete buscarPaquetePorIdCodigo(long idPaquete, string codigo, bool porCodigo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long guardarPaquete(Paquete paquete, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
