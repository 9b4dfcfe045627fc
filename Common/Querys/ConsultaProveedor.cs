/*
 * Builds SQL for suppliers: a display list of active suppliers and a full update of one supplier's
 * contact, terms and status fields. Each call returns a new StringBuilder whose parameters the
 * caller binds.
 */
using Common.Objetos;
using System.Text;

namespace Common.Querys{
    public class ConsultaProveedor{
        /// <summary>
        /// Shows nombre plus both surnames for type 'F' persons and nombre alone otherwise, keeps
        /// estatus=1 rows only, and sorts by that computed name.
        /// </summary>
        public StringBuilder listaProveedor(){
            StringBuilder sb=new StringBuilder();
            sb.Append("select A.idProveedor, ");
            sb.Append("case B.tipoPersona ");
            sb.Append("when 'F' then ");
            sb.Append("concat(B.nombre, ' ', B.apellidoPaterno, ' ', B.apellidoMaterno) ");
            sb.Append("else ");
            sb.Append("B.nombre ");
            sb.Append("end as proveedor, ");
            sb.Append("A.telefono, A.contacto, A.condicion, A.correo, A.idPersona ");
            sb.Append(string.Format("from {0} A ",Tablas.PROVEEDOR));
            sb.Append(string.Format("inner join {0} B on A.idPersona=B.idPersona ",Tablas.PERSONA));
            sb.Append("where A.estatus=1 ");
            sb.Append("order by 2 ");
            return sb;
        }

        public StringBuilder actualizarProveedor(){
            StringBuilder sb=new StringBuilder();
            sb.Append(string.Format("update {0} ",Tablas.PROVEEDOR));
            sb.Append("set telefono = @telefono, ");
            sb.Append("telefono2 = @telefono2, ");
            sb.Append("observaciones = @observaciones, ");
            sb.Append("contacto = @contacto, ");
            sb.Append("fax = @fax, ");
            sb.Append("condicion = @condicion, ");
            sb.Append("correo = @correo, ");
            sb.Append("contactoCompra = @contactoCompra, ");
            sb.Append("contactoPago = @contactoPago, ");
            sb.Append("metodoEnvio = @metodoEnvio, ");
            sb.Append("estatus = @estatus, ");
            sb.Append("fechaModificacion = @fechaModificacion, ");
            sb.Append("usuarioModificacion = @usuarioModificacion ");
            sb.Append("where idProveedor= @idProveedor");
            return sb;
        }
    }
}
