using Common.Objetos;
using Common.ValueObjects;
using System;
using System.Text;

namespace Common.Querys {
    public class ConsultaFacturas {
        /// <summary>
        /// Query de los elementos de una factura consolidada; {0} es el id del consolidado
        /// </summary>
        public StringBuilder obtenerElementosFactura() {
            StringBuilder sql = new StringBuilder();
            sql.Append("select A.idElementoFactura,A.idElementoConsolidado,A.idElemento,A.fechaElemento,A.tipoElemento,A.esPrincipal ");
            sql.Append(String.Format("from {0} A ", Tablas.CFDI_ELEMENTO_FACTURA));
            sql.Append("where A.idElementoConsolidado={0} ");
            sql.Append("order by A.idElementoFactura ");
            return sql;
        }
        /// <summary>
        /// Query del documento de un elemento, propio o de la factura consolidada que lo incluye; primero el timbrado
        /// </summary>
        public StringBuilder validarElementoExistenteTimbrado() {
            StringBuilder sql = new StringBuilder();
            // timbrado+0 y consolidado salen como numeros: el lector los compara con "1".
            sql.Append("select ifnull(B.idElemento,A.idElemento) as idElemento,A.serie,A.folio,A.timbrado+0 as timbrado, ");
            sql.Append("(case when B.idElementoFactura is null then 0 else 1 end) as consolidado,ifnull(B.idElementoConsolidado,0) as idElementoConsolidado ");
            sql.Append(String.Format("from {0} A ", Tablas.CONTPAQI_DOCUMENTO));
            sql.Append(String.Format("left join {0} B on (A.elemento={1} and A.idElemento=B.idElementoConsolidado and B.idElemento=@idElemento and B.tipoElemento=@tipoElemento) ", Tablas.CFDI_ELEMENTO_FACTURA, (int)TipoElemento.CONSOLIDADO));
            sql.Append("where (A.elemento=@tipoElemento and A.idElemento=@idElemento) ");
            sql.Append("or B.idElementoFactura is not null ");
            sql.Append("order by A.timbrado desc,A.idDocumentoContpaqi desc ");
            return sql;
        }
    }
}
