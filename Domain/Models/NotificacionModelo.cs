/*
 * Saves notifications and lists those of a date, filtered by notification types. Each call creates
 * its own RepositorioNotificacion and uses the connection held in tipoConexion.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class NotificacionModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void guardar(Notificacion notificacion)
        {
            // The add goes through the generic entityAdd, and no result comes back to tell whether
            // the record was stored.
            new RepositorioNotificacion().entityAdd(notificacion, tipoConexion);
        }

        public List<Notificacion> notificaciones(DateTime fecha, List<TipoNotificacion> listTipoNotificacion)
        {
            return new RepositorioNotificacion().notificaciones(fecha, listTipoNotificacion, tipoConexion);
        }
    }
}
