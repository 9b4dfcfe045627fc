using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace Domain.Models
{
    public class CalendarioClasificacionModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<CalendarioClasificacion> listaEjecuciones()
        {
            throw new NotImplementedException();
        }

        public DataTable obtenerCalculadorCompras(CalendarioClasificacion calendarioClasificacion)
        {
            throw new NotImplementedException();
        }
    }
}
