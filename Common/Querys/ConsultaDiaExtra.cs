/*
 * Builds SQL for extra-day records: an update whose set list depends on the target status, a
 * listing joined to employee names with optional filters, and a check for an existing record by
 * employee and date. Each method returns a StringBuilder with @-parameters the caller binds. Which
 * parameters are needed depends on the arguments passed in, and table names come from Tablas.
 */
using Common.Objetos;
using Common.ValueObjects;
using System;
using System.Text;

namespace Common.Querys
{
    public class ConsultaDiaExtra
    {
        /// <summary>
        /// Query para actualizar el dia extra: autorizar fija la fecha de nomina, rechazar el usuario del corte.
        /// </summary>
        public StringBuilder entityUpdate(EstatusDiaExtra estatus)
        {
            StringBuilder sqlDiaExtra = new StringBuilder();
            sqlDiaExtra.Append(String.Format("update {0} set ", Tablas.DIA_EXTRA));
            // NOMINA changes only the status and the audit columns. Every other status also
            // rewrites idEmpleado, monto and comentarios, so the caller must bind those three
            // parameters for it.
            if (estatus == EstatusDiaExtra.NOMINA)
            {
                sqlDiaExtra.Append("estatus=@estatus,");
            }
            else
            {
                sqlDiaExtra.Append("idEmpleado=@idEmpleado,monto=@monto,comentarios=@comentarios,estatus=@estatus,");
            }
            // This check is separate from the first one. For example, AUTORIZADO yields estatus,
            // the employee fields and fechaNomina, RECHAZADO adds usuarioCorte instead, and NOMINA
            // or any other status adds neither. Each fragment ends in a comma because the audit
            // columns always follow.
            if (estatus == EstatusDiaExtra.AUTORIZADO)
            {
                sqlDiaExtra.Append("fechaNomina=@fechaNomina,");
            }
            else if (estatus == EstatusDiaExtra.RECHAZADO)
            {
                sqlDiaExtra.Append("usuarioCorte=@usuarioCorte,");
            }
            sqlDiaExtra.Append("fechaModificacion=@fechaModificacion,usuarioModificacion=@usuarioModificacion ");
            sqlDiaExtra.Append("where idDiaExtra=@idDiaExtra");
            return sqlDiaExtra;
        }

        /// <summary>
        /// Query para el listado de dias extra con el nombre del empleado; cada bandera agrega su filtro.
        /// </summary>
        public StringBuilder listadoDiasExtra(bool porEstatus, bool porFechaDiaExtra, bool porFechaNomina)
        {
            StringBuilder sqlDiasExtra = new StringBuilder();
            sqlDiasExtra.Append("select A.idDiaExtra,A.idEmpleado,concat(C.nombre,' ',C.apellidoPaterno,' ',C.apellidoMaterno) as empleadoStr,A.fechaDiaExtra,A.monto,A.idSucursal,A.comentarios,A.estatus,A.fechaNomina,");
            sqlDiasExtra.Append("A.usuarioCreacion,A.fechaCreacion,A.fechaModificacion,A.usuarioModificacion,A.usuarioCorte ");
            sqlDiasExtra.Append(String.Format("from {0} A ", Tablas.DIA_EXTRA));
            sqlDiasExtra.Append(String.Format("inner join {0} B on (A.idEmpleado=B.idEmpleado) ", Tablas.EMPLEADO));
            sqlDiasExtra.Append(String.Format("inner join {0} C on (B.idPersona=C.idPersona) ", Tablas.PERSONA));
            // where 1=1 lets each optional filter start with "and" whichever flags are set; with
            // all three flags false, every record is listed.
            sqlDiasExtra.Append("where 1=1 ");
            if (porEstatus)
            {
                sqlDiasExtra.Append("and A.estatus=@estatus ");
            }
            // Both date filters share @fechaInicio and @fechaFin, so setting both requires the
            // extra day and the payroll date to fall in the same range; date() drops the time, so
            // the whole end day counts.
            if (porFechaDiaExtra)
            {
                sqlDiasExtra.Append("and date(A.fechaDiaExtra) between @fechaInicio and @fechaFin ");
            }
            if (porFechaNomina)
            {
                sqlDiasExtra.Append("and date(A.fechaNomina) between @fechaInicio and @fechaFin ");
            }
            sqlDiasExtra.Append("order by A.fechaDiaExtra desc");
            return sqlDiasExtra;
        }

        /// <summary>
        /// Query para validar que el empleado no tenga ya un dia extra en la fecha.
        /// </summary>
        public StringBuilder validaDiaExtraExistente()
        {
            StringBuilder sqlDiaExtra = new StringBuilder();
            sqlDiaExtra.Append(String.Format("select idDiaExtra from {0} ", Tablas.DIA_EXTRA));
            sqlDiaExtra.Append("where idEmpleado=@idEmpleado ");
            // Only the date part is compared, so a stored time of day doesn't matter; any returned
            // row means the employee already has an extra day on that date.
            sqlDiaExtra.Append("and date(fechaDiaExtra)=@fechaDiaExtra");
            return sqlDiaExtra;
        }
    }
}
