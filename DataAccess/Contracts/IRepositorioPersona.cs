/*
 * Reads, saves and updates Persona records; the writes return long, and every member defaults to
 * LOCAL.
 */
using Common.Entities;
using Common.ValueObjects;

namespace DataAccess.Contracts
{
    public interface IRepositorioPersona
    {
        long actualizarPersona(Persona persona, TipoConexion tipoConexion = TipoConexion.LOCAL);
        Persona personaPorId(long idPersona, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long guardarPersona(Persona persona, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
