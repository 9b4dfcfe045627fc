using Common.Entities;
using Common.ValueObjects;

namespace DataAccess.Contracts
{
    public interface IRepositorioDomicilio
    {
        Domicilio domicilioPorId(long idDomicilio, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long actualizarDomicilio(Domicilio domicilio, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
