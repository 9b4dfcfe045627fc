/*
 * Declares storage for DiaExtra records and listings over a date range. validaDiaExtraExistente
 * takes an empleado id and a date and returns a bool.
 */
using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioDiaExtra
    {
        DiaExtra diaExtraPorId(long idDiaExtra, TipoConexion tipoConexion);
        long entityAdd(DiaExtra diaExtra, TipoConexion tipoConexion);
        IEnumerable<DiaExtra> entityList();
        int entityRemove(long id, TipoConexion tipoConexion);
        long entityUpdate(DiaExtra diaExtra, TipoConexion tipoConexion);
        /// <summary>
        /// Takes a date range, a status and three bool flags (porEstatus, porFechaDiaExtra and
        /// porFechaNomina), so every call supplies all of them even when a flag is false.
        /// </summary>
        List<DiaExtra> listadoDiasExtra(DateTime fechaInicio, DateTime fechaFin, EstatusDiaExtra estatus, bool porEstatus, bool porFechaDiaExtra, bool porFechaNomina, TipoConexion tipoConexion);
        bool validaDiaExtraExistente(long idEmpleado, DateTime fechaDiaExtra, TipoConexion tipoConexion);
    }
}
