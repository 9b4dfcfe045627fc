/*
 * Builds SQL text for electronic invoice work: listing and reading issued vouchers, saving issuer
 * and Contpaq configuration, seeding a folio counter, and recording and listing scheduled
 * invoices. Each method returns a new StringBuilder. Most methods leave @ parameters for the
 * caller to bind, while guardarFolioComprobante writes its values into the text. In the scheduling
 * queries elemento 0 picks the ticket row and any other value picks the remision row. In
 * obtenerComprobantesContpaq elemento 1 picks the remision row. Date filters work on whole days
 * and include both ends.
 */
using Common.Objetos;
using System;
using System.Linq;
using System.Text;

namespace Common.Querys {
    public class ConsultaComprobantes {
        /// <summary>
        /// Query para obtener comprobantes
        /// </summary>
        public StringBuilder obtenerComprobantes() {
            StringBuilder sqlComprobantes = new StringBuilder();
            // The idElemento, consecutivoElemento and elemento aliases give the same column names
            // that obtenerComprobantesContpaq returns. The inner join on idRemision keeps only
            // vouchers linked to a remision.
            sqlComprobantes.Append("select distinct B.idRemision as idElemento,D.nombreRazonSocial as nombre, ");
            sqlComprobantes.Append("B.consecutivo,B.consecutivo as consecutivoElemento,A.serie,A.folio,A.fechaCreacion,A.UUID,D.correo, A.estatus, A.idComprobante, A.tipoElemento as elemento ");
            sqlComprobantes.Append(String.Format("from {0} A ", Tablas.CFDI_COMPROBANTE));
            sqlComprobantes.Append(String.Format("inner join {0} B on (A.idRemision=B.idRemision) ",Tablas.REMISION));
            sqlComprobantes.Append(String.Format("inner join {0} C on (B.idCliente=C.idCliente) ",Tablas.CLIENTE));
            sqlComprobantes.Append(String.Format("inner join {0} D on (C.idCliente=D.idCliente) ",Tablas.DATOS_FISCALES));
            sqlComprobantes.Append("where 1=1 ");
            // DATE_FORMAT cuts the creation timestamp down to a yyyy-mm-dd string. When
            // @fechaInicio and @fechaFin are given in that form, the range covers whole days and
            // includes both ends, so a voucher created late on the end day still matches.
            sqlComprobantes.Append("and DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            return sqlComprobantes;
        }
        /// <summary>
        /// Query para obtener comprobante por Id
        /// </summary>
        public StringBuilder obtenerComprobantePorId() {
            StringBuilder sqlComprobantes = new StringBuilder();
            sqlComprobantes.Append("select 	A.idComprobante,A.idRemision,A.idEmisor, A.version,A.serie,A.folio,A.formaPago,A.moneda,A.tipoDeComprobante,A.estatus, ");
            sqlComprobantes.Append("A.metodoPago,A.lugarExpedicion,B.usoCFDI,A.UUID, A.fecha, A.total, C.rfc as emisorRfc,C.nombre as nombreEmisor, B.rfc as receptorRfc, B.nombre as nombreReceptor ");
            sqlComprobantes.Append(String.Format("from {0} A ", Tablas.CFDI_COMPROBANTE));
            // Issuer and receiver data come from rows keyed by idComprobante, and usoCFDI is read
            // from the receiver row. The inner joins mean the query returns nothing if either row
            // is missing.
            sqlComprobantes.Append(String.Format("inner	join {0} B on (A.idComprobante = B.idComprobante) ", Tablas.CFDI_COMPROBANTE_RECEPTOR));
            sqlComprobantes.Append(String.Format("inner	join {0} C on (A.idComprobante = C.idComprobante) ", Tablas.CFDI_COMPROBANTE_EMISOR));
            sqlComprobantes.Append("where A.idComprobante=@idComprobante ");
            return sqlComprobantes;
        }
        /// <summary>
        /// Query para guardar cfdi emisor
        /// </summary>
        public StringBuilder guardarCfdiEmisor() {
            StringBuilder sqlComprobantes = new StringBuilder();
            // The column list and the values list are in the same order. Adding a field means
            // changing both lists and binding the new parameter.
            sqlComprobantes.Append(String.Format("insert into {0} (idSucursal,rfc,nombre,regimen,version,monedaDefault,lugarExpedicionCp,lugarExpedicion,serie,rutaComprobantes,rutaCsdCer,rutaCsdKey,clavePrivada,apiKey,urlServicio,usuarioCreacion,fechaCreacion) values (@idSucursal,@rfc,@nombre,@regimen,@version,@monedaDefault,@lugarExpedicionCp,@lugarExpedicion,@serie,@rutaComprobantes,@rutaCsdCer,@rutaCsdKey,@clavePrivada,@apiKey,@urlServicio,@usuarioCreacion,@fechaCreacion)", Tablas.CFDI_EMISOR));
            return sqlComprobantes;
        }
        /// <summary>
        /// Query para actualizar cfdi emisor
        /// </summary>
        public StringBuilder actualizarCfdiEmisor() {
            StringBuilder sqlComprobantes = new StringBuilder();
            sqlComprobantes.Append(String.Format("update {0} set rfc=@rfc, ", Tablas.CFDI_EMISOR));
            sqlComprobantes.Append("nombre=@nombre, ");
            sqlComprobantes.Append("regimen=@regimen, ");
            sqlComprobantes.Append("version=@version, ");
            sqlComprobantes.Append("monedaDefault=@monedaDefault, ");
            sqlComprobantes.Append("lugarExpedicionCp=@lugarExpedicionCp, ");
            sqlComprobantes.Append("lugarExpedicion=@lugarExpedicion, ");
            sqlComprobantes.Append("serie=@serie, ");
            sqlComprobantes.Append("rutaComprobantes=@rutaComprobantes, ");
            sqlComprobantes.Append("rutaCsdCer=@rutaCsdCer, ");
            sqlComprobantes.Append("rutaCsdKey=@rutaCsdKey, ");
            sqlComprobantes.Append("clavePrivada=@clavePrivada, ");
            sqlComprobantes.Append("apiKey=@apiKey, ");
            sqlComprobantes.Append("urlServicio=@urlServicio, ");
            sqlComprobantes.Append("fechaModificacion=@fechaModificacion, ");
            sqlComprobantes.Append("usuarioModificacion=@usuarioModificacion ");
            // idSucursal is only matched here and never changed. A branch id that does not match
            // the emisor makes the update change zero rows.
            sqlComprobantes.Append("where idEmisor=@idEmisor ");
            sqlComprobantes.Append("and idSucursal=@idSucursal ");
            return sqlComprobantes;
        }
        /// <summary>
        /// Query para guardar cfdi folio emisor
        /// </summary>
        public StringBuilder guardarFolioComprobante(int idEmisor, string serie) {
            StringBuilder sqlFolioComprobante = new StringBuilder();
            // Backslashes are doubled and single quotes become two quotes, as a quoted SQL literal
            // needs; for example A'B\ becomes A''B\\. A null serie stays null, and String.Format
            // writes null as empty text, which gives ''.
            string serieSegura = serie == null ? null : serie.Replace("\\", "\\\\").Replace("'", "''");
            // The values go straight into the text, so there is nothing to bind. The folio for the
            // new idEmisor and serie starts at 0.
            sqlFolioComprobante.Append(String.Format("insert into {0} (idEmisor, serie, folio) values ('{1}', '{2}', '0') ",Tablas.CFDI_FOLIO_COMPROBANTE,idEmisor,serieSegura));
            return sqlFolioComprobante;
        }
        /// <summary>
        /// Query para guardar configuracion de contpaqi
        /// </summary>
        public StringBuilder guardarConfiguracionContpaq(int idConfiguracionContpaq) {
            StringBuilder sql = new StringBuilder();
            // An id of 0 produces an insert of a new configuration. Any other id produces an
            // update of that row.
            if (idConfiguracionContpaq == 0) {
                sql.Append(String.Format("insert into {0} (SdkRutaEjecutables, SdkSistema, SdkUsuario, SdkClave, SdkRutaEmpresa, SdkRutaReporte, SdkRutaComprobantes, sistemaOrigen, codigoConcepto, serie, passwordEmisor, maquina, idSucursal, tipo, sistema, url, estatus,idEmpresaContpaq) values(@SdkRutaEjecutables,@SdkSistema,@SdkUsuario,@SdkClave,@SdkRutaEmpresa,@SdkRutaReporte,@SdkRutaComprobantes,@sistemaOrigen,@codigoConcepto,@serie,@passwordEmisor,@maquina,@idSucursal,@tipo,@sistema,@url,@estatus,@idEmpresaContpaq)", Tablas.CONTPAQI_CONFIGURACION));
            } else {
                sql.Append(String.Format("update {0} set SdkRutaEjecutables=@SdkRutaEjecutables, ", Tablas.CONTPAQI_CONFIGURACION));
                sql.Append("SdkSistema=@SdkSistema, ");
                sql.Append("SdkUsuario=@SdkUsuario, ");
                sql.Append("SdkClave=@SdkClave, ");
                sql.Append("SdkRutaEmpresa=@SdkRutaEmpresa, ");
                sql.Append("SdkRutaReporte=@SdkRutaReporte, ");
                sql.Append("SdkRutaComprobantes=@SdkRutaComprobantes, ");
                sql.Append("sistemaOrigen=@sistemaOrigen, ");
                sql.Append("codigoConcepto=@codigoConcepto, ");
                sql.Append("serie=@serie, ");
                sql.Append("passwordEmisor=@passwordEmisor, ");
                sql.Append("tipo=@tipo, ");
                sql.Append("sistema=@sistema, ");
                sql.Append("url=@url, ");
                sql.Append("idEmpresaContpaq=@idEmpresaContpaq ");
                // The update does not change idSucursal, maquina or estatus; it uses them with the
                // id as filters. It only changes the row when that row has estatus 1 and the same
                // branch and machine; otherwise zero rows change. Both branches need @idSucursal
                // and @maquina bound.
                sql.Append("where idConfiguracionContpaq=@idConfiguracionContpaq ");
                sql.Append("and idSucursal=@idSucursal ");
                sql.Append("and maquina=@maquina ");
                sql.Append("and estatus=1 ");
            }
            return sql;
        }
        /// <summary>
        /// Query para obtener comprobantes contpaqi
        /// </summary>
        public StringBuilder obtenerComprobantesContpaq() {
            StringBuilder sqlComprobantes = new StringBuilder();
            // When the document carries a generic name or e-mail, ifnull uses it ahead of the
            // client's fiscal data.
            sqlComprobantes.Append("select 	distinct A.idElemento,ifnull(A.razonSocialGenerica,D.nombreRazonSocial) as nombre,A.consecutivoElemento,A.serie, ");
            sqlComprobantes.Append("A.folio,A.fechaCreacion,ifnull(A.correoGenerico,D.correo) as correo,A.timbrado,A.idDocumento,A.rutaDocumentos,A.elemento,D.idCliente, ");
            // elemento 1 takes the date from the remision join, and any other value takes it from
            // the ticket join. Both are left joins, so the row is kept when the element is
            // missing, and fechaElemento is then null.
            sqlComprobantes.Append("(case A.elemento when 1 then F.fechaCreacion else E.fechaCreacion end ) as fechaElemento, A.mensaje ");
            sqlComprobantes.Append(String.Format("from {0} A ",Tablas.CONTPAQI_DOCUMENTO));
            sqlComprobantes.Append(String.Format("inner join {0} D on (A.idDatosFiscales=D.idDatosFiscales) ",Tablas.DATOS_FISCALES));
            // The ticket and remision joins both use idElemento, so one id can match a ticket and
            // a remision at the same time. The case on elemento decides which date is used.
            sqlComprobantes.Append(String.Format("left	join {0} E on (A.idElemento=E.idTicket) ",Tablas.TICKET));
            sqlComprobantes.Append(String.Format("left	join {0} F on (A.idElemento=F.idRemision) ", Tablas.REMISION));
            sqlComprobantes.Append("where 1=1 ");
            sqlComprobantes.Append("and DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            // Sorted newest first by document id rather than by date.
            sqlComprobantes.Append("order by A.idDocumentoContpaqi desc ");
            return sqlComprobantes;
        }
        /// <summary>
        /// Query para registro de programacion de factura
        /// </summary>
        public StringBuilder registrarProgramacionFactura() {
            StringBuilder sql = new StringBuilder();
            // Inserts one scheduling row. The caller binds all seventeen parameters, including the
            // starting estatus and intentos.
            sql.Append(String.Format("insert into {0} " + 
                "(elemento,idElemento,idDatosFiscales,estatus,idSucursal,intentos,enviarCorreo,mensaje,usuarioCreacion,fechaCreacion,regimenFiscal,usoCfdi,metodoPago,formaPago,codigoPostal,codigoFacturacion,moneda) values ", Tablas.PROGRAMACION_FACTURA));
            sql.Append("(@elemento,@idElemento,@idDatosFiscales,@estatus,@idSucursal,@intentos,@enviarCorreo,@mensaje,@usuarioCreacion,@fechaCreacion,@regimenFiscal,@usoCfdi,@metodoPago,@formaPago,@codigoPostal,@codigoFacturacion,@moneda)");
            return sql;
        }
        /// <summary>
        /// Query para validar elemento en programacion factura
        /// </summary>
        public StringBuilder validarElementoProgramacionFactura() {
            StringBuilder sql = new StringBuilder();
            sql.Append("select A.idProgramacionFactura,A.elemento,A.idElemento,A.idDatosFiscales,A.estatus,A.idSucursal,A.intentos,A.enviarCorreo, ");
            sql.Append("A.mensaje,A.usuarioCreacion,A.fechaCreacion,A.fechaModificacion,A.usuarioModificacion,A.regimenFiscal,A.usoCfdi,A.metodoPago,A.formaPago,A.codigoPostal,A.codigoFacturacion, ");
            // elemento 0 takes consecutivo and date from the ticket join, and any other value
            // takes them from the remision join. Both values are null when the matching row is
            // missing.
            sql.Append("(case A.elemento when 0 then B.consecutivo else C.consecutivo end) as consecutivo,(case elemento when 0 then B.fechaCreacion else C.fechaCreacion end) as fechaElemento, ");
            sql.Append("A.moneda ");
            sql.Append(String.Format("from {0} A ",Tablas.PROGRAMACION_FACTURA));
            sql.Append(String.Format("left join {0} B on (A.idElemento=B.idTicket) ", Tablas.TICKET));
            sql.Append(String.Format("left join {0} C on (A.idElemento=C.idRemision) ",Tablas.REMISION));
            // Matching both elemento and idElemento finds the schedule rows of one ticket or
            // remision. There is no estatus filter, so rows in any state are returned.
            sql.Append("where A.elemento=@elemento ");
            sql.Append("and A.idElemento=@idElemento ");
            return sql;
        }
        /// <summary>
        /// Lista de la programacion de facturas
        /// </summary>
        public StringBuilder listadoProgramacion(bool excluirTimbradas, bool excluirIntentos) {
            StringBuilder sql = new StringBuilder();
            sql.Append("select A.idProgramacionFactura,A.elemento,(case A.elemento when 0 then E.consecutivo else D.consecutivo end) as consecutivo, ");
            sql.Append("C.nombreRazonSocial,A.estatus,A.mensaje,A.fechaCreacion,(case A.elemento when 0 then E.fechaCreacion else D.fechaCreacion end) as fechaElemento,A.idElemento, ");
            sql.Append("F.serie, F.folio, A.idDatosFiscales, C.correo ");
            sql.Append(String.Format("from {0} A ", Tablas.PROGRAMACION_FACTURA));
            // The inner join drops schedules that have no fiscal data row. The document join is a
            // left join, so serie and folio stay null until idDocumentoContpaq points to a
            // document.
            sql.Append(String.Format("inner join {0} C on (A.idDatosFiscales=C.idDatosFiscales) ", Tablas.DATOS_FISCALES));
            sql.Append(String.Format("left join {0} D on (A.idElemento=D.idRemision) ", Tablas.REMISION));
            sql.Append(String.Format("left join {0} E on (A.idElemento=E.idTicket) ", Tablas.TICKET));
            sql.Append(String.Format("left join {0} F on (A.idDocumentoContpaq=F.idDocumentoContpaqi) ",Tablas.CONTPAQI_DOCUMENTO));
            sql.Append("where 1=1 ");
            // The same whole-day filter that includes both ends, applied here to the schedule's
            // creation date.
            sql.Append("and DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            // With excluirTimbradas, rows with estatus 1 are left out.
            if (excluirTimbradas) {
                sql.Append("and A.estatus not in (1) ");
            }
            // With excluirIntentos, rows with more than four attempts are dropped: intentos 4 is
            // kept and 5 is excluded. A null intentos is also dropped, because the comparison is
            // not true.
            if (excluirIntentos) {
                sql.Append("and A.intentos<=4 ");
            }
            return sql;
        }
    }
}
