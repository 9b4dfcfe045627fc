/*
 * Assembles the SQL text for payroll periods, their movements and concepts, and the steps that
 * close a period, and returns each statement as a StringBuilder. No method opens a connection or
 * keeps state. Table names come from Tablas constants or from the caller. Values travel as @-named
 * parameters that the caller binds before executing. Several methods choose their filters from
 * their arguments, so the set of parameters to bind depends on the branch taken. The row-copy
 * helpers share the idNomina filter, and insertarFila names its parameters after the columns it is
 * given.
 */
namespace Common.Querys
{
    using Common.Objetos;
    using System.Collections.Generic;
using System.Text;

    public class ConsultaNomina
    {

        /// <summary>
        /// Returns every concept when quitarPercepciones is false. When it is true, the four listed
        /// concept codes are left out.
        /// </summary>
        public StringBuilder listaConceptosNomina(bool quitarPercepciones)
        {
            StringBuilder filtro = new StringBuilder();

            filtro.Append(string.Format("select idConceptoNomina,codigoConcepto,descripcion,descuentoSemanal,modo,estatus from {0} ", Tablas.NOMINA_CONCEPTO));
            // The constant true condition lets every optional filter that follows start with
            // "and", whether or not an earlier filter was added.
            filtro.Append("where 1=1 ");

            if (quitarPercepciones)
            {
                filtro.Append("and codigoConcepto not in ('001','002','003','023') ");
            }

            return filtro;

        }//fin listaConceptosNomina

        public StringBuilder nominaPorFechaId(long idNomina)
        {
            StringBuilder filtro = new StringBuilder();

            // A null identificador is returned as 0, so readers never get a null in that column.
            filtro.Append("select idNomina,semana,fechaInicio,fechaFin,idSucursal,estatus,usuarioCreacion,fechaCreacion,fechaModificacion,usuarioModificacion,fechaBase,ifnull(identificador,0) as identificador ");
            filtro.Append(string.Format("from {0} ", Tablas.NOMINA));
            filtro.Append("where 1=1 ");

            if (idNomina == 0)
            {
                // Formatting all three values as year-month-day text drops the time of day, and
                // that text sorts in date order. A period date late in the last day of a period
                // therefore still falls inside the period.
                filtro.Append("and DATE_FORMAT(@fechaPeriodo,'%Y-%m-%d') between DATE_FORMAT(fechaInicio,'%Y-%m-%d') and DATE_FORMAT(fechaFIn,'%Y-%m-%d') ");
                filtro.Append("and idSucursal=@idSucursal ");
            }
            else
            {
                filtro.Append("and idNomina=@idNomina ");
            }

            return filtro;

        }//fin nominaPorFechaId

        public StringBuilder altaMovimientoNomina()
        {
            StringBuilder filtro = new StringBuilder();

            // Unlike guardarNomina, the movement id is supplied as a parameter rather than
            // generated. All sixteen listed parameters must be bound.
            filtro.Append(string.Format("insert into {0} (idMovimientoNomina,idNomina,idEmpleado,codigoConcepto,fechaMovimiento,monto,referencia,periodoSemanas,comentarios,codigoModelo,idModelo,ventanaMovimientos,usuarioCreacion,fechaCreacion,fechaModificacion,usuarioModificacion) ", Tablas.NOMINA_MOVIMIENTO));
            filtro.Append("values ");
            filtro.Append("(@idMovimientoNomina,@idNomina,@idEmpleado,@codigoConcepto,@fechaMovimiento,@monto,@referencia,@periodoSemanas,@comentarios,@codigoModelo,@idModelo,@ventanaMovimientos,@usuarioCreacion,@fechaCreacion,@fechaModificacion,@usuarioModificacion) ");

            return filtro;

        }//fin altaMovimientoNomina

        /// <summary>
        /// An idEmpleado of 0 or less returns the movements of every employee in the period. When
        /// verPercepciones is false, the three listed concept codes are excluded. The inner join to
        /// concepts drops any movement whose code has no concept row. Rows come back ordered by
        /// concept code.
        /// </summary>
        public StringBuilder movimientosNominaEmpleado(long idEmpleado, bool verPercepciones)
        {
            StringBuilder filtro = new StringBuilder();

            filtro.Append("select\tA.idMovimientoNomina,A.idNomina,A.idEmpleado,A.codigoConcepto, C.descripcion as descripcionConcepto,A.fechaMovimiento, ");
            filtro.Append("A.monto,A.referencia,A.periodoSemanas,A.comentarios,A.usuarioCreacion,A.fechaCreacion, ");
            filtro.Append("A.fechaModificacion,A.usuarioModificacion, C.modo, A.ventanaMovimientos ");
            filtro.Append(string.Format("from \t{0} A ", Tablas.NOMINA_MOVIMIENTO));
            filtro.Append(string.Format("inner\tjoin {0} B on (A.idNomina=B.idNomina) ", Tablas.NOMINA));
            filtro.Append(string.Format("inner\tjoin {0} C on (A.codigoConcepto=C.codigoConcepto) ", Tablas.NOMINA_CONCEPTO));
            filtro.Append("where 1=1 ");
            filtro.Append("and A.idNomina=@idNomina ");

            if (idEmpleado > 0)
            {
                filtro.Append("and A.idEmpleado=@idEmpleado ");
            }

            if (!verPercepciones)
            {
                filtro.Append("and C.codigoConcepto not in ('001','002','003') ");
            }

            filtro.Append("order by A.codigoConcepto ");

            return filtro;

        }//fin movimientosNominaEmpleado
        #region V2.0.0

        public StringBuilder listaNomina(long idSucursal, bool esDescargar)
        {
            StringBuilder filtro = new StringBuilder();

            filtro.Append("select\tA.idNomina, A.semana, A.fechaInicio, A.fechaFin, A.idSucursal, A.estatus, A.usuarioCreacion, ");
            filtro.Append("A.fechaCreacion, A.fechaModificacion, A.usuarioModificacion, ");
            filtro.Append("B.descripcion as sucursalStr, A.fechaBase,ifnull(A.identificador,0) as identificador ");
            filtro.Append(string.Format("from \t{0} A ", Tablas.NOMINA));
            // Because this is an inner join, a period whose idSucursal has no branch row is not
            // listed.
            filtro.Append(string.Format(" inner\tjoin sucursal B on (A.idSucursal = B.idSucursal) ", Tablas.SUCURSAL));
            filtro.Append("where 1=1 ");

            if (esDescargar)
            {
                // With a single bound value, "not in" behaves as "not equal". It does not expand a
                // list given in one parameter.
                filtro.Append("and A.idSucursal not in (@idSucursal) ");
                filtro.Append("and A.identificador=@identificador ");
            }
            else
            {
                if (idSucursal > 0)
                {
                    filtro.Append("and A.idSucursal=@idSucursal ");
                }
            }

            return filtro;

        }//fin listaNomina

        /// <summary>
        /// Returns one row per period of the bound branch, with its id and week number, in
        /// ascending week order.
        /// </summary>
        public StringBuilder semanasNomina()
        {
            StringBuilder filtro = new StringBuilder();

            filtro.Append("select idNomina,semana ");
            filtro.Append(string.Format("from \t{0} ", Tablas.NOMINA));
            filtro.Append("where idSucursal=@idSucursal ");
            filtro.Append("order by semana ");

            return filtro;

        }//fin semanasNomina

        /// <summary>
        /// Builds a report-shaped table whose quoted aliases serve as column headings. Rows of
        /// concepts with modo 0 show a negated amount: a monto of 150 is shown as -150 under modo 0
        /// and as 150 under any other modo. An idEmpleado of 0 or less includes every employee of
        /// the period.
        /// </summary>
        public StringBuilder tablaMovimientosNomina(long idEmpleado)
        {
            StringBuilder filtro = new StringBuilder();

            // MySQL concat yields null when any part is null, so an employee with no second
            // surname gets a null name.
            filtro.Append("select\tB.codigo, concat(C.nombre,' ',C.apellidoPaterno,' ', C.apellidoMaterno) as empleado, A.codigoConcepto as 'Codigo Concepto', ");
            filtro.Append("D.descripcion as 'Descripcion concepto', A.comentarios as Comentarios, (case D.modo when 0 then (A.monto * -1) else A.monto end ) as 'Monto Concepto', D.modo, A.idEmpleado ");
            filtro.Append(string.Format("from \tmovimientonomina A ", Tablas.NOMINA));
            filtro.Append(string.Format("inner\tjoin empleado B on (A.idEmpleado=B.idEmpleado) ", Tablas.NOMINA));
            filtro.Append(string.Format("inner\tjoin persona C on (B.idPersona=C.idPersona) ", Tablas.NOMINA));
            filtro.Append(string.Format("inner\tjoin conceptonomina D on (A.codigoConcepto=D.codigoConcepto) ", Tablas.NOMINA));
            filtro.Append("where 1 = 1 ");
            filtro.Append("and A.idNomina=@idNomina ");

            if (idEmpleado > 0)
            {
                filtro.Append("and A.idEmpleado=@idEmpleado ");
            }

            // Rows are ordered by the second selected column, the employee name. Within each
            // employee, higher modo values come first, then rows follow concept code order.
            filtro.Append("order \tby 2 asc, modo desc,A.codigoConcepto asc ");


            return filtro;

        }//fin tablaMovimientosNomina

        /// <summary>
        /// Looks up a single movement by its id, and also checks the employee when idEmpleado is
        /// above 0. There is no concept join, so no description is returned.
        /// </summary>
        public StringBuilder movimientosNominaPorIds(long idMovimientoNomina, long idEmpleado)
        {
            StringBuilder filtro = new StringBuilder();

            filtro.Append("select\tA.idMovimientoNomina,A.idNomina,A.idEmpleado,A.codigoConcepto,A.fechaMovimiento, ");
            filtro.Append("A.monto,A.referencia,A.periodoSemanas,A.comentarios,A.usuarioCreacion,A.fechaCreacion, ");
            filtro.Append("A.fechaModificacion,A.usuarioModificacion ");
            filtro.Append(string.Format("from \t{0} A ", Tablas.NOMINA_MOVIMIENTO));
            filtro.Append("where 1=1 ");
            filtro.Append("and A.idMovimientoNomina=@idMovimientoNomina ");

            if (idEmpleado > 0)
            {
                filtro.Append("and A.idEmpleado=@idEmpleado ");
            }

            return filtro;

        }//fin movimientosNominaPorIds

        /// <summary>
        /// Returns only the two listed concept codes.
        /// </summary>
        public StringBuilder listaConceptosVacaciones()
        {
            StringBuilder filtro = new StringBuilder();

            filtro.Append(string.Format("select idConceptoNomina,codigoConcepto,descripcion,descuentoSemanal,modo,estatus from {0} ", Tablas.NOMINA_CONCEPTO));
            filtro.Append("where 1=1 ");
            filtro.Append("and codigoConcepto in ('015','016') ");

            return filtro;

        }//fin listaConceptosVacaciones

        /// <summary>
        /// Only monto changes, and the audit columns are left untouched. A movement id paired with
        /// the wrong period or employee matches no row and updates nothing.
        /// </summary>
        public StringBuilder modificarMovimientoNomina()
        {
            StringBuilder filtro = new StringBuilder();

            filtro.Append(string.Format("update {0} set monto=@monto ", Tablas.NOMINA_MOVIMIENTO));
            filtro.Append("where idMovimientoNomina=@idMovimientoNomina ");
            filtro.Append("and idNomina=@idNomina ");
            filtro.Append("and idEmpleado=@idEmpleado ");

            return filtro;

        }//fin modificarMovimientoNomina

        /// <summary>
        /// Alta del periodo (idNomina AUTO_INCREMENT); regresa el id generado.
        /// </summary>
        public StringBuilder guardarNomina()
        {
            // The insert and the select run as one batch. MySQL last_insert_id reports the id
            // generated on the same connection, so the two statements must run together on one
            // connection.
            StringBuilder filtro = new StringBuilder();

            filtro.Append(string.Format("insert into {0} (semana,fechaInicio,fechaFin,idSucursal,estatus,usuarioCreacion,fechaCreacion,fechaModificacion,usuarioModificacion,fechaBase,identificador) ", Tablas.NOMINA));
            filtro.Append("values (@semana,@fechaInicio,@fechaFin,@idSucursal,@estatus,@usuarioCreacion,@fechaCreacion,@fechaModificacion,@usuarioModificacion,@fechaBase,@identificador); ");
            filtro.Append("select last_insert_id() as idNomina");

            return filtro;

        }//fin guardarNomina

        public StringBuilder actualizarEstatusNomina()
        {
            StringBuilder filtro = new StringBuilder();

            // Changes only the status and the modification audit fields of one period.
            filtro.Append(string.Format("update {0} set estatus=@estatus,fechaModificacion=@fechaModificacion,usuarioModificacion=@usuarioModificacion ", Tablas.NOMINA));
            filtro.Append("where idNomina=@idNomina ");

            return filtro;

        }//fin actualizarEstatusNomina

        public StringBuilder eliminarMovimiento()
        {
            StringBuilder filtro = new StringBuilder();

            // Both ids must match, so a movement id given with a different employee deletes
            // nothing.
            filtro.Append(string.Format("delete from {0} where idMovimientoNomina=@idMovimientoNomina and idEmpleado=@idEmpleado ", Tablas.NOMINA_MOVIMIENTO));

            return filtro;

        }//fin eliminarMovimiento

        /// <summary>
        /// Filas completas de un periodo o de sus movimientos, para copiarlas a la otra base.
        /// </summary>
        public StringBuilder filasNomina(string tabla)
        {
            // The tabla argument is placed into the text as given and must name a table that has
            // an idNomina column. The select * returns the columns in table order.
            return new StringBuilder(string.Format("select * from {0} where idNomina=@idNomina ", tabla));
        }//fin filasNomina

        public StringBuilder eliminarFilasNomina(string tabla)
        {
            // Deletes every row of the given table that belongs to the bound period.
            return new StringBuilder(string.Format("delete from {0} where idNomina=@idNomina ", tabla));
        }//fin eliminarFilasNomina

        public StringBuilder insertarFila(string tabla, List<string> columnas)
        {
            // Parameter names match column names. For example, columns idNomina and semana give
            // "(idNomina,semana) values (@idNomina,@semana)". An empty list gives "() values (@)".
            return new StringBuilder(string.Format("insert into {0} ({1}) values (@{2}) ", tabla, string.Join(",", columnas), string.Join(",@", columnas)));
        }//fin insertarFila

        /// <summary>
        /// Marca como cobradas las semanas por cobrar de los prestamos o consumos aprobados de la sucursal que inician en el periodo.
        /// </summary>
        public StringBuilder procesarMovimientos(string tabla, string tablaMovimientos, string id)
        {
            StringBuilder sql = new StringBuilder();
            // tabla is the parent table and tablaMovimientos its schedule rows, joined on the key
            // column named by id. For example, id "x" produces "p.x=m.x".
            sql.Append(string.Format("update {0} m inner join {1} p on (p.{2}=m.{2}) ", tablaMovimientos, tabla, id));
            sql.Append("set m.estatus=@procesado,m.fechaModificacion=@fechaModificacion,m.usuarioModificacion=@usuarioModificacion ");
            // The branch and the approved or authorized status are checked on the parent row, and
            // the pending or active status on the schedule row. All five status values are
            // parameters the caller binds.
            sql.Append("where p.idSucursal=@idSucursal and p.estatus in (@aprobado,@autorizado) and m.estatus in (@pendiente,@activo) ");
            // date() drops the time part, so schedule rows that start on either boundary day are
            // included.
            sql.Append("and date(m.fechaInicial) between date(@fechaInicio) and date(@fechaFin) ");
            return sql;
        }//fin procesarMovimientos

        /// <summary>
        /// Pasa a NOMINA los dias extra autorizados de la sucursal cuya fecha de nomina cae en el periodo.
        /// </summary>
        public StringBuilder procesarDiasExtra()
        {
            StringBuilder sql = new StringBuilder();
            // Bind @nomina, @autorizado, @idSucursal, the two range dates and the audit values.
            // Only authorized rows whose payroll date falls in the range, inclusive by day, change
            // status.
            sql.Append(string.Format("update {0} set estatus=@nomina,fechaModificacion=@fechaModificacion,usuarioModificacion=@usuarioModificacion ", Tablas.DIA_EXTRA));
            sql.Append("where idSucursal=@idSucursal and estatus=@autorizado and date(fechaNomina) between date(@fechaInicio) and date(@fechaFin) ");
            return sql;
        }//fin procesarDiasExtra
        #endregion
    }//fin ConsultaNomina
}
