using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;

namespace DataAccess.Contracts
{
    public interface IRepositorioTraspaso
    {
        Traspaso buscar(TraspasoDTO traspasoDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        FlujoTraspaso replicarFlujo(FlujoTraspaso flujoTraspaso, TipoConexion tipoConexion = TipoConexion.LOCAL);
        void actualizarNumeroImpresion(long idTraspaso, string impresora, FlujoPedido estatus, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
