using Common.Objetos;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioReporte
    {
        IEnumerable<NotificacionDTO> reporteNotificaciones(bool folioRojoRemision, bool folioRojoTraspaso, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
