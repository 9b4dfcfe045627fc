/*
 * Saves a Notificacion and lists notificaciones given a date and a list of TipoNotificacion; both
 * members default to LOCAL.
 */
using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioNotificacion
    {
        long entityAdd(Notificacion notificacion, TipoConexion tipoConexion = TipoConexion.LOCAL);
        List<Notificacion> notificaciones(DateTime fecha, List<TipoNotificacion> tipos, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
