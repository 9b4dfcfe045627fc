/*
 * Declares add and update returning long, a lookup by id, and a filtered listing. No member
 * defaults the connection.
 */
using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioVacacionesIncapacidad
    {
        long entityAdd(VacacionesIncapacidad vacacionesIncapacidad, TipoConexion tipoConexion);
        long entityUpdate(VacacionesIncapacidad vacacionesIncapacidad, TipoConexion tipoConexion);
        /// <summary>
        /// fechaFin is nullable, unlike fecha, and porFecha is passed alongside both.
        /// </summary>
        List<VacacionesIncapacidad> listado(long idEmpleado, long idSucursal, DateTime fecha, bool porFecha, DateTime? fechaFin, TipoConexion tipoConexion);
        VacacionesIncapacidad vacacionesIncapacidadPorId(long idVacacionesIncapacidad, TipoConexion tipoConexion);
    }
}
