/*
 * Passes classification calendar queries to a new RepositorioCalendarioClasificacion created on
 * each call. Each call forwards the connection held in tipoConexion, which starts as LOCAL and can
 * be set before calling.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;
using System.Data;

namespace Domain.Models
{
    public class CalendarioClasificacionModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<CalendarioClasificacion> listaEjecuciones()
        {
            return new RepositorioCalendarioClasificacion().listaEjecuciones(tipoConexion);
        }

        public DataTable obtenerCalculadorCompras(CalendarioClasificacion calendarioClasificacion)
        {
            return new RepositorioCalendarioClasificacion().obtenerCalculadorCompras(calendarioClasificacion, tipoConexion);
        }
    }
}
