/*
 * Reads, lists and saves extra-day records through one RepositorioDiaExtra, passing tipoConexion
 * on each call. listadoDiasExtra forwards the status, the two dates and the three por switches
 * unchanged. validaDiaExtraExistente checks a pair of employee and date.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class DiaExtraModelo
    {
        private readonly RepositorioDiaExtra repositorioDiaExtra = new RepositorioDiaExtra();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public DiaExtra diaExtraPorId(long idDiaExtra)
        {
            return repositorioDiaExtra.diaExtraPorId(idDiaExtra, tipoConexion);
        }

        public long guardar(DiaExtra diaExtra)
        {
            // idDiaExtra 0 means the record is not yet stored, so it is inserted; any other id
            // updates that record, and the repository's id is returned.
            if (diaExtra.idDiaExtra == 0)
                return repositorioDiaExtra.entityAdd(diaExtra, tipoConexion);
            return repositorioDiaExtra.entityUpdate(diaExtra, tipoConexion);
        }

        public List<DiaExtra> listadoDiasExtra(DateTime fechaInicio, DateTime fechaFin, EstatusDiaExtra estatus, bool porEstatus, bool porFechaDiaExtra, bool porFechaNomina)
        {
            return repositorioDiaExtra.listadoDiasExtra(fechaInicio, fechaFin, estatus, porEstatus, porFechaDiaExtra, porFechaNomina, tipoConexion);
        }

        public bool validaDiaExtraExistente(long idEmpleado, DateTime fechaDiaExtra)
        {
            return repositorioDiaExtra.validaDiaExtraExistente(idEmpleado, fechaDiaExtra, tipoConexion);
        }
    }
}
