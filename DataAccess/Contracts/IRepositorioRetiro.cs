/*
 * Declares a lookup and a save for RetiroDiario, each taking and returning that type, and a save
 * for Retiro. All three default to LOCAL.
 */
using Common.Entities;
using Common.ValueObjects;

namespace DataAccess.Contracts
{
    public interface IRepositorioRetiro
    {
        RetiroDiario buscarRetiroDiario(RetiroDiario retiroDiario, TipoConexion tipoConexion = TipoConexion.LOCAL);
        RetiroDiario guardarRetiroDiario(RetiroDiario retiroDiario, TipoConexion tipoConexion = TipoConexion.LOCAL);
        Retiro guardarRetiro(Retiro retiro, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
