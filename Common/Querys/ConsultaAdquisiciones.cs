/*
 * Builds the SQL text that lists one employee's acquisition records, newest first, with each
 * record's concept description read from the acquisition catalog. The caller binds @idEmpleado.
 */
using Common.Objetos;
using System;
using System.Linq;
using System.Text;

namespace Common.Querys {
    public class ConsultaAdquisiciones {
        /// <summary>
        /// Query para seleccionar prestamos del empleados
        /// </summary>
        public StringBuilder selectAdquisicionesEmpleado() {
            StringBuilder sqlAdquisicionesEmpleado = new StringBuilder();
            sqlAdquisicionesEmpleado.Append("select A.idAdquisicionEmpleado,C.descripcion as concepto,A.comentarios,A.monto,A.fecha,A.estatus,A.fechaCreacion, A.usuarioCreacion, A.periodos, A.consecutivo,A.idSucursal,A.comentariosEstatus ");
            sqlAdquisicionesEmpleado.Append(String.Format("from {0} A ", Tablas.ADQUISICION_EMPLEADO));
            // The inner join to the employee table drops records whose employee row is missing,
            // even though no employee column is selected.
            sqlAdquisicionesEmpleado.Append(String.Format("inner join {0} B on (A.idEmpleado=B.idEmpleado) ", Tablas.EMPLEADO));
            // Records whose concept code has no catalog entry are left out too.
            sqlAdquisicionesEmpleado.Append(String.Format("inner join {0} C on (A.codigoConcepto=C.codigo) ", Tablas.CATALOGO_ADQUISICION));
            sqlAdquisicionesEmpleado.Append("where A.idEmpleado=@idEmpleado ");
            sqlAdquisicionesEmpleado.Append("order by A.fechaCreacion desc");
            return sqlAdquisicionesEmpleado;
        }
    }
}
