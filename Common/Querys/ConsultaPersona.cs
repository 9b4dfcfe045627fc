/*
 * Builds the parameterized update of a person's name parts, birth date, curp, rfc, tipoPersona and
 * modification audit columns, matched by @idPersona.
 */
using Common.Objetos;
using System.Text;

namespace Common.Querys{
    public class ConsultaPersona{
        /// <summary>
        /// All ten parameters must be bound, unchanged fields included with their current values;
        /// the creation columns are left as stored.
        /// </summary>
        public StringBuilder actualizarPersona(){
            StringBuilder sb=new StringBuilder();
            sb.Append(string.Format("update {0} ",Tablas.PERSONA));
            sb.Append("set nombre=@nombre, ");
            sb.Append("apellidoPaterno=@apellidoPaterno, ");
            sb.Append("apellidoMaterno=@apellidoMaterno, ");
            sb.Append("fechaNacimiento=@fechaNacimiento, ");
            sb.Append("curp=@curp, ");
            sb.Append("rfc=@rfc, ");
            sb.Append("tipoPersona=@tipoPersona, ");
            sb.Append("usuarioModificacion=@usuarioModificacion, ");
            sb.Append("fechaModificacion=@fechaModificacion ");
            sb.Append("where idPersona=@idPersona");
            return sb;
        }
    }
}
