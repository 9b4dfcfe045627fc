using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioCalendarioClasificacion
    {
        List<CalendarioClasificacion> listaEjecuciones(TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
