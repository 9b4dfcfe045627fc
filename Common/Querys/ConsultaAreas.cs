/*
 * Builds SQL text for areas. One query lists active areas with the full name of the employee in
 * charge. The other lists every area and flags the ones a given employee is linked to.
 */
using Common.Objetos;
using System;
using System.Linq;
using System.Text;

namespace Common.Querys {
    public class ConsultaAreas {
        /// <summary>
        /// Query para catalogo de areas
        /// </summary>
        public StringBuilder catalogoAreas() {
            StringBuilder sqlAreas = new StringBuilder();
            // The manager name joins the first name and both surnames with spaces. The inner joins
            // drop any area whose employee or person row is missing.
            sqlAreas.Append("select	A.idArea, descripcion, concat(C.nombre,' ',C.apellidoPaterno,' ',C.apellidoMaterno) as encargado, A.idEmpleado, A.aplicaRequisicion, A.estatus ");
            sqlAreas.Append(String.Format("from {0} A ",Tablas.AREA));
            sqlAreas.Append(String.Format("inner	join {0} B on (A.idEmpleado=B.idEmpleado) ",Tablas.EMPLEADO));
            sqlAreas.Append(String.Format("inner	join {0} C on (B.idPersona=C.idPersona) ", Tablas.PERSONA));
            sqlAreas.Append("where A.estatus=1 ");
            return sqlAreas;
        }
        /// <summary>
        /// Query para obtener areas del empleados
        /// </summary>
        public StringBuilder empleadoAreas() {
            StringBuilder sqlAreas = new StringBuilder();
            sqlAreas.Append("select	A.idArea, ");
            sqlAreas.Append("A.descripcion, ");
            sqlAreas.Append("(case when B.idEmpleadoArea is null then 0 else 1 end) as seleccionado ");
            sqlAreas.Append(String.Format("from {0} A ",Tablas.AREA));
            // The employee filter sits in the join condition, not in where, so every area still
            // appears. The flag is 0 when the employee has no link to the area and 1 when it has
            // one.
            sqlAreas.Append(String.Format("left join  {0} B on (A.idArea=B.idArea and B.idEmpleado=@idEmpleado) ", Tablas.EMPLEADO_AREA));
            sqlAreas.Append("order by A.descripcion ");
            return sqlAreas;
        }
    }
}
