/*
 * Builds the select that lists a branch's missing-product reports, giving the product code and
 * description, the status as a label and the dates as 'dd/mm/yyyy' text.
 */
using Common.Objetos;
using System.Text;

namespace Common.Querys
{
    public class ConsultaFaltantes
    {
        public StringBuilder buscarFaltantes(string estatus)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select B.codigoInterno,B.descripcion,A.reporta,(case A.estatus when 0 then 'CREADO' when 1 then 'ATENDIDO' when 2 then 'CANCELADO' end) as estatus, ");
            stringBuilder.Append("A.usuarioCreacion,DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y') as fechaCreacion,A.usuarioAtencion,DATE_FORMAT(A.fechaAtencion,'%d/%m/%Y') as fechaAtencion ");
            stringBuilder.Append($"from {Tablas.FALTANTE} A ");
            stringBuilder.Append($"inner join {Tablas.PRODUCTO} B on (A.idProducto=B.idProducto) ");
            stringBuilder.Append("where idSucursal=@idSucursal ");

            // "3" lists every status, since A.estatus=A.estatus holds for any non-null value. A
            // numeric string such as "1" becomes 'and A.estatus=1'. Any other input, null
            // included, adds 1=0, so no row is returned.
            if (estatus == "3")
            {
                stringBuilder.Append("and A.estatus=A.estatus ");
            }
            else if (int.TryParse(estatus, out int valorEstatus))
            {
                stringBuilder.Append($"and A.estatus={valorEstatus} ");
            }
            else
            {
                stringBuilder.Append("and 1=0 ");
            }
            return stringBuilder;
        }
    }
}
