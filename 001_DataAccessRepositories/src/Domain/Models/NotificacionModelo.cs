using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class NotificacionModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void guardar(Notificacion notificacion)
        {
            throw new NotImplementedException();
        }

        public List<Notificacion> notificaciones(DateTime fecha, List<TipoNotificacion> listTipoNotificacion)
        {
            throw new NotImplementedException();
        }
    }
}
