using Common.Objetos;
using System;
using System.Linq;
using System.Text;

namespace Common.Querys {
    public class ConsultaRequisicion {
        /// <summary>
        /// Query para consultar requisiciones
        /// </summary>
        public StringBuilder obtenerRequisiciones() {
            StringBuilder sqlRequisicion = new StringBuilder();
            sqlRequisicion.Append("select	A.idRequisicion, ");
            sqlRequisicion.Append("A.consecutivo, ");
            sqlRequisicion.Append("A.idAreaOrigen as idOrigen, ");
            sqlRequisicion.Append("B.descripcion as origen, ");
            sqlRequisicion.Append("A.idAreaDestino as idDestino, ");
            sqlRequisicion.Append("C.descripcion as destino, ");
            sqlRequisicion.Append("A.estatus, ");
            sqlRequisicion.Append("A.comentarios ");
            sqlRequisicion.Append(String.Format("from {0} A ", Tablas.REQUISICION));
            // Area is joined twice, once for origin and once for destination; both must exist for
            // the requisition to show.
            sqlRequisicion.Append(String.Format("inner	join {0} B on (A.idAreaOrigen=B.idArea) ", Tablas.AREA));
            sqlRequisicion.Append(String.Format("inner	join {0} C on (A.idAreaDestino=C.idArea) ", Tablas.AREA));
            // Filters on the required date, not creation, with the bounds compared directly, so a
            // time part on fechaRequerida can drop rows on the last day.
            sqlRequisicion.Append("where A.fechaRequerida between @fechaInicio and @fechaFin ");
            sqlRequisicion.Append("and A.idSucursal=@idSucursal");
            return sqlRequisicion;
        }
    }
}
