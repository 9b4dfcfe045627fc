/*
 * Lists CalendarioClasificacion entries and returns a DataTable for one given entry. Both members
 * default to TipoConexion.LOCAL when the argument is omitted.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Contracts
{
    public interface IRepositorioCalendarioClasificacion
    {
        List<CalendarioClasificacion> listaEjecuciones(TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable obtenerCalculadorCompras(CalendarioClasificacion calendarioClasificacion, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
