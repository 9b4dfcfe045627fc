using Common.Entities;
using Common.ValueObjects;

namespace DataAccess.Contracts
{
    public interface IRepositorioPersona
    {
        long actualizarPersona(Persona persona, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
