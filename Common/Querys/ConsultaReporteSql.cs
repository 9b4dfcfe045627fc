/*
 * Builds one invoice report query over the commercial document, client, concept and digital folio
 * tables. It uses the T-SQL FORMAT function, and its quoted aliases serve as report column
 * headings.
 */
namespace Common.Querys
{
    using Common.Objetos;
    using System.Text;

    public class ConsultaReporteSql
    {

        public StringBuilder reporteFacturas()
        {
            StringBuilder filtro = new StringBuilder();

            // upper() turns the formatted month abbreviation into capitals, and the trailing space
            // in the pattern stays in the text.
            filtro.Append("select upper(FORMAT(A.CFECHA, 'dd/MMM/yyyy ')) as fecha, ");
            filtro.Append("A.CSERIEDOCUMENTO as Serie, ");
            filtro.Append("A.CFOLIO as Folio, ");
            filtro.Append("cast(B.CCODIGOCLIENTE as char) as Cliente, ");
            filtro.Append("B.CRAZONSOCIAL as 'Razón Social', ");
            filtro.Append("B.CRFC as 'R.F.C.', ");
            filtro.Append("C.CNOMBRECONCEPTO as Concepto, ");
            filtro.Append("0 as 'Aprobación', ");
            filtro.Append("(case A.CCANCELADO when 0 then 'Vigente' else 'Cancelado' end) as Estado, ");
            filtro.Append("A.CTIMESTAMP as 'Expedición', ");
            filtro.Append("A.CNETO as Neto, ");
            filtro.Append("A.CDESCUENTODOC1 as Descuentos, ");
            filtro.Append("A.CIMPUESTO1 as Impuestos, ");
            filtro.Append("A.CTOTAL as Total, ");
            filtro.Append("case D.CESTADO when 2 then 'Si' else 'No' end as Timbrado ");
            filtro.Append(string.Format("from {0} A ", Tablas.COMERCIAL_DOCUMENTO));
            filtro.Append(string.Format("inner join {0} B on (A.CIDCLIENTEPROVEEDOR=B.CIDCLIENTEPROVEEDOR) ", Tablas.COMERCIAL_CLIENTE));
            filtro.Append(string.Format("inner join {0} C on (A.CIDCONCEPTODOCUMENTO=C.CIDCONCEPTODOCUMENTO) ", Tablas.COMERCIAL_CONCEPTO));
            filtro.Append(string.Format("inner join {0} D on (A.CIDDOCUMENTO=D.CIDDOCTO) ", Tablas.COMERCIAL_FOLIOS_DIGITALES));
            filtro.Append("where 1=1 ");
            filtro.Append("and A.CFECHA between @fechaInicio and @fechaFin ");
            filtro.Append("and C.CCODIGOCONCEPTO = @concepto ");
            filtro.Append("order\tby A.CTIMESTAMP; ");

            return filtro;


        }//fin reporteFacturas

    }//fin ConsultaReporteSql
}
