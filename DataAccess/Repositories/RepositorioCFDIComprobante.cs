using Common.Catalogs;
using Common.Contpaqi;
using Common.Entities;
using Common.Facturacion40;
using Common.FacturacionCommon;
using Common.Objetos;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Objetos = Common.Objetos;

namespace DataAccess.Repositories
{
    /// <summary>
    /// Comprende las operaciones a la base de datos para los CFDI
    /// </summary>
    public class RepositorioCFDIComprobante : RepositorioMaestro, IRepositorioCFDIComprobante
    {
        /// <summary>
        /// Query para obtener el Id de un Comprobante
        /// </summary>
        private StringBuilder selectObtenerId;

        /// <summary>
        /// Query para insertar el elemento consolidado
        /// </summary>
        private StringBuilder insertarElementoConsolidado;

        /// <summary>
        /// Query para obtener el Id de un elemento consolidado
        /// </summary>
        private StringBuilder selectIdElementoConsolidado;

        /// <summary>
        /// Query para insertar el comprobante
        /// </summary>
        private StringBuilder insert;

        /// <summary>
        /// Query para insertar los conceptos
        /// </summary>
        private StringBuilder insertConceptos;

        /// <summary>
        /// Query para insertar los impuestos de traslado
        /// </summary>
        private StringBuilder insertImpuestosTraslado;

        /// <summary>
        /// Query para insertar los datos del emisor
        /// </summary>
        private StringBuilder insertEmisor;

        /// <summary>
        /// Query para insertar los datos del receptor
        /// </summary>
        private StringBuilder insertReceptor;

        /// <summary>
        /// Query para insertar los datos del Emisor Extras
        /// </summary>
        private StringBuilder insertExtras;

        /// <summary>
        /// Query para obtener el folio del comprobante
        /// </summary>
        private StringBuilder selectFolio;

        /// <summary>
        /// Query para actualizar el uuid del comprobante
        /// </summary>
        private StringBuilder updateUuid;

        /// <summary>
        /// Query para seleccionar un comprobante
        /// </summary>
        private StringBuilder selectComprobante;

        /// <summary>
        /// Query para actualizar la informacion del comprobante
        /// </summary>
        private StringBuilder updateComprobante;

        /// <summary>
        /// Query para actualizar el comprobante del receptor
        /// </summary>
        private StringBuilder updateComprobanteReceptor;

        /// <summary>
        /// Query para insertar el mensaje del comprobante
        /// </summary>
        private StringBuilder insertMensajes;

        /// <summary>
        /// Query para insertar la cancelacion
        /// </summary>
        private StringBuilder insertCancelacion;

        /// <summary>
        /// Query para actualizar el comprobante cancelacion
        /// </summary>
        private StringBuilder updateComprobanteCancelacion;

        /// <summary>
        /// Query para seleccionar la cancelacion del comprobante
        /// </summary>
        private StringBuilder selectComprobanteCancelacion;

        /// <summary>
        /// Query para seleccionar la configuracion de contpaqi
        /// </summary>
        private StringBuilder selectConfiguracionContpaqi;

        /// <summary>
        /// Query para seleccionar el folio de contpaqi
        /// </summary>
        private StringBuilder selectFolioContpaqi;

        /// <summary>
        /// Query para insertar el documento de contpaqi
        /// </summary>
        private StringBuilder insertarDocumentoContpaqi;

        /// <summary>
        /// Query para actualizar el documento contpaqi
        /// </summary>
        private StringBuilder updateDocumentoContpaqi;

        /// <summary>
        /// Query para actualizar el documento contpaqi timbrado
        /// </summary>
        private StringBuilder updateTimbradoDocumentoContpaqi;

        /// <summary>
        /// Query para validar el documento contpaqi
        /// </summary>
        private StringBuilder selectValidarDocumentoContpaqi;

        /// <summary>
        /// Query para seleccionar un comprobante contpaqi
        /// </summary>
        private StringBuilder selectComprobanteContpaqi;

        /// <summary>
        /// Query para actualizar la generacion de documentos contpaqi
        /// </summary>
        private StringBuilder updateGeneracionDocumentosContpaqi;

        /// <summary>
        /// Query para validar la serie contpaq
        /// </summary>
        private StringBuilder selectValidarSerieContpaq;

        /// <summary>
        /// Query para insertar la serie contpaq
        /// </summary>
        private StringBuilder insertarSerieContpaq;

        /// <summary>
        /// Query para insertar el codigo de la factura
        /// </summary>
        private StringBuilder insertarCodigoFactura;

        /// <summary>
        /// Query para seleccionar el codigo de la factura
        /// </summary>
        private StringBuilder selectCodigoFactura;

        /// <summary>
        /// Query para actualizar la programacion
        /// </summary>
        private StringBuilder updateProgramacion;

        /// <summary>
        /// Query para seleccionar el codigo de la factura por codigo
        /// </summary>
        private StringBuilder selectCodigoFacturaPorCodigo;

        /// <summary>
        /// Query para actualizar los datos genericos
        /// </summary>
        private StringBuilder updateDatosGenericos;

        /// <summary>
        /// Query para actualizar mensaje
        /// </summary>
        private StringBuilder updateMensaje;

        /// <summary>
        /// Implementacion del repositorio de comprobantes
        /// </summary>
        public RepositorioCFDIComprobante()
        {
            // The fixed query texts are built once per instance, with table names put in through
            // string.Format and every value left as a named parameter. This one makes an id in the
            // database: the @CODIGO_MODELO prefix followed by the first 16 characters of NOW(3)
            // formatted as year, month, day, hour, minute, second and %f fraction. Those 16
            // characters are the 14 date-time digits plus the two leading fraction digits, i.e.
            // hundredths of a second, so a two-digit prefix gives an 18-digit value that still
            // fits the long entityAdd parses it into.
            selectObtenerId = new StringBuilder("select CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idComprobante");
            // The statement names 23 parameters, and entityAdd adds exactly those 23 before
            // running it, in the same order as the column list.
            insert = new StringBuilder(string.Format("insert into {0} (idComprobante,idRemision,idEmisor,version,serie,folio,fecha,formaPago,subtotal,descuento,moneda,tipoCambio,total,tipoDeComprobante,metodoPago,lugarExpedicion,noCertificado,confirmacion,estatus,usoCFDI,fechaCreacion,exportacion,regimenFiscalReceptor) values (@idComprobante,@idRemision,@idEmisor,@version,@serie,@folio,@fecha,@formaPago,@subtotal,@descuento,@moneda,@tipoCambio,@total,@tipoDeComprobante,@metodoPago,@lugarExpedicion,@noCertificado,@confirmacion,@estatus,@usoCFDI,@fechaCreacion,@exportacion,@regimenFiscalReceptor)", Objetos.Tablas.CFDI_COMPROBANTE));
            // Two statements in one batch: the counter row for the issuer and serie is incremented
            // first and then read, so the value returned is the new folio (a stored 41 comes back
            // as 42). When no counter row exists, the update touches nothing and the select
            // returns no rows, which obtenerFolioFiscal turns into 0.
            selectFolio = new StringBuilder(string.Format("update {0} set folio=folio+1 where idEmisor=@idEmisor and serie=@serie; select folio from {0} where idEmisor=@idEmisor and serie=@serie;", Objetos.Tablas.CFDI_FOLIO_COMPROBANTE));
            // UUID and status are written in the same statement, so a header never shows the new
            // UUID with the old status; fechaModificacion records the moment of the change.
            updateUuid = new StringBuilder(string.Format("update {0} set UUID=@UUID,estatus=@estatus,fechaModificacion=@fechaModificacion where idComprobante=@idComprobante", Objetos.Tablas.CFDI_COMPROBANTE));
            // The filter uses remision and status together, so a remision can have several headers
            // and only those in the requested status qualify; obtenerComprobante then keeps the
            // first row returned.
            selectComprobante = new StringBuilder(string.Format("select idComprobante,idRemision,idEmisor,version,serie,folio,fecha,formaPago,subtotal,descuento,moneda,tipoCambio,total,tipoDeComprobante,metodoPago,lugarExpedicion,noCertificado,confirmacion,UUID,estatus,usoCFDI,exportacion,regimenFiscalReceptor from {0} where idRemision=@idRemision and estatus=@estatus", Objetos.Tablas.CFDI_COMPROBANTE));
            // Only date, CFDI use, export and receiver regime can change after creation; serie,
            // folio and amounts keep the values inserted by entityAdd.
            updateComprobante = new StringBuilder(string.Format("update {0} set fecha=@fecha,usoCFDI=@usoCFDI,fechaModificacion=@fechaModificacion,exportacion=@exportacion,regimenFiscalReceptor=@regimenFiscalReceptor where idComprobante=@idComprobante", Objetos.Tablas.CFDI_COMPROBANTE));
            // The receptor row is keyed by idComprobante and takes the same @usoCFDI name as
            // updateComprobante, so entityUpdate can run both with one parameter list.
            updateComprobanteReceptor = new StringBuilder(string.Format("update {0} set usoCFDI=@usoCFDI where idComprobante=@idComprobante", Objetos.Tablas.CFDI_COMPROBANTE_RECEPTOR));
            insertMensajes = new StringBuilder(string.Format("insert into {0} (idComprobante,idRemision,serie,folio,codigoMensaje,mensaje,fecha,usuario) values (@idComprobante,@idRemision,@serie,@folio,@codigoMensaje,@mensaje,@fecha,@usuario)", Objetos.Tablas.CFDI_MENSAJES));
            insertCancelacion = new StringBuilder(string.Format("insert into {0} (idComprobante,claveMotivo,comentariosCancelacion,usuarioCancelacion,fechaCancelacion) values (@idComprobante,@claveMotivo,@comentariosCancelacion,@usuarioCancelacion,@fechaCancelacion)", Objetos.Tablas.CFDI_COMPROBANTE_CANCELACION));
            // Changes only the header status and modification time; reason, comments and user of a
            // cancellation go to their own table through insertCancelacion.
            updateComprobanteCancelacion = new StringBuilder(string.Format("update {0} set estatus=@estatus,fechaModificacion=@fechaModificacion where idComprobante=@idComprobante", Objetos.Tablas.CFDI_COMPROBANTE));
            // The result keeps idComprobanteCancelacion, so obtenerComprobanteCancelacion can hand
            // back the key of the cancellation row as well as its data.
            selectComprobanteCancelacion = new StringBuilder(string.Format("select idComprobanteCancelacion,idComprobante,claveMotivo,comentariosCancelacion,usuarioCancelacion,fechaCancelacion from {0} where idComprobante=@idComprobante", Objetos.Tablas.CFDI_COMPROBANTE_CANCELACION));

            // Only active rows (estatus=1) for the given system, machine name and branch qualify;
            // when several match, obtenerConfiguracionContpaqi keeps the first.
            selectConfiguracionContpaqi = new StringBuilder(string.Format("select idConfiguracionContpaq, SdkRutaEjecutables, SdkSistema, SdkUsuario, SdkClave, SdkRutaEmpresa, SdkRutaReporte,SdkRutaComprobantes,sistemaOrigen,codigoConcepto,serie,passwordEmisor,maquina,idSucursal,tipo,sistema,url,estatus,idEmpresaContpaq from {0} where sistema=@sistema and estatus=1 and maquina=@maquina and idSucursal=@idSucursal", Objetos.Tablas.CONTPAQI_CONFIGURACION));
            // Increments and reads the folio counter of one branch, serie, company and concept
            // code in one batch. The same select builds two new timestamp ids in the manner of
            // selectObtenerId: idDocumentoContpaqi with @CODIGO_MODELO and idElementoConsolidado
            // with @CODIGO_MODELO_CONSOLIDADO, so both prefixes must be in the parameter list even
            // for a document that is not consolidated. The counter row must already exist, which
            // is why registrarDocumentoContpaqi checks selectValidarSerieContpaq first and creates
            // the row at 0, making the first folio issued 1.
            selectFolioContpaqi = new StringBuilder(string.Format("update {0} set folio=folio+1 where idSucursal=@idSucursal and serie=@serie and idEmpresaContpaq=@idEmpresaContpaq and codigoConcepto=@codigoConcepto; select folio, CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idDocumentoContpaqi,CONCAT(@CODIGO_MODELO_CONSOLIDADO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idElementoConsolidado from {0} where idSucursal=@idSucursal and serie=@serie and idEmpresaContpaq=@idEmpresaContpaq and codigoConcepto=@codigoConcepto;", Objetos.Tablas.CONTPAQI_FOLIO));
            // Builds a timestamp id with only the consolidated prefix; registrarDocumentoContpaqi
            // uses it to move an existing document to a freshly generated consolidated element.
            selectIdElementoConsolidado = new StringBuilder("select CONCAT(@CODIGO_MODELO_CONSOLIDADO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idElementoConsolidado ");
            // The insert takes no idDocumento; that column is read back afterwards and later set
            // by updateDocumentoContpaqi.
            insertarDocumentoContpaqi = new StringBuilder(string.Format("insert into {0} (idDocumentoContpaqi,elemento,idElemento,serie,folio,codigoConcepto,idSucursal,fechaCreacion,usuarioCreacion,moneda,formaPago,metodoPago,regimenFiscal,usoCfdi,idEmpresaContpaq,rutaDocumentos,idDatosFiscales,consecutivoElemento) values(@idDocumentoContpaqi,@elemento,@idElemento,@serie,@folio,@codigoConcepto,@idSucursal,@fechaCreacion,@usuarioCreacion,@moneda,@formaPago,@metodoPago,@regimenFiscal,@usoCfdi,@idEmpresaContpaq,@rutaDocumentos,@idDatosFiscales,@consecutivoElemento)", Objetos.Tablas.CONTPAQI_DOCUMENTO));
            updateDocumentoContpaqi = new StringBuilder(string.Format("update {0} set idDocumento=@idDocumento,fechaModificacion=@fechaModificacion,usuarioModificacion=@usuarioModificacion,moneda=@moneda,formaPago=@formaPago,metodoPago=@metodoPago,regimenFiscal=@regimenFiscal,usoCfdi=@usoCfdi,idDatosFiscales=@idDatosFiscales where serie=@serie and folio=@folio and idSucursal=@idSucursal and elemento=@elemento", Objetos.Tablas.CONTPAQI_DOCUMENTO));
            updateTimbradoDocumentoContpaqi = new StringBuilder(string.Format("update {0} set timbrado=@timbrado,fechaTimbrado=@fechaTimbrado,usuarioTimbrado=@usuarioTimbrado where serie=@serie and folio=@folio and idSucursal=@idSucursal and elemento=@elemento", Objetos.Tablas.CONTPAQI_DOCUMENTO));
            // Lookup key of a Contpaqi document: element type, element id, serie, branch and
            // concept code, without the folio. registrarDocumentoContpaqi,
            // obtenerDocumentoContpaqi and validarDocumentoContpaqi all run it and must have these
            // five parameters in the list.
            selectValidarDocumentoContpaqi = new StringBuilder(string.Format("select idDocumentoContpaqi, elemento, idElemento, serie, folio, codigoConcepto, idSucursal, idDocumento, fechaCreacion, usuarioCreacion, fechaModificacion, usuarioModificacion, timbrado, fechaTimbrado, usuarioTimbrado, moneda, formaPago, metodoPago, regimenFiscal, usoCfdi, documentosGenerados,idEmpresaContpaq,idDatosFiscales,consecutivoElemento,razonSocialGenerica,correoGenerico from {0} where elemento=@elemento and idElemento=@idElemento and serie=@serie and idSucursal=@idSucursal and codigoConcepto=@codigoConcepto", Objetos.Tablas.CONTPAQI_DOCUMENTO));
            // Only stamped rows (timbrado=1) of an element are returned; comprobanteElemento
            // formats each one into a text entry.
            selectComprobanteContpaqi = new StringBuilder(string.Format("select serie,folio,rutaDocumentos from {0} where idElemento=@idElemento and elemento=@elemento and timbrado=1", Objetos.Tablas.CONTPAQI_DOCUMENTO));
            updateGeneracionDocumentosContpaqi = new StringBuilder(string.Format("update {0} set documentosGenerados=@documentosGenerados where serie=@serie and folio=@folio and idSucursal=@idSucursal and elemento=@elemento", Objetos.Tablas.CONTPAQI_DOCUMENTO));
            // Checks that the counter row which selectFolioContpaqi increments exists for this
            // branch, serie, company and concept.
            selectValidarSerieContpaq = new StringBuilder(string.Format("select serie,folio from {0} where idSucursal=@idSucursal and serie=@serie and idEmpresaContpaq=@idEmpresaContpaq and codigoConcepto=@codigoConcepto", Objetos.Tablas.CONTPAQI_FOLIO));
            // The counter starts at 0, so the first increment by selectFolioContpaqi yields folio
            // 1.
            insertarSerieContpaq = new StringBuilder(string.Format("insert into {0}(serie, folio, idSucursal, idEmpresaContpaq, codigoConcepto) values (@serie, 0, @idSucursal, @idEmpresaContpaq, @codigoConcepto);", Objetos.Tablas.CONTPAQI_FOLIO));
            insertarCodigoFactura = new StringBuilder(string.Format("insert into {0}(elemento,idElemento,codigoFacturacion,idSucursal,estatus) values (@elemento,@idElemento,@codigoFacturacion,@idSucursal,@estatus);", Objetos.Tablas.CODIGO_FACTURA));
            selectCodigoFactura = new StringBuilder(string.Format("select idCodigoFactura,elemento,idElemento,codigoFacturacion,idSucursal,estatus from {0} where elemento=@elemento and idElemento=@idElemento and idSucursal=@idSucursal", Objetos.Tablas.CODIGO_FACTURA));
            // intentos is raised by one in SQL on every call, so each update of a schedule entry
            // counts as an attempt, whatever value the object holds.
            updateProgramacion = new StringBuilder(string.Format("update {0} set idDocumentoContpaq=@idDocumentoContpaq,estatus=@estatus,mensaje=@mensaje,usuarioModificacion=@usuarioModificacion, fechaModificacion=@fechaModificacion,intentos=intentos+1 where elemento=@elemento and idElemento=@idElemento and idSucursal=@idSucursal and idProgramacionFactura=@idProgramacionFactura", Objetos.Tablas.PROGRAMACION_FACTURA));
            selectCodigoFacturaPorCodigo = new StringBuilder(string.Format("select idCodigoFactura,elemento,idElemento,codigoFacturacion,idSucursal,estatus from {0} where codigoFacturacion=@codigoFacturacion ", Objetos.Tablas.CODIGO_FACTURA));
            updateDatosGenericos = new StringBuilder(string.Format("update {0} set razonSocialGenerica=@razonSocialGenerica,correoGenerico=@correoGenerico where serie=@serie and folio=@folio and idSucursal=@idSucursal and elemento=@elemento", Objetos.Tablas.CONTPAQI_DOCUMENTO));
            // This update matches on idDocumentoContpaqi together with serie and folio, not on
            // branch and element type like the other document updates.
            updateMensaje= new StringBuilder(string.Format("update {0} set mensaje=@mensaje where serie=@serie and folio=@folio and idDocumentoContpaqi=@idDocumentoContpaqi", Objetos.Tablas.CONTPAQI_DOCUMENTO));
        }

        /// <summary>
        /// Metodo para actualizar el uuid del comprobante
        /// </summary>
        /// <param name="idComprobante">Id del comprobante</param>
        /// <param name="UUID">Folio del comprobante</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve la cantidad</returns>
        public int actualizarUuidComprobante(long idComprobante, string UUID, TipoConexion tipoConexion)
        {
            // Returns the affected count from ExecuteNonQuery: 1 when a header with that id
            // exists, 0 when none does.
            int resultado = 0;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idComprobante", idComprobante));
            parameters.Add(new MySqlParameter("@UUID", UUID));
            parameters.Add(new MySqlParameter("@fechaModificacion", DateTime.Now));
            // The status is always set to EstatusCfdi.EXITO here, whatever it was before, because
            // storing a UUID marks the header as successfully stamped.
            parameters.Add(new MySqlParameter("@estatus", EstatusCfdi.EXITO));
            resultado = ExecuteNonQuery(updateUuid.ToString(), tipoConexion);
            return resultado;
        }

        /// <summary>
        /// Metodo para obtener el comprobante del contpaqi
        /// </summary>
        /// <param name="idElemento">Id del elemento</param>
        /// <param name="tipoElemento">Tipo de elemento</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve el comprobante</returns>
        public List<string> comprobanteElemento(long idElemento, TipoElemento tipoElemento, TipoConexion tipoConexion)
        {
            // Each stamped document of the element becomes one text entry of four parts joined by
            // '#': serie and folio glued together, the documents path, the serie alone and the
            // folio alone. For serie A, folio 15 and path docs the entry is A15#docs#A#15.
            List<string> resultado = new List<string>();
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idElemento", idElemento));
            parameters.Add(new MySqlParameter("@elemento", tipoElemento));
            DataTable comprobanteContpaq = ExecuteReaderParameters(selectComprobanteContpaqi.ToString(), tipoConexion);
            // With no stamped document the method returns null rather than an empty list, so
            // callers must test for null before iterating.
            if (comprobanteContpaq.Rows.Count == 0)
            {
                return null;
            }
            foreach (DataRow item in comprobanteContpaq.Rows)
            {
                resultado.Add(item["serie"].ToString() + item["folio"].ToString() + "#" + item["rutaDocumentos"].ToString() + "#" + item["serie"].ToString() + "#" + item["folio"].ToString());
            }
            return resultado;
        }

        /// <summary>
        /// Metodo para agregar un comprobante
        /// </summary>
        /// <param name="comprobante">Comprobante</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve el id del comprobante</returns>
        public long entityAdd(Comprobante40 comprobante, TipoConexion tipoConexion)
        {
            // Returns the comprobante id when the header row was inserted and 0 otherwise; when an
            // id is generated, the caller's object also receives it.
            long resultado = 0;
            parameters = new List<MySqlParameter>();
            // An id is generated only for a new comprobante (idComprobante 0) on the SQL
            // connection type; with another connection type, or when the caller already set an id,
            // that value is inserted as it is.
            if (comprobante.idComprobante == 0 && tipoConexion == TipoConexion.SQL)
            {
                parameters.Add(new MySqlParameter("@CODIGO_MODELO", comprobante.CODIGO_MODELO));
                DataTable consultaId = ExecuteReaderParameters(selectObtenerId.ToString(), tipoConexion);
                // Without a row from the id query the method stops before inserting anything and
                // reports 0.
                if (consultaId.Rows.Count == 0)
                {
                    return resultado;
                }
                DataRow filaId = consultaId.Rows[0];
                // The joined prefix and digits are parsed as a long, so the prefix must keep the
                // total within long range; a two-digit prefix gives 18 digits.
                comprobante.idComprobante = long.Parse(filaId["idComprobante"].ToString());
            }
            // Clearing drops @CODIGO_MODELO, so the list holds only the 23 header parameters when
            // agregarParametro starts naming detail values from the list size.
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idComprobante", comprobante.idComprobante));
            parameters.Add(new MySqlParameter("@idRemision", comprobante.idRemision));
            parameters.Add(new MySqlParameter("@idEmisor", comprobante.Emisor.idEmisor));
            parameters.Add(new MySqlParameter("@version", comprobante.Version));
            parameters.Add(new MySqlParameter("@serie", comprobante.Serie));
            parameters.Add(new MySqlParameter("@folio", comprobante.Folio));
            parameters.Add(new MySqlParameter("@fecha", comprobante.Fecha));
            parameters.Add(new MySqlParameter("@formaPago", comprobante.FormaPago));
            parameters.Add(new MySqlParameter("@subtotal", comprobante.SubTotal));
            parameters.Add(new MySqlParameter("@descuento", comprobante.Descuento));
            parameters.Add(new MySqlParameter("@moneda", comprobante.Moneda));
            parameters.Add(new MySqlParameter("@tipoCambio", comprobante.TipoCambio));
            parameters.Add(new MySqlParameter("@total", comprobante.Total));
            parameters.Add(new MySqlParameter("@tipoDeComprobante", comprobante.TipoDeComprobante));
            parameters.Add(new MySqlParameter("@metodoPago", comprobante.MetodoPago));
            parameters.Add(new MySqlParameter("@lugarExpedicion", comprobante.LugarExpedicion));
            parameters.Add(new MySqlParameter("@noCertificado", comprobante.NoCertificado));
            parameters.Add(new MySqlParameter("@confirmacion", comprobante.Confirmacion));
            parameters.Add(new MySqlParameter("@estatus", comprobante.estatus));
            parameters.Add(new MySqlParameter("@usoCFDI", comprobante.Receptor.UsoCFDI));
            parameters.Add(new MySqlParameter("@fechaCreacion", DateTime.Now));
            parameters.Add(new MySqlParameter("@exportacion", comprobante.Exportacion));
            parameters.Add(new MySqlParameter("@regimenFiscalReceptor", comprobante.Receptor.RegimenFiscalReceptor));
            // Details are written only after the header insert reports at least one row; header
            // and details run as two separate executions.
            int agregarComprobante = ExecuteNonQuery(insert.ToString(), tipoConexion);
            if (agregarComprobante > 0)
            {
                // The detail statements are rebuilt on every call because their VALUES lists
                // depend on how many concepts and taxes the comprobante has; the fields are simply
                // overwritten each time.
                insertConceptos = new StringBuilder(string.Format("insert into {0} (idComprobante,consecutivo,claveProdServ,noIdentificacion,cantidad,claveUnidad,unidad,valorUnitario,importe,descuento) values ", Objetos.Tablas.CFDI_COMPROBANTE_CONCEPTO));
                insertImpuestosTraslado = new StringBuilder(string.Format(" insert into {0} (idComprobante,consecutivo,base,impuesto,tipoFactor,tasaCuota,importe) values ", Objetos.Tablas.CFDI_COMPROBANTE_IMPUESTO_TRASLADO));
                List<string> parametrosConceptos = new List<string>();
                List<string> parametrosImpuestosTraslado = new List<string>();
                foreach (ComprobanteConcepto40 concepto in comprobante.Conceptos)
                {
                    // Each concept becomes one tuple. Ids, quantities and amounts are written into
                    // the SQL text through their ToString form, while text fields go through
                    // agregarParametro and appear as @valorN names. With the 23 header parameters
                    // already present, the first concept's ClaveProdServ becomes @valor23,
                    // NoIdentificacion @valor24, ClaveUnidad @valor25 and Unidad @valor26. The
                    // VALUES list is made only from concepts, so at least one is expected.
                    parametrosConceptos.Add(string.Format("({0},{1},{2},{3},{4},{5},{6},{7},{8},{9})", comprobante.idComprobante, concepto.consecutivo, agregarParametro(concepto.ClaveProdServ), agregarParametro(concepto.NoIdentificacion), concepto.Cantidad, agregarParametro(concepto.ClaveUnidad), agregarParametro(concepto.Unidad), concepto.ValorUnitario, concepto.Importe, concepto.Descuento));
                    // A concept without an Impuestos object adds no tax rows; when Impuestos is
                    // set, its Traslados collection is enumerated and must be non-null.
                    if (concepto.Impuestos != null)
                    {
                        foreach (ComprobanteConceptoImpuestosTraslado40 traslado in concepto.Impuestos.Traslados)
                        {
                            // Tax rows are keyed by the comprobante and by each traslado's own
                            // consecutivo, not by the position of the concept in the loop.
                            parametrosImpuestosTraslado.Add(string.Format("({0},{1},{2},{3},{4},{5},{6})", comprobante.idComprobante, traslado.consecutivo, traslado.Base, agregarParametro(traslado.Impuesto), agregarParametro(traslado.TipoFactor), traslado.TasaOCuota, traslado.Importe));
                        }
                    }
                }
                // Tuples are comma-joined only after both loops, so all concepts go into a single
                // multi-row insert ending with a semicolon.
                insertConceptos.Append(string.Join(",", parametrosConceptos));
                insertConceptos.Append(";");

                // The tax statement is assembled even when no traslado was collected; whether it
                // is sent is decided in the batch below.
                insertImpuestosTraslado.Append(string.Join(",", parametrosImpuestosTraslado));
                insertImpuestosTraslado.Append(";");

                insertEmisor = new StringBuilder(string.Format(" insert into {0} (idComprobante,rfc,nombre,regimenFiscal) values ", Objetos.Tablas.CFDI_COMPROBANTE_EMISOR));
                // Issuer values are bound as parameters, continuing the @valorN numbering after
                // those used by concepts and taxes.
                insertEmisor.Append(string.Format("({0},{1},{2},{3});", comprobante.idComprobante, agregarParametro(comprobante.Emisor.Rfc), agregarParametro(comprobante.Emisor.Nombre), agregarParametro(comprobante.Emisor.RegimenFiscal)));

                insertReceptor = new StringBuilder(string.Format(" insert into {0} (idComprobante,rfc,nombre,residenciaFiscal,numRegIdTrib,usoCFDI) values ", Objetos.Tablas.CFDI_COMPROBANTE_RECEPTOR));
                // Receiver values take the next @valorN names; the receiver's UsoCFDI is stored
                // both here and in the header's usoCFDI column.
                insertReceptor.Append(string.Format("({0},{1},{2},{3},{4},{5});", comprobante.idComprobante, agregarParametro(comprobante.Receptor.Rfc), agregarParametro(comprobante.Receptor.Nombre), agregarParametro(comprobante.Receptor.ResidenciaFiscal), agregarParametro(comprobante.Receptor.NumRegIdTrib), agregarParametro(comprobante.Receptor.UsoCFDI)));

                insertExtras = new StringBuilder(string.Format(" insert into {0} (idComprobante,rfc,nombre,regimenFiscal) values ", Objetos.Tablas.CFDI_COMPROBANTE_EMISOR));
                insertExtras.Append(string.Format("({0},'{1}','{2}','{3}');", comprobante.idComprobante, comprobante.Emisor.Rfc, comprobante.Emisor.Nombre, comprobante.Emisor.RegimenFiscal));

                // Concepts, taxes, issuer and receiver run as one batch with the parameter list
                // filled above. The tax insert is left out when no traslado was collected, since
                // its VALUES list would be empty. The count of this batch does not change the
                // returned id.
                int detallesComprobante = ExecuteNonQuery(insertConceptos.ToString() + (parametrosImpuestosTraslado.Count > 0 ? insertImpuestosTraslado.ToString() : string.Empty) + insertEmisor.ToString() + insertReceptor.ToString(), tipoConexion);
                resultado = comprobante.idComprobante;
            }
            return resultado;
        }

        /// <summary>
        /// Agrega un valor a los parametros del query y devuelve el nombre del parametro
        /// </summary>
        /// <param name="valor">Valor del parametro</param>
        /// <returns>Devuelve el nombre del parametro</returns>
        private string agregarParametro(object valor)
        {
            // The name comes from the current list size, so each call yields a new name as long as
            // nothing is removed between calls: with 23 entries the name is @valor23 and the next
            // call gives @valor24.
            string nombre = string.Format("@valor{0}", parameters.Count);
            // null is bound as an empty string and any other value as its ToString text, so
            // numbers passed through here reach MySQL as strings.
            parameters.Add(new MySqlParameter(nombre, valor == null ? string.Empty : valor.ToString()));
            return nombre;
        }

        /// <summary>
        /// Metodo para actualizar un comprobante
        /// </summary>
        /// <param name="comprobante">Comprobante</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve el id del comprobante</returns>
        public long entityUpdate(Comprobante40 comprobante, TipoConexion tipoConexion)
        {
            // resultado first holds the header's affected count and later the id; when no header
            // matches, the method returns 0 and the receptor row is not touched.
            long resultado = 0;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idComprobante", comprobante.idComprobante));
            parameters.Add(new MySqlParameter("@usoCFDI", comprobante.Receptor.UsoCFDI));
            parameters.Add(new MySqlParameter("@fecha", comprobante.Fecha));
            parameters.Add(new MySqlParameter("@fechaModificacion", DateTime.Now));
            parameters.Add(new MySqlParameter("@exportacion", comprobante.Exportacion));
            parameters.Add(new MySqlParameter("@regimenFiscalReceptor", comprobante.Receptor.RegimenFiscalReceptor));
            resultado = ExecuteNonQuery(updateComprobante.ToString(), tipoConexion);
            if (resultado > 0)
            {
                // The receptor update reuses the same parameter list, which already has
                // @idComprobante and @usoCFDI; its count is overwritten by the id on the next
                // step, so the result does not show whether a receptor row matched.
                resultado = ExecuteNonQuery(updateComprobanteReceptor.ToString(), tipoConexion);
                resultado = comprobante.idComprobante;
            }
            return resultado;
        }

        /// <summary>
        /// Metodo para obtener el folio del comprobante
        /// </summary>
        /// <param name="serie">Serie del comprobante</param>
        /// <param name="idEmisor">Id del emisor</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve el valor del contador</returns>
        public int obtenerFolioFiscal(string serie, int idEmisor, TipoConexion tipoConexion)
        {
            // Each call uses up a folio: the batch increments the counter before reading it, so
            // calling this only to look at the value still advances the serie.
            int resultado = 0;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idEmisor", idEmisor));
            parameters.Add(new MySqlParameter("@serie", serie));
            // The increment and the select share one batch, so the value read comes from the
            // counter this same call incremented.
            DataTable tablaFolio = ExecuteReaderParameters(selectFolio.ToString(), tipoConexion);
            if (tablaFolio.Rows.Count == 0)
            {
                return resultado;
            }
            DataRow filaFolio = tablaFolio.Rows[0];
            // The folio column is parsed as an int; with a counter row present the first value
            // returned after creation is one above what was stored.
            resultado = int.Parse(filaFolio["folio"].ToString());
            return resultado;
        }

        /// <summary>
        /// Metodo para obtener el comprobante
        /// </summary>
        /// <param name="idRemision">Id de la remision</param>
        /// <param name="estatus">Estatus</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve el comprobante</returns>
        public Comprobante40 obtenerComprobante(long idRemision, EstatusCfdi estatus, TipoConexion tipoConexion)
        {
            // Returns null when no row matches. Only the columns assigned below are copied;
            // subtotal, descuento, tipoCambio, total, UUID and the other selected columns keep the
            // defaults of a new Comprobante40, and Receptor carries only UsoCFDI and
            // RegimenFiscalReceptor.
            Comprobante40 resultado = null;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", idRemision));
            parameters.Add(new MySqlParameter("@estatus", estatus));
            DataTable tablaComprobante = ExecuteReaderParameters(selectComprobante.ToString(), tipoConexion);
            if (tablaComprobante.Rows.Count > 0)
            {
                //se instancia el comprobante
                DataRow filaComprobante = tablaComprobante.Rows[0];
                resultado = new Comprobante40();
                resultado.idComprobante = long.Parse(filaComprobante["idComprobante"].ToString());
                resultado.idRemision = long.Parse(filaComprobante["idRemision"].ToString());
                resultado.Version = filaComprobante["version"].ToString();
                resultado.Serie = filaComprobante["serie"].ToString();
                resultado.Folio = filaComprobante["folio"].ToString();
                resultado.FormaPago = filaComprobante["formaPago"].ToString();
                resultado.Moneda = filaComprobante["moneda"].ToString();
                resultado.TipoDeComprobante = filaComprobante["tipoDeComprobante"].ToString();
                resultado.MetodoPago = filaComprobante["metodoPago"].ToString();
                resultado.LugarExpedicion = filaComprobante["lugarExpedicion"].ToString();
                resultado.Receptor = new ComprobanteReceptor40()
                {
                    UsoCFDI = filaComprobante["usoCFDI"].ToString(),
                    RegimenFiscalReceptor = filaComprobante["regimenFiscalReceptor"].ToString()
                };
                resultado.Exportacion = filaComprobante["exportacion"].ToString();
            }
            return resultado;
        }

        /// <summary>
        /// Metodo para guardar un mensaje
        /// </summary>
        /// <param name="cfdiMensajes">Cfdi mensajes</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve la cantidad</returns>
        public int guardarMensaje(CfdiMensajes cfdiMensajes, TipoConexion tipoConexion)
        {
            // Inserts one message row tied to comprobante and remision, with serie, folio, message
            // code, text, date and user; returns the affected count.
            parameters = new List<MySqlParameter>();
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idComprobante", cfdiMensajes.idComprobante));
            parameters.Add(new MySqlParameter("@idRemision", cfdiMensajes.idRemision));
            parameters.Add(new MySqlParameter("@serie", cfdiMensajes.serie));
            parameters.Add(new MySqlParameter("@folio", cfdiMensajes.folio));
            parameters.Add(new MySqlParameter("@codigoMensaje", cfdiMensajes.codigoMensaje));
            parameters.Add(new MySqlParameter("@mensaje", cfdiMensajes.mensaje));
            parameters.Add(new MySqlParameter("@fecha", cfdiMensajes.fecha));
            parameters.Add(new MySqlParameter("@usuario", cfdiMensajes.usuario));
            int resultado = ExecuteNonQuery(insertMensajes.ToString(), tipoConexion);
            return resultado;
        }

        /// <summary>
        /// Metodo para obtener los comprobantes
        /// </summary>
        /// <param name="reporteDTO">Reporte a usar</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve lista de los comprobantes</returns>
        public IEnumerable<CatalogoComprobantes> obtenerComprobantes(ReporteDTO reporteDTO, TipoConexion tipoConexion)
        {
            //Prepara los parametros
            parameters = new List<MySqlParameter>();
            // Dates are sent as yyyy-MM-dd text, so any time part of fechaInicio and fechaFin is
            // dropped before the query sees them.
            parameters.Add(new MySqlParameter("@fechaInicio", reporteDTO.fechaInicio.ToString("yyyy-MM-dd")));
            parameters.Add(new MySqlParameter("@fechaFin", reporteDTO.fechaFin.ToString("yyyy-MM-dd")));

            // The SQL comes from ConsultaComprobantes and must use @fechaInicio and @fechaFin and
            // return every column read below, including both consecutivo and consecutivoElemento.
            DataTable consultaComprobantes = ExecuteReaderParameters(new ConsultaComprobantes().obtenerComprobantes().ToString(), tipoConexion);
            List<CatalogoComprobantes> comprobantes = new List<CatalogoComprobantes>();
            if (consultaComprobantes.Rows.Count > 0)
            {
                foreach (DataRow fila in consultaComprobantes.Rows)
                {
                    // filtro joins nombre, consecutivo, serie, folio and UUID with spaces and
                    // upper-cases the result, giving one string for text search: nombre abc,
                    // consecutivo 7, serie A, folio 15 and UUID x give ABC 7 A 15 X. Numeric
                    // columns are parsed with int.Parse or long.Parse, so an empty value in any of
                    // them throws.
                    comprobantes.Add(new CatalogoComprobantes()
                    {
                        idElemento = long.Parse(fila["idElemento"].ToString()),
                        nombre = fila["nombre"].ToString(),
                        consecutivoElemento = int.Parse(fila["consecutivoElemento"].ToString()),
                        serie = fila["serie"].ToString(),
                        folio = int.Parse(fila["folio"].ToString()),
                        fechaCreacion = Convert.ToDateTime(fila["fechaCreacion"].ToString()),
                        UUID = fila["UUID"].ToString(),
                        filtro = string.Format("{0} {1} {2} {3} {4}",
                        fila["nombre"].ToString(), fila["consecutivo"].ToString(), fila["serie"].ToString(), fila["folio"].ToString(), fila["UUID"].ToString()).ToUpper(),
                        correo = fila["correo"].ToString(),
                        estatus = (EstatusCfdi)int.Parse(fila["estatus"].ToString()),
                        idComprobante = long.Parse(fila["idComprobante"].ToString()),
                        elemento = (TipoElemento)int.Parse(fila["elemento"].ToString())
                    });
                }
            }
            return comprobantes;
        }
        /// <summary>
        /// Metodo para obtener los comprobantes por id
        /// </summary>
        /// <param name="idComprobante">Id del comprobante</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve comprobante</returns>
        public Comprobante40 obtenerComprobantePorId(long idComprobante, TipoConexion tipoConexion)
        {
            // Reads a wider set of columns than obtenerComprobante: receiver and issuer RFC and
            // name, the UUID inside TimbreFiscalDigital, issuer id, date, total and status.
            // Returns null when the id has no row.
            Comprobante40 resultado = null;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idComprobante", idComprobante));

            DataTable datosComprobante = ExecuteReaderParameters(new ConsultaComprobantes().obtenerComprobantePorId().ToString(), tipoConexion);
            if (datosComprobante.Rows.Count > 0)
            {
                //se instancia el comprobante
                DataRow filaComprobante = datosComprobante.Rows[0];
                resultado = new Comprobante40();
                resultado.idComprobante = long.Parse(filaComprobante["idComprobante"].ToString());
                resultado.idRemision = long.Parse(filaComprobante["idRemision"].ToString());
                resultado.Version = filaComprobante["version"].ToString();
                resultado.Serie = filaComprobante["serie"].ToString();
                resultado.Folio = filaComprobante["folio"].ToString();
                resultado.FormaPago = filaComprobante["formaPago"].ToString();
                resultado.Moneda = filaComprobante["moneda"].ToString();
                resultado.TipoDeComprobante = filaComprobante["tipoDeComprobante"].ToString();
                resultado.MetodoPago = filaComprobante["metodoPago"].ToString();
                resultado.LugarExpedicion = filaComprobante["lugarExpedicion"].ToString();
                resultado.Receptor = new ComprobanteReceptor40()
                {
                    UsoCFDI = filaComprobante["usoCFDI"].ToString(),
                    Rfc = filaComprobante["receptorRfc"].ToString(),
                    Nombre = filaComprobante["nombreReceptor"].ToString()
                };
                resultado.TimbreFiscalDigital = new TimbreFiscalDigital40()
                {
                    UUID = filaComprobante["UUID"].ToString()
                };
                resultado.Emisor = new ComprobanteEmisor40()
                {
                    idEmisor=int.Parse(filaComprobante["idEmisor"].ToString()),
                    Rfc = filaComprobante["emisorRfc"].ToString(),
                    Nombre = filaComprobante["nombreEmisor"].ToString()
                };
                // Fecha is kept as the text the database returns, not parsed to a date, while
                // Total is parsed as a decimal.
                resultado.Fecha = filaComprobante["fecha"].ToString();
                resultado.Total = decimal.Parse(filaComprobante["total"].ToString());
                resultado.estatus = (EstatusCfdi)int.Parse(filaComprobante["estatus"].ToString());
            }
            return resultado;
        }

        /// <summary>
        /// Metodo para guardar una cancelacion
        /// </summary>
        /// <param name="cfdiComprobanteCancelacion">cfdi comprobante cancelacion</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve la cantidad</returns>
        public int guardarCancelacion(CfdiComprobanteCancelacion cfdiComprobanteCancelacion, TipoConexion tipoConexion)
        {
            // Stores reason, comments, user and date of a cancellation in its own table; the
            // header's status is changed separately by cancelarComprobante.
            parameters = new List<MySqlParameter>();
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idComprobante", cfdiComprobanteCancelacion.idComprobante));
            // motivoCancelacion must be set, since its claveMotivo is read here.
            parameters.Add(new MySqlParameter("@claveMotivo", cfdiComprobanteCancelacion.motivoCancelacion.claveMotivo));
            parameters.Add(new MySqlParameter("@comentariosCancelacion", cfdiComprobanteCancelacion.comentariosCancelacion));
            parameters.Add(new MySqlParameter("@usuarioCancelacion", cfdiComprobanteCancelacion.usuarioCancelacion));
            parameters.Add(new MySqlParameter("@fechaCancelacion", cfdiComprobanteCancelacion.fechaCancelacion));
            int resultado = ExecuteNonQuery(insertCancelacion.ToString(), tipoConexion);
            return resultado;
        }

        /// <summary>
        /// Metodo para cancelar el comprobante
        /// </summary>
        /// <param name="comprobante">Comprobante</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve la cantidad</returns>
        public int cancelarComprobante(Comprobante40 comprobante, TipoConexion tipoConexion)
        {
            // Only idComprobante is read from the comprobante; the status becomes
            // EstatusCfdi.CANCELADO and the returned count is 0 when the id does not exist.
            int resultado = 0;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idComprobante", comprobante.idComprobante));
            parameters.Add(new MySqlParameter("@estatus", EstatusCfdi.CANCELADO));
            parameters.Add(new MySqlParameter("@fechaModificacion", DateTime.Now));
            resultado = ExecuteNonQuery(updateComprobanteCancelacion.ToString(), tipoConexion);
            return resultado;
        }

        /// <summary>
        /// Metodo para obtener la cancelacion del comprobante
        /// </summary>
        /// <param name="idComprobante">Id del comprobante</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve el comprobante cancelacion</returns>
        public CfdiComprobanteCancelacion obtenerComprobanteCancelacion(long idComprobante, TipoConexion tipoConexion)
        {
            // Returns the first cancellation row of the comprobante or null; the
            // CfdiMotivoCancelacion it builds holds only the reason key.
            CfdiComprobanteCancelacion resultado = null;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idComprobante", idComprobante));
            DataTable datosCancelacion = ExecuteReaderParameters(selectComprobanteCancelacion.ToString(), tipoConexion);
            if (datosCancelacion.Rows.Count > 0)
            {
                //se instancia el Comprobante cancelacion
                DataRow filaComprobanteCancelacion = datosCancelacion.Rows[0];
                resultado = new CfdiComprobanteCancelacion();
                resultado.idComprobanteCancelacion = int.Parse(filaComprobanteCancelacion["idComprobanteCancelacion"].ToString());
                resultado.idComprobante = long.Parse(filaComprobanteCancelacion["idComprobante"].ToString());
                resultado.motivoCancelacion = new CfdiMotivoCancelacion()
                {
                    claveMotivo = filaComprobanteCancelacion["claveMotivo"].ToString()
                };
                resultado.comentariosCancelacion = filaComprobanteCancelacion["comentariosCancelacion"].ToString();
                resultado.usuarioCancelacion = filaComprobanteCancelacion["usuarioCancelacion"].ToString();
                resultado.fechaCancelacion = Convert.ToDateTime(filaComprobanteCancelacion["fechaCancelacion"].ToString());
            }
            return resultado;
        }

        /// <summary>
        /// Metodo para guardar el emisor del CFDI
        /// </summary>
        /// <param name="cfdiEmisor">Emisor CFDI</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve la cantidad</returns>
        public int guardarCfdiEmisor(CfdiEmisor cfdiEmisor, TipoConexion tipoConexion)
        {
            // Inserts the issuer, reads back its id, and makes sure a folio counter exists for its
            // serie. The returned value is the issuer insert's count, replaced by the counter
            // insert's count when a counter had to be created.
            int resultado = 0;
            //se agregan los parametros
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idSucursal", cfdiEmisor.idSucursal));
            parameters.Add(new MySqlParameter("@rfc", cfdiEmisor.rfc));
            parameters.Add(new MySqlParameter("@nombre", cfdiEmisor.nombre));
            parameters.Add(new MySqlParameter("@regimen", cfdiEmisor.regimen));
            parameters.Add(new MySqlParameter("@version", cfdiEmisor.version));
            parameters.Add(new MySqlParameter("@monedaDefault", cfdiEmisor.monedaDefault));
            parameters.Add(new MySqlParameter("@lugarExpedicionCp", cfdiEmisor.lugarExpedicionCp));
            parameters.Add(new MySqlParameter("@lugarExpedicion", cfdiEmisor.lugarExpedicion));
            parameters.Add(new MySqlParameter("@serie", cfdiEmisor.serie));
            parameters.Add(new MySqlParameter("@rutaComprobantes", cfdiEmisor.rutaComprobantes));
            parameters.Add(new MySqlParameter("@rutaCsdCer", cfdiEmisor.rutaCsdCer));
            parameters.Add(new MySqlParameter("@rutaCsdKey", cfdiEmisor.rutaCsdKey));
            parameters.Add(new MySqlParameter("@clavePrivada", cfdiEmisor.clavePrivada));

            parameters.Add(new MySqlParameter("@apiKey", cfdiEmisor.apiKey));
            parameters.Add(new MySqlParameter("@urlServicio", cfdiEmisor.urlServicio));
            parameters.Add(new MySqlParameter("@usuarioCreacion", cfdiEmisor.usuarioCreacion));
            parameters.Add(new MySqlParameter("@fechaCreacion", cfdiEmisor.fechaCreacion));
            // The insert statement comes from ConsultaComprobantes.guardarCfdiEmisor and uses the
            // parameters added above.
            resultado = ExecuteNonQuery(new ConsultaComprobantes().guardarCfdiEmisor().ToString(), tipoConexion);
            if (resultado > 0)
            {
                //Obtiene el Id del cfdi_emisor
                DataTable idEmisor = ExecuteReaderParameters(string.Format("select max(idEmisor) as idEmisor from {0} where idSucursal=@idSucursal ", Objetos.Tablas.CFDI_EMISOR), tipoConexion);
                if (idEmisor.Rows.Count > 0)
                {
                    DataRow filaIdEmisor = idEmisor.Rows[0];
                    cfdiEmisor.idEmisor = int.Parse(filaIdEmisor["idEmisor"].ToString());
                    //se valida si existe un folio para la serie que se acaba de dar de alta
                    parameters.Add(new MySqlParameter("@idEmisor", cfdiEmisor.idEmisor));
                    idEmisor = ExecuteReaderParameters(string.Format("select serie from {0} where idEmisor=@idEmisor and serie=@serie ", Objetos.Tablas.CFDI_FOLIO_COMPROBANTE), tipoConexion);
                    if (idEmisor.Rows.Count == 0)
                    {
                        // A counter row is created only when none exists for this issuer and
                        // serie; its SQL is built by guardarFolioComprobante from the id and serie
                        // directly.
                        resultado = ExecuteNonQuery(new ConsultaComprobantes().guardarFolioComprobante(cfdiEmisor.idEmisor, cfdiEmisor.serie).ToString(), tipoConexion);
                    }
                }
            }
            return resultado;
        }

        /// <summary>
        /// Metodo para actualizar el Emisor de la factura
        /// </summary>
        /// <param name="cfdiEmisor">Cfdi emisor</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve la cantidad</returns>
        public int actualizarCfdiEmisor(CfdiEmisor cfdiEmisor, TipoConexion tipoConexion)
        {
            // Passes every issuer field plus idEmisor and the modification user and date to the
            // update built by ConsultaComprobantes.actualizarCfdiEmisor, and returns its affected
            // count.
            int resultado = 0;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idEmisor", cfdiEmisor.idEmisor));
            parameters.Add(new MySqlParameter("@idSucursal", cfdiEmisor.idSucursal));
            parameters.Add(new MySqlParameter("@rfc", cfdiEmisor.rfc));
            parameters.Add(new MySqlParameter("@nombre", cfdiEmisor.nombre));
            parameters.Add(new MySqlParameter("@regimen", cfdiEmisor.regimen));
            parameters.Add(new MySqlParameter("@version", cfdiEmisor.version));
            parameters.Add(new MySqlParameter("@monedaDefault", cfdiEmisor.monedaDefault));
            parameters.Add(new MySqlParameter("@lugarExpedicionCp", cfdiEmisor.lugarExpedicionCp));
            parameters.Add(new MySqlParameter("@lugarExpedicion", cfdiEmisor.lugarExpedicion));
            parameters.Add(new MySqlParameter("@serie", cfdiEmisor.serie));
            parameters.Add(new MySqlParameter("@rutaComprobantes", cfdiEmisor.rutaComprobantes));
            parameters.Add(new MySqlParameter("@rutaCsdCer", cfdiEmisor.rutaCsdCer));
            parameters.Add(new MySqlParameter("@rutaCsdKey", cfdiEmisor.rutaCsdKey));
            parameters.Add(new MySqlParameter("@clavePrivada", cfdiEmisor.clavePrivada));
            parameters.Add(new MySqlParameter("@apiKey", cfdiEmisor.apiKey));
            parameters.Add(new MySqlParameter("@urlServicio", cfdiEmisor.urlServicio));
            parameters.Add(new MySqlParameter("@usuarioModificacion", cfdiEmisor.usuarioModificacion));
            parameters.Add(new MySqlParameter("@fechaModificacion", cfdiEmisor.fechaModificacion));
            resultado = ExecuteNonQuery(new ConsultaComprobantes().actualizarCfdiEmisor().ToString(), tipoConexion);
            return resultado;
        }

        /// <summary>
        /// Metodo para obtener la configuración del sdk
        /// </summary>
        /// <param name="sistema">Sistema</param>
        /// <param name="maquina">Nombre de la maquina</param>
        /// <param name="idSucursal">Id de la sucursal</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve la configuración de contpaqi.</returns>
        public ConfiguracionContpaqi obtenerConfiguracionContpaqi(string sistema, string maquina, long idSucursal, TipoConexion tipoConexion)
        {
            // Returns null when no active configuration matches system, machine and branch.
            ConfiguracionContpaqi resultado = null;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@sistema", sistema));
            parameters.Add(new MySqlParameter("@maquina", maquina));
            parameters.Add(new MySqlParameter("@idSucursal", idSucursal));
            DataTable consultaConfiguracion = ExecuteReaderParameters(selectConfiguracionContpaqi.ToString(), tipoConexion);
            if (consultaConfiguracion.Rows.Count > 0)
            {
                //se instancia la configuracion
                DataRow datosConfiguracion = consultaConfiguracion.Rows[0];
                resultado = new ConfiguracionContpaqi();
                resultado.idConfiguracionContpaq = int.Parse(datosConfiguracion["idConfiguracionContpaq"].ToString());
                resultado.SdkRutaEjecutables = datosConfiguracion["SdkRutaEjecutables"].ToString();
                resultado.SdkSistema = datosConfiguracion["SdkSistema"].ToString();
                resultado.SdkUsuario = datosConfiguracion["SdkUsuario"].ToString();
                resultado.SdkClave = datosConfiguracion["SdkClave"].ToString();
                resultado.SdkRutaEmpresa = datosConfiguracion["SdkRutaEmpresa"].ToString();
                resultado.SdkRutaReporte = datosConfiguracion["SdkRutaReporte"].ToString();
                resultado.SdkRutaComprobantes = datosConfiguracion["SdkRutaComprobantes"].ToString();
                resultado.sistemaOrigen = int.Parse(datosConfiguracion["sistemaOrigen"].ToString());
                resultado.codigoConcepto = datosConfiguracion["codigoConcepto"].ToString();
                resultado.serie = datosConfiguracion["serie"].ToString();
                resultado.passwordEmisor = datosConfiguracion["passwordEmisor"].ToString();
                resultado.maquina = datosConfiguracion["maquina"].ToString();
                resultado.idSucursal = long.Parse(datosConfiguracion["idSucursal"].ToString());
                resultado.tipo = datosConfiguracion["tipo"].ToString();
                resultado.sistema = datosConfiguracion["sistema"].ToString();
                resultado.url = datosConfiguracion["url"].ToString();
                // Convert.ToBoolean on the text form accepts only True or False, so the estatus
                // column has to come back as a boolean; a numeric text such as 1 would throw.
                resultado.estatus = Convert.ToBoolean(datosConfiguracion["estatus"].ToString());
                resultado.idEmpresaContpaq = int.Parse(datosConfiguracion["idEmpresaContpaq"].ToString());
            }
            return resultado;
        }

        /// <summary>
        /// Metodo para registrar un documento en Contpaqi
        /// </summary>
        /// <param name="documento">Documento</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve el documento de Contpaqi</returns>
        public Documento registrarDocumentoContpaqi(Documento documento, TipoConexion tipoConexion)
        {
            // Returns the document with folio, idDocumento and idDocumentoContpaqi filled, either
            // from an existing row or from a newly inserted one, or null when no folio could be
            // taken or the insert affected no rows. The passed object is changed and returned, not
            // copied.
            int folioContpaq = 0;
            int cantidad = 0;
            bool actualizarElementoConsolidado = false;
            //prepara el query
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@serie", documento.serie));
            parameters.Add(new MySqlParameter("@idSucursal", documento.idSucursal));
            parameters.Add(new MySqlParameter("@elemento", documento.elemento));
            parameters.Add(new MySqlParameter("@codigoConcepto", documento.codigoConcepto));
            parameters.Add(new MySqlParameter("@idEmpresaContpaq", documento.idEmpresaContpaq));
            parameters.Add(new MySqlParameter("@CODIGO_MODELO", documento.CODIGO_MODELO));
            // The consolidated prefix is a fixed literal while the normal prefix comes from the
            // document; selectFolioContpaqi needs both, and selectIdElementoConsolidado needs the
            // literal one.
            parameters.Add(new MySqlParameter("@CODIGO_MODELO_CONSOLIDADO", "85"));
            parameters.Add(new MySqlParameter("@idDocumentoContpaqi", documento.idDocumentoContpaqi));
            // A document already registered (idDocumentoContpaqi above 0) that is consolidated and
            // carries idElemento -1 gets a new consolidated element id, and its stored row is
            // moved to that id just below.
            if (documento.idElemento == -1 && documento.elemento == TipoElemento.CONSOLIDADO && documento.idDocumentoContpaqi>0)
            {
                //Se obtiene un nuevo id para el nuevo documento que se genera.
                DataTable consultaIdElementoConsolidado = ExecuteReaderParameters(selectIdElementoConsolidado.ToString(), tipoConexion);
                if (consultaIdElementoConsolidado.Rows.Count > 0)
                {
                    documento.idElemento = long.Parse(consultaIdElementoConsolidado.Rows[0]["idElementoConsolidado"].ToString());
                    actualizarElementoConsolidado = true;
                }
            }
            // @idElemento is added only after the branch above so that it carries the regenerated
            // id; added earlier, it would bind -1.
            parameters.Add(new MySqlParameter("@idElemento", documento.idElemento));
            if (actualizarElementoConsolidado)
            {
                // Moves the existing row to the new element, matched by idDocumentoContpaqi, serie
                // and branch, so that the lookup below finds it under that element.
                ExecuteNonQuery(string.Format("update {0} set elemento=@elemento, idElemento=@idElemento where idDocumentoContpaqi=@idDocumentoContpaqi and serie=@serie and idSucursal=@idSucursal", Objetos.Tablas.CONTPAQI_DOCUMENTO), tipoConexion);
            }
            //Valida si ya existe el documento del elemento con la misma serie
            DataTable consultaValidar = ExecuteReaderParameters(selectValidarDocumentoContpaqi.ToString(), tipoConexion);
            if (consultaValidar.Rows.Count > 0)
            {
                //Si existe el id del documento en la base se actualiza la informacion del mismo.
                DataRow filaDocumentoContpaq = consultaValidar.Rows[0];
                documento.folio = int.Parse(filaDocumentoContpaq["folio"].ToString());
                documento.idDocumento = int.Parse(filaDocumentoContpaq["idDocumento"].ToString());
                documento.timbrado = Convert.ToBoolean(filaDocumentoContpaq["timbrado"].ToString());
                documento.codigoConcepto = filaDocumentoContpaq["codigoConcepto"].ToString();
                documento.documentosGenerados = Convert.ToBoolean(filaDocumentoContpaq["documentosGenerados"].ToString());
                documento.idDocumentoContpaqi = long.Parse(filaDocumentoContpaq["idDocumentoContpaqi"].ToString());
                // Consolidated documents rewrite their grouped elements on each registration, also
                // when the row already existed.
                if (documento.elemento == TipoElemento.CONSOLIDADO)
                {
                    //se guardan los elementos
                    procesarElementosFactura(documento, tipoConexion);
                }
                return documento;
            }
            else
            {
                //Validar si existe la serie contpaq
                consultaValidar = ExecuteReaderParameters(selectValidarSerieContpaq.ToString(), tipoConexion);
                if (consultaValidar.Rows.Count == 0)
                {
                    //Se registra la nueva serie.
                    cantidad = ExecuteNonQuery(insertarSerieContpaq.ToString(), tipoConexion);
                }
                //Se obtiene el siguiente folio de contpaq
                consultaValidar = ExecuteReaderParameters(selectFolioContpaqi.ToString(), tipoConexion);
                if (consultaValidar.Rows.Count > 0)
                {
                    DataRow datosFolio = consultaValidar.Rows[0];
                    folioContpaq = int.Parse(datosFolio["folio"].ToString());
                    // The new idDocumentoContpaqi comes from the same select that returned the
                    // folio, using the @CODIGO_MODELO prefix.
                    documento.idDocumentoContpaqi = long.Parse(datosFolio["idDocumentoContpaqi"].ToString());
                    if (documento.elemento == TipoElemento.CONSOLIDADO)
                    {
                        // A consolidated document takes the generated consolidated element id in
                        // place of the one it arrived with, so its row and its elements are stored
                        // under that id.
                        documento.idElemento = long.Parse(datosFolio["idElementoConsolidado"].ToString());
                    }
                    documento.folio = folioContpaq;
                    //Prepara los datos del documento para ser registrado.
                    parameters.Clear();
                    parameters.Add(new MySqlParameter("@idDocumentoContpaqi", documento.idDocumentoContpaqi));
                    parameters.Add(new MySqlParameter("@elemento", documento.elemento));
                    parameters.Add(new MySqlParameter("@idElemento", documento.idElemento));
                    parameters.Add(new MySqlParameter("@serie", documento.serie));
                    parameters.Add(new MySqlParameter("@folio", documento.folio));
                    parameters.Add(new MySqlParameter("@idSucursal", documento.idSucursal));
                    parameters.Add(new MySqlParameter("@fechaCreacion", DateTime.Now));
                    parameters.Add(new MySqlParameter("@usuarioCreacion", documento.usuarioCreacion));
                    parameters.Add(new MySqlParameter("@codigoConcepto", documento.codigoConcepto));
                    parameters.Add(new MySqlParameter("@moneda", documento.moneda));
                    parameters.Add(new MySqlParameter("@formaPago", documento.formaPago));
                    parameters.Add(new MySqlParameter("@metodoPago", documento.metodoPago));
                    parameters.Add(new MySqlParameter("@regimenFiscal", documento.regimenFiscal));
                    parameters.Add(new MySqlParameter("@usoCfdi", documento.usoCfdi));
                    parameters.Add(new MySqlParameter("@idEmpresaContpaq", documento.idEmpresaContpaq));
                    parameters.Add(new MySqlParameter("@rutaDocumentos", documento.rutaDocumentos));
                    // datosFiscales must be set on the document, since its idDatosFiscales is
                    // stored with the row.
                    parameters.Add(new MySqlParameter("@idDatosFiscales", documento.datosFiscales.idDatosFiscales));
                    parameters.Add(new MySqlParameter("@consecutivoElemento", documento.consecutivoElemento));
                    cantidad = ExecuteNonQuery(insertarDocumentoContpaqi.ToString(), tipoConexion);
                    if (cantidad > 0)
                    {
                        // The row is read back to copy idDocumento and idDocumentoContpaqi as
                        // stored; if the read finds nothing, the values set earlier stay in the
                        // object.
                        consultaValidar = ExecuteReaderParameters(selectValidarDocumentoContpaqi.ToString(), tipoConexion);
                        if (consultaValidar.Rows.Count > 0)
                        {
                            datosFolio = consultaValidar.Rows[0];
                            //Agrega el documento y el id del documentos para esta nueva informacion.
                            documento.idDocumento = int.Parse(datosFolio["idDocumento"].ToString());
                            documento.idDocumentoContpaqi = long.Parse(datosFolio["idDocumentoContpaqi"].ToString());
                        }
                        if (documento.elemento == TipoElemento.CONSOLIDADO)
                        {
                            //se guardan los elementos
                            procesarElementosFactura(documento, tipoConexion);
                        }
                        return documento;
                    }
                }
                // Reached when the folio query returns no row or the document insert affects no
                // rows.
                return null;
            }
        }
        /// <summary>
        /// Metodo para registrar los elementos de la factura consolidada
        /// </summary>
        /// <param name="documento">Documento</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        private void procesarElementosFactura(Documento documento, TipoConexion tipoConexion)
        {
            // Replaces the grouped elements of a consolidated invoice: the batch deletes every row
            // for documento.idElemento and then inserts one row per entry of documento.elementos,
            // so running it twice with the same list leaves the same rows. All values are written
            // into the SQL text rather than bound, the date as yyyy-MM-dd HH:mm:ss and the element
            // type as its integer. documento.elementos must hold at least one entry for the VALUES
            // list to be complete.
            List<string> parametrosElementoConsolidado = new List<string>();
            insertarElementoConsolidado = new StringBuilder(string.Format("delete from {0} where idElementoConsolidado={1}; insert into {0} (idElementoConsolidado,idElemento,fechaElemento,tipoElemento,esPrincipal) values ", Objetos.Tablas.CFDI_ELEMENTO_FACTURA, documento.idElemento));
            //se generan los parametros
            foreach (ElementoFactura elementoFactura in documento.elementos)
            {
                parametrosElementoConsolidado.Add(string.Format("({0},{1},'{2}',{3},{4})", documento.idElemento, elementoFactura.idElemento, elementoFactura.fechaElemento.ToString("yyyy-MM-dd HH:mm:ss"), (int)elementoFactura.tipoElemento, elementoFactura.esPrincipal));
            }
            insertarElementoConsolidado.Append(string.Join(",", parametrosElementoConsolidado));
            insertarElementoConsolidado.Append(";");
            // The statement carries no @ names, so the values the caller left in the parameter
            // list play no part in it.
            ExecuteNonQuery(insertarElementoConsolidado.ToString(), tipoConexion);
        }

        /// <summary>
        /// Metodo para actualizar el Documento Contpaqi
        /// </summary>
        /// <param name="documento">Documento</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve documento de contpaqi</returns>
        public Documento actualizarDocumentoContpaqi(Documento documento, TipoConexion tipoConexion)
        {
            // Sets the Contpaqi document id, the payment, currency and tax fields and the
            // modification audit values on the row matched by serie, folio, branch and element
            // type. Returns the same document when a row was reported, null otherwise.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@serie", documento.serie));
            parameters.Add(new MySqlParameter("@folio", documento.folio));
            parameters.Add(new MySqlParameter("@idSucursal", documento.idSucursal));
            parameters.Add(new MySqlParameter("@elemento", documento.elemento));
            parameters.Add(new MySqlParameter("@idElemento", documento.idElemento));
            parameters.Add(new MySqlParameter("@idDocumento", documento.idDocumento));
            parameters.Add(new MySqlParameter("@usuarioModificacion", documento.usuarioModificacion));
            parameters.Add(new MySqlParameter("@fechaModificacion", DateTime.Now));
            parameters.Add(new MySqlParameter("@moneda", documento.moneda));
            parameters.Add(new MySqlParameter("@formaPago", documento.formaPago));
            parameters.Add(new MySqlParameter("@metodoPago", documento.metodoPago));
            parameters.Add(new MySqlParameter("@regimenFiscal", documento.regimenFiscal));
            parameters.Add(new MySqlParameter("@usoCfdi", documento.usoCfdi));
            parameters.Add(new MySqlParameter("@idDatosFiscales", documento.datosFiscales.idDatosFiscales));
            int resultado = ExecuteNonQuery(updateDocumentoContpaqi.ToString(), tipoConexion);
            if (resultado > 0)
            {
                return documento;
            }
            return null;
        }

        /// <summary>
        /// Metodo para actualizar el timbrado del Documento Contpaqi
        /// </summary>
        /// <param name="documento">Documento</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve documento</returns>
        public Documento actualizarTimbradoDocumentoContpaqi(Documento documento, TipoConexion tipoConexion)
        {
            // Records the stamping flag, the user and the current time on the row matched by
            // serie, folio, branch and element type; returns the document, or null when no row
            // matched.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@serie", documento.serie));
            parameters.Add(new MySqlParameter("@folio", documento.folio));
            parameters.Add(new MySqlParameter("@idSucursal", documento.idSucursal));
            parameters.Add(new MySqlParameter("@elemento", documento.elemento));
            parameters.Add(new MySqlParameter("@idElemento", documento.idElemento));
            parameters.Add(new MySqlParameter("@timbrado", documento.timbrado));
            parameters.Add(new MySqlParameter("@usuarioTimbrado", documento.usuarioTimbrado));
            parameters.Add(new MySqlParameter("@fechaTimbrado", DateTime.Now));
            int resultado = ExecuteNonQuery(updateTimbradoDocumentoContpaqi.ToString(), tipoConexion);
            if (resultado > 0)
            {
                return documento;
            }
            return null;
        }

        /// <summary>
        /// Metodo para obtener informacion del Documento Contpaqi
        /// </summary>
        /// <param name="documento">Documento</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve documento</returns>
        public Documento obtenerDocumentoContpaqi(Documento documento, TipoConexion tipoConexion)
        {
            // Fills the passed document from the row found by the same five keys as
            // selectValidarDocumentoContpaqi and returns it, or returns null and leaves it
            // unchanged when there is none.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@serie", documento.serie));
            parameters.Add(new MySqlParameter("@idSucursal", documento.idSucursal));
            parameters.Add(new MySqlParameter("@elemento", documento.elemento));
            parameters.Add(new MySqlParameter("@idElemento", documento.idElemento));
            parameters.Add(new MySqlParameter("@codigoConcepto", documento.codigoConcepto));
            DataTable validarDocumento = ExecuteReaderParameters(selectValidarDocumentoContpaqi.ToString(), tipoConexion);
            if (validarDocumento.Rows.Count > 0)
            {
                DataRow filaDocumentoContpaq = validarDocumento.Rows[0];
                documento.idDocumentoContpaqi = long.Parse(filaDocumentoContpaq["idDocumentoContpaqi"].ToString());
                documento.elemento = (TipoElemento)int.Parse(filaDocumentoContpaq["elemento"].ToString());
                documento.idElemento = long.Parse(filaDocumentoContpaq["idElemento"].ToString());
                documento.serie = filaDocumentoContpaq["serie"].ToString();
                documento.folio = int.Parse(filaDocumentoContpaq["folio"].ToString());
                documento.codigoConcepto = filaDocumentoContpaq["codigoConcepto"].ToString();
                documento.timbrado = Convert.ToBoolean(filaDocumentoContpaq["timbrado"].ToString());
                documento.moneda = int.Parse(filaDocumentoContpaq["moneda"].ToString());
                documento.formaPago = filaDocumentoContpaq["formaPago"].ToString();
                documento.metodoPago = filaDocumentoContpaq["metodoPago"].ToString();
                documento.documentosGenerados = Convert.ToBoolean(filaDocumentoContpaq["documentosGenerados"].ToString());
                // regimenFiscal is copied both into a new DatosFiscales and onto the document
                // itself; the new object replaces any datosFiscales the caller had set.
                DatosFiscales datosFiscales = new DatosFiscales()
                {
                    regimenFiscal = filaDocumentoContpaq["regimenFiscal"].ToString(),
                    idDatosFiscales = long.Parse(filaDocumentoContpaq["idDatosFiscales"].ToString())
                };
                documento.usoCfdi = filaDocumentoContpaq["usoCfdi"].ToString();
                documento.regimenFiscal = filaDocumentoContpaq["regimenFiscal"].ToString();
                documento.datosFiscales = datosFiscales;
                documento.idEmpresaContpaq = int.Parse(filaDocumentoContpaq["idEmpresaContpaq"].ToString());
                documento.consecutivoElemento = int.Parse(filaDocumentoContpaq["consecutivoElemento"].ToString());
                documento.razonSocialGenerica = filaDocumentoContpaq["razonSocialGenerica"].ToString();
                documento.correoGenerico = filaDocumentoContpaq["correoGenerico"].ToString();
                if (documento.elemento == TipoElemento.CONSOLIDADO)
                {
                    //Se obtiene la informacion de los elementos
                    validarDocumento = ExecuteReader(string.Format(new ConsultaFacturas().obtenerElementosFactura().ToString(), documento.idElemento), tipoConexion);
                    // elementos is replaced only when rows come back; with no rows, whatever list
                    // the caller had stays in place.
                    if (validarDocumento.Rows.Count > 0)
                    {
                        documento.elementos = new List<ElementoFactura>();
                        foreach (DataRow elemento in validarDocumento.Rows)
                        {
                            documento.elementos.Add(new ElementoFactura()
                            {
                                idElementoFactura = int.Parse(elemento["idElementoFactura"].ToString()),
                                idElementoConsolidado = long.Parse(elemento["idElementoConsolidado"].ToString()),
                                idElemento = long.Parse(elemento["idElemento"].ToString()),
                                fechaElemento = Convert.ToDateTime(elemento["fechaElemento"].ToString()),
                                tipoElemento = (TipoElemento)int.Parse(elemento["tipoElemento"].ToString()),
                                esPrincipal = int.Parse(elemento["esPrincipal"].ToString())
                            });
                        }
                    }
                }
                return documento;
            }
            return null;
        }

        /// <summary>
        /// Metodo para guardar la configuracion de contpaqi
        /// </summary>
        /// <param name="configuracion">Configuracion del sdk</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve la cantidad</returns>
        public int guardarConfiguracionContpaq(ConfiguracionContpaqi configuracion, TipoConexion tipoConexion)
        {
            // The SQL comes from ConsultaComprobantes.guardarConfiguracionContpaq, which receives
            // idConfiguracionContpaq and can therefore differ with the id. Any positive count is
            // reported as 1 and 0 stays 0, so a count of 2 returns 1.
            int resultado = 0;
            // parametros del query
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idConfiguracionContpaq", configuracion.idConfiguracionContpaq));
            parameters.Add(new MySqlParameter("@SdkRutaEjecutables", configuracion.SdkRutaEjecutables));
            parameters.Add(new MySqlParameter("@SdkSistema", configuracion.SdkSistema));
            parameters.Add(new MySqlParameter("@SdkUsuario", configuracion.SdkUsuario));
            parameters.Add(new MySqlParameter("@SdkClave", configuracion.SdkClave));
            parameters.Add(new MySqlParameter("@SdkRutaEmpresa", configuracion.SdkRutaEmpresa));
            parameters.Add(new MySqlParameter("@SdkRutaReporte", configuracion.SdkRutaReporte));
            parameters.Add(new MySqlParameter("@SdkRutaComprobantes", configuracion.SdkRutaComprobantes));
            parameters.Add(new MySqlParameter("@sistemaOrigen", configuracion.sistemaOrigen));
            parameters.Add(new MySqlParameter("@codigoConcepto", configuracion.codigoConcepto));
            parameters.Add(new MySqlParameter("@serie", configuracion.serie));
            parameters.Add(new MySqlParameter("@passwordEmisor", configuracion.passwordEmisor));
            parameters.Add(new MySqlParameter("@maquina", configuracion.maquina));
            parameters.Add(new MySqlParameter("@idSucursal", configuracion.idSucursal));
            parameters.Add(new MySqlParameter("@tipo", configuracion.tipo));
            parameters.Add(new MySqlParameter("@sistema", configuracion.sistema));
            parameters.Add(new MySqlParameter("@url", configuracion.url));
            parameters.Add(new MySqlParameter("@estatus", configuracion.estatus));
            parameters.Add(new MySqlParameter("@idEmpresaContpaq", configuracion.idEmpresaContpaq));
            resultado = ExecuteNonQuery(new ConsultaComprobantes().guardarConfiguracionContpaq(configuracion.idConfiguracionContpaq).ToString(), tipoConexion);
            if (resultado > 0)
            {
                resultado = 1;
            }
            return resultado;
        }

        /// <summary>
        /// Metodo para actualizar la generacion de documentos contpaqi
        /// </summary>
        /// <param name="documento">Documento</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve el documento</returns>
        public Documento actualizarGeneracionDocumentosContpaqi(Documento documento, TipoConexion tipoConexion)
        {
            // Stores only the documentosGenerados flag on the row matched by serie, folio, branch
            // and element type; returns the document, or null when no row matched.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@serie", documento.serie));
            parameters.Add(new MySqlParameter("@folio", documento.folio));
            parameters.Add(new MySqlParameter("@idSucursal", documento.idSucursal));
            parameters.Add(new MySqlParameter("@elemento", documento.elemento));
            parameters.Add(new MySqlParameter("@documentosGenerados", documento.documentosGenerados));
            int resultado = ExecuteNonQuery(updateGeneracionDocumentosContpaqi.ToString(), tipoConexion);
            if (resultado > 0)
            {
                return documento;
            }
            return null;
        }

        /// <summary>
        /// Metodo para obtener los comprobantes de contpaq
        /// </summary>
        /// <param name="reporteDTO">DTO del reporte</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve comprobantes</returns>
        public IEnumerable<CatalogoComprobantes> obtenerComprobantesContpaq(ReporteDTO reporteDTO, TipoConexion tipoConexion)
        {
            //Prepara los parametros
            parameters = new List<MySqlParameter>();
            // As in obtenerComprobantes, only the date part of each bound is sent.
            parameters.Add(new MySqlParameter("@fechaInicio", reporteDTO.fechaInicio.ToString("yyyy-MM-dd")));
            parameters.Add(new MySqlParameter("@fechaFin", reporteDTO.fechaFin.ToString("yyyy-MM-dd")));
            DataTable datosComprobanteContpaq = ExecuteReaderParameters(new ConsultaComprobantes().obtenerComprobantesContpaq().ToString(), tipoConexion);
            List<CatalogoComprobantes> comprobantesContpaq = new List<CatalogoComprobantes>();
            if (datosComprobanteContpaq.Rows.Count > 0)
            {
                foreach (DataRow fila in datosComprobanteContpaq.Rows)
                {
                    // timbrado becomes the display text Si or No. An empty fechaElemento, which is
                    // how a database null prints, becomes DateTime.MinValue instead of failing in
                    // Convert.ToDateTime. filtro has four parts and no UUID here, e.g. ABC 3 A 15.
                    comprobantesContpaq.Add(new CatalogoComprobantes()
                    {
                        idElemento = long.Parse(fila["idElemento"].ToString()),
                        nombre = fila["nombre"].ToString(),
                        consecutivoElemento = int.Parse(fila["consecutivoElemento"].ToString()),
                        serie = fila["serie"].ToString(),
                        folio = int.Parse(fila["folio"].ToString()),
                        fechaCreacion = Convert.ToDateTime(fila["fechaCreacion"].ToString()),
                        filtro = string.Format("{0} {1} {2} {3}",
                        fila["nombre"].ToString(), fila["consecutivoElemento"].ToString(), fila["serie"].ToString(), fila["folio"].ToString()).ToUpper(),
                        correo = fila["correo"].ToString(),
                        timbrado = Convert.ToBoolean(fila["timbrado"].ToString()) ? "Si" : "No",
                        idDocumento = int.Parse(fila["idDocumento"].ToString()),
                        rutaDocumentos = fila["rutaDocumentos"].ToString(),
                        elemento = (TipoElemento)int.Parse(fila["elemento"].ToString()),
                        idCliente = long.Parse(fila["idCliente"].ToString()),
                        fechaElemento = fila["fechaElemento"].ToString().Trim().Length == 0 ? DateTime.MinValue : Convert.ToDateTime(fila["fechaElemento"].ToString()),
                        mensaje = fila["mensaje"].ToString()
                    });
                }
            }
            return comprobantesContpaq;
        }

        /// <summary>
        /// Metodo para registrar el proframacion de la factura
        /// </summary>
        /// <param name="programacionFactura">Programacion</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve la programacion de la factura</returns>
        public ProgramacionFactura registrarProgramacionFactura(ProgramacionFactura programacionFactura, TipoConexion tipoConexion)
        {
            // Inserts a schedule entry with SQL from ConsultaComprobantes and always returns the
            // same object; a zero count is reported only inside it, through mensaje and
            // EstatusCfdi.ERROR, not by a null result or an exception.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@elemento", programacionFactura.elemento));
            parameters.Add(new MySqlParameter("@idElemento", programacionFactura.idElemento));
            parameters.Add(new MySqlParameter("@idDatosFiscales", programacionFactura.idDatosFiscales));
            parameters.Add(new MySqlParameter("@estatus", programacionFactura.estatus));
            parameters.Add(new MySqlParameter("@idSucursal", programacionFactura.idSucursal));
            parameters.Add(new MySqlParameter("@intentos", programacionFactura.intentos));
            parameters.Add(new MySqlParameter("@enviarCorreo", programacionFactura.enviarCorreo));
            parameters.Add(new MySqlParameter("@mensaje", programacionFactura.mensaje));
            parameters.Add(new MySqlParameter("@usuarioCreacion", programacionFactura.usuarioCreacion));
            parameters.Add(new MySqlParameter("@fechaCreacion", programacionFactura.fechaCreacion));
            parameters.Add(new MySqlParameter("@regimenFiscal", programacionFactura.regimenFiscal));
            parameters.Add(new MySqlParameter("@usoCfdi", programacionFactura.usoCfdi));
            parameters.Add(new MySqlParameter("@metodoPago", programacionFactura.metodoPago));
            parameters.Add(new MySqlParameter("@formaPago", programacionFactura.formaPago));
            parameters.Add(new MySqlParameter("@codigoPostal", programacionFactura.codigoPostal));
            parameters.Add(new MySqlParameter("@codigoFacturacion", programacionFactura.codigoFacturacion));
            parameters.Add(new MySqlParameter("@moneda", programacionFactura.moneda));
            int resultado = ExecuteNonQuery(new ConsultaComprobantes().registrarProgramacionFactura().ToString(), tipoConexion);
            if(resultado==0)
            {
                programacionFactura.mensaje = "No se pudo guardar la programación.";
                programacionFactura.estatus = EstatusCfdi.ERROR;
            }
            return programacionFactura;
        }

        /// <summary>
        /// Metodo para validar un elemento en la programacion de la factura
        /// </summary>
        /// <param name="tipoElemento">Tipo del elemento</param>
        /// <param name="idElemento">Id del elemento</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve el la programacion de la factura</returns>
        public ProgramacionFactura validarElementoProgramacionFactura(TipoElemento tipoElemento, long idElemento, TipoConexion tipoConexion)
        {
            // Returns the first schedule entry for the element type and id, or null. An empty
            // fechaModificacion becomes DateTime.MinValue, while fechaCreacion and fechaElemento
            // are parsed directly and must be present; enviarCorreo is true only for the stored
            // value 1.
            ProgramacionFactura resultado = null;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@elemento", tipoElemento));
            parameters.Add(new MySqlParameter("@idElemento", idElemento));
            DataTable tablaProgramacion = ExecuteReaderParameters(new ConsultaComprobantes().validarElementoProgramacionFactura().ToString(), tipoConexion);
            if (tablaProgramacion.Rows.Count>0)
            {
                DataRow filaProgramacion = tablaProgramacion.Rows[0];
                DateTime fecha = filaProgramacion["fechaModificacion"].ToString().Trim().Length == 0 ? DateTime.MinValue : Convert.ToDateTime(filaProgramacion["fechaModificacion"].ToString());
                resultado = new ProgramacionFactura()
                {
                    idProgramacionFactura = int.Parse(filaProgramacion["idProgramacionFactura"].ToString()),
                    elemento = (TipoElemento)int.Parse(filaProgramacion["elemento"].ToString()),
                    idElemento = long.Parse(filaProgramacion["idElemento"].ToString()),
                    idDatosFiscales = long.Parse(filaProgramacion["idDatosFiscales"].ToString()),
                    estatus= (EstatusCfdi)int.Parse(filaProgramacion["estatus"].ToString()),
                    idSucursal= long.Parse(filaProgramacion["idSucursal"].ToString()),
                    intentos= int.Parse(filaProgramacion["intentos"].ToString()),
                    enviarCorreo= int.Parse(filaProgramacion["enviarCorreo"].ToString())==1,
                    mensaje= filaProgramacion["mensaje"].ToString(),
                    usuarioCreacion= filaProgramacion["usuarioCreacion"].ToString(),
                    fechaCreacion= Convert.ToDateTime(filaProgramacion["fechaCreacion"].ToString()),
                    fechaModificacion= fecha,
                    usuarioModificacion= filaProgramacion["usuarioModificacion"].ToString(),
                    regimenFiscal= filaProgramacion["regimenFiscal"].ToString(),
                    usoCfdi= filaProgramacion["usoCfdi"].ToString(),
                    metodoPago = filaProgramacion["metodoPago"].ToString(),
                    formaPago = filaProgramacion["formaPago"].ToString(),
                    codigoPostal = filaProgramacion["codigoPostal"].ToString(),
                    codigoFacturacion= filaProgramacion["codigoFacturacion"].ToString(),
                    consecutivo = int.Parse(filaProgramacion["consecutivo"].ToString()),
                    fechaElemento=Convert.ToDateTime(filaProgramacion["fechaElemento"].ToString()),
                    moneda=int.Parse(filaProgramacion["moneda"].ToString())
                };
            }
            return resultado;
        }
        /// <summary>
        /// Metodo para validar un documento en Contpaqi
        /// </summary>
        /// <param name="documento">Documento</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve el documento de Contpaqi</returns>
        public Documento validarDocumentoContpaqi(Documento documento, TipoConexion tipoConexion)
        {
            // Read-only counterpart of the first branch of registrarDocumentoContpaqi: with a
            // matching row it copies folio, idDocumento, timbrado, codigoConcepto and
            // documentosGenerados into the document and returns it; otherwise it returns null and
            // creates nothing.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@serie", documento.serie));
            parameters.Add(new MySqlParameter("@idSucursal", documento.idSucursal));
            parameters.Add(new MySqlParameter("@elemento", documento.elemento));
            parameters.Add(new MySqlParameter("@idElemento", documento.idElemento));
            parameters.Add(new MySqlParameter("@codigoConcepto", documento.codigoConcepto));
            //Valida que no exista documento con el mismo elemento y serie y sucursal.
            DataTable validarDocumento = ExecuteReaderParameters(selectValidarDocumentoContpaqi.ToString(), tipoConexion);
            if (validarDocumento.Rows.Count > 0)
            {
                DataRow filaDocumentoContpaq = validarDocumento.Rows[0];
                documento.folio = int.Parse(filaDocumentoContpaq["folio"].ToString());
                documento.idDocumento = int.Parse(filaDocumentoContpaq["idDocumento"].ToString());
                documento.timbrado= Convert.ToBoolean(filaDocumentoContpaq["timbrado"].ToString());
                documento.codigoConcepto = filaDocumentoContpaq["codigoConcepto"].ToString();
                documento.documentosGenerados= Convert.ToBoolean(filaDocumentoContpaq["documentosGenerados"].ToString());
                return documento;
            }
            return null;
        }

        /// <summary>
        /// Metodo para obtener el listado de los procesos de generacion de facturas
        /// </summary>
        /// <param name="reporteDTO">Reporte DTO</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Lista de los elementos de facturacion</returns>
        public IEnumerable<ProgramacionFactura> listadoProgramacion(ReporteDTO reporteDTO, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@fechaInicio", reporteDTO.fechaInicio.ToString("yyyy-MM-dd")));
            parameters.Add(new MySqlParameter("@fechaFin", reporteDTO.fechaFin.ToString("yyyy-MM-dd")));
            // The two exclusion flags are handed to ConsultaComprobantes.listadoProgramacion to
            // shape the SQL text, while the date range is bound as parameters.
            DataTable tablaProgramacion = ExecuteReaderParameters(new ConsultaComprobantes().listadoProgramacion(reporteDTO.excluirTimbradas, reporteDTO.excluirIntentos).ToString(), tipoConexion);
            List<ProgramacionFactura> lista = new List<ProgramacionFactura>();
            if (tablaProgramacion.Rows.Count > 0)
            {
                string numeroConsecutivo = string.Empty;
                foreach (DataRow filaProgramacion in tablaProgramacion.Rows)
                {
                    //agrega ceros para mostrar el consecutivo
                    numeroConsecutivo = int.Parse(filaProgramacion["elemento"].ToString()) == 0 ? int.Parse(filaProgramacion["consecutivo"].ToString()).ToString("00000") : int.Parse(filaProgramacion["consecutivo"].ToString()).ToString("0000000");
                    // filtro is the upper-cased name, a dash and the unpadded consecutivo, e.g.
                    // ABC-42.
                    lista.Add(new ProgramacionFactura()
                    {
                        idProgramacionFactura = int.Parse(filaProgramacion["idProgramacionFactura"].ToString()),
                        elemento = (TipoElemento)int.Parse(filaProgramacion["elemento"].ToString()),
                        consecutivo = int.Parse(filaProgramacion["consecutivo"].ToString()),
                        consecutivoString = numeroConsecutivo,
                        nombreRazonSocial = filaProgramacion["nombreRazonSocial"].ToString(),
                        estatus = (EstatusCfdi)int.Parse(filaProgramacion["estatus"].ToString()),
                        mensaje = filaProgramacion["mensaje"].ToString(),
                        fechaCreacion = Convert.ToDateTime(filaProgramacion["fechaCreacion"].ToString()),
                        fechaElemento = Convert.ToDateTime(filaProgramacion["fechaElemento"].ToString()),
                        idElemento = long.Parse(filaProgramacion["idElemento"].ToString()),
                        serie = filaProgramacion["serie"].ToString(),
                        folio = filaProgramacion["folio"].ToString(),
                        idDatosFiscales = long.Parse(filaProgramacion["idDatosFiscales"].ToString()),
                        correo=filaProgramacion["correo"].ToString(),
                        filtro= filaProgramacion["nombreRazonSocial"].ToString().ToUpper() + "-" + filaProgramacion["consecutivo"].ToString()
                    }); ;
                }
            }
            return lista;
        }

        /// <summary>
        /// Metodo que registr el codigo de la factura
        /// </summary>
        /// <param name="codigoFactura">Codigo de la factura</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve el codigo guardado</returns>
        public CodigoFactura guardarCodigoFactura(CodigoFactura codigoFactura, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@elemento", codigoFactura.elemento));
            parameters.Add(new MySqlParameter("@idElemento", codigoFactura.idElemento));
            parameters.Add(new MySqlParameter("@codigoFacturacion", codigoFactura.codigoFacturacion));
            parameters.Add(new MySqlParameter("@idSucursal", codigoFactura.idSucursal));
            parameters.Add(new MySqlParameter("@estatus", codigoFactura.estatus));
            // The code is inserted with the status given by the caller; the generated
            // idCodigoFactura is obtained only by reading the row back afterwards.
            int resultado=ExecuteNonQuery(insertarCodigoFactura.ToString(), tipoConexion);
            // After a successful insert the code is read back by element type, element id and
            // branch, and the stored version is returned. When the insert affects no rows, the
            // original object comes back unchanged.
            if(resultado>0)
            {
                codigoFactura = buscarCodigoFactura(codigoFactura.elemento, codigoFactura.idElemento, codigoFactura.idSucursal, tipoConexion);
            }
            return codigoFactura;
        }

        /// <summary>
        /// Metodo para buscar el codigo de la factura
        /// </summary>
        /// <param name="elemento">Elemento</param>
        /// <param name="idElemento">Id del elemento</param>
        /// <param name="idSucursal">Id de la sucursal</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve el codigo de la factura</returns>
        public CodigoFactura buscarCodigoFactura(TipoElemento elemento, long idElemento, long idSucursal, TipoConexion tipoConexion)
        {
            // Starts from an empty CodigoFactura, so the method never returns null; when no row
            // matches, callers receive that default object and must check its fields rather than
            // test for null.
            CodigoFactura codigoFactura = new CodigoFactura();
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@elemento", elemento));
            parameters.Add(new MySqlParameter("@idElemento", idElemento));
            parameters.Add(new MySqlParameter("@idSucursal", idSucursal));
            DataTable datosCodigo = ExecuteReaderParameters(selectCodigoFactura.ToString(), tipoConexion);
            // The null test covers a reader that yields no table; when several codes exist for the
            // element, only the first row is used.
            if (datosCodigo != null && datosCodigo.Rows.Count>0)
            {
                DataRow filaCodigo = datosCodigo.Rows[0];
                codigoFactura = new CodigoFactura()
                {
                    idCodigoFactura = int.Parse(filaCodigo["idCodigoFactura"].ToString()),
                    elemento = (TipoElemento)int.Parse(filaCodigo["elemento"].ToString()),
                    idElemento = long.Parse(filaCodigo["idElemento"].ToString()),
                    codigoFacturacion = filaCodigo["codigoFacturacion"].ToString(),
                    idSucursal=long.Parse(filaCodigo["idSucursal"].ToString()),
                    estatus=(EstatusCfdi)int.Parse(filaCodigo["estatus"].ToString())
                };
            }
            return codigoFactura;
        }
        /// <summary>
        /// Metodo para actualizar la programacion de la factura
        /// </summary>
        /// <param name="programacionFactura">Programacion de la factura</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve la cantidad</returns>
        public int actualizarProgramacionFactura(ProgramacionFactura programacionFactura, TipoConexion tipoConexion)
        {
            // Writes the Contpaqi document id, status, message and modification values of one
            // schedule entry, matched by its id together with element type, element id and branch;
            // intentos rises by one in SQL on each call. Returns the affected count.
            int resultado = 0;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idProgramacionFactura", programacionFactura.idProgramacionFactura));
            parameters.Add(new MySqlParameter("@idElemento", programacionFactura.idElemento));
            parameters.Add(new MySqlParameter("@idSucursal", programacionFactura.idSucursal));
            parameters.Add(new MySqlParameter("@elemento", programacionFactura.elemento));
            parameters.Add(new MySqlParameter("@idDocumentoContpaq", programacionFactura.idDocumentoContpaq));
            parameters.Add(new MySqlParameter("@estatus", programacionFactura.estatus));
            parameters.Add(new MySqlParameter("@mensaje", programacionFactura.mensaje));
            parameters.Add(new MySqlParameter("@usuarioModificacion", programacionFactura.usuarioModificacion));
            parameters.Add(new MySqlParameter("@fechaModificacion", programacionFactura.fechaModificacion));
            resultado = ExecuteNonQuery(updateProgramacion.ToString(), tipoConexion);
            return resultado;
        }

        /// <summary>
        /// Metodo para buscar el codigo de la factura por el codigo de facturacion
        /// </summary>
        /// <param name="codigoFacturacion">Codigo de facturación</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve el codigo de la factura</returns>
        public CodigoFactura buscarCodigoFactura(string codigoFacturacion, TipoConexion tipoConexion)
        {
            // Looks a code up by its text alone, across every branch; like the other overload, it
            // returns an empty CodigoFactura rather than null when nothing matches, and the first
            // row when several do.
            CodigoFactura codigoFactura = new CodigoFactura();
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@codigoFacturacion", codigoFacturacion));
            DataTable datosCodigo = ExecuteReaderParameters(selectCodigoFacturaPorCodigo.ToString(), tipoConexion);
            if (datosCodigo != null && datosCodigo.Rows.Count > 0)
            {
                DataRow filaCodigo = datosCodigo.Rows[0];
                codigoFactura = new CodigoFactura()
                {
                    idCodigoFactura = int.Parse(filaCodigo["idCodigoFactura"].ToString()),
                    elemento = (TipoElemento)int.Parse(filaCodigo["elemento"].ToString()),
                    idElemento = long.Parse(filaCodigo["idElemento"].ToString()),
                    codigoFacturacion = filaCodigo["codigoFacturacion"].ToString(),
                    idSucursal = long.Parse(filaCodigo["idSucursal"].ToString()),
                    estatus = (EstatusCfdi)int.Parse(filaCodigo["estatus"].ToString())
                };
            }
            return codigoFactura;
        }

        /// <summary>
        /// Metodo para actualizar los datos genericos del comprobante
        /// </summary>
        /// <param name="documento">Documento Contpaqi</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve documento</returns>
        public Documento actualizarDatosGenericosContpaqi(Documento documento, TipoConexion tipoConexion)
        {
            // Stores the generic business name and e-mail on the row matched by serie, folio,
            // branch and element type; returns the document, or null when no row matched.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@serie", documento.serie));
            parameters.Add(new MySqlParameter("@folio", documento.folio));
            parameters.Add(new MySqlParameter("@idSucursal", documento.idSucursal));
            parameters.Add(new MySqlParameter("@elemento", documento.elemento));
            parameters.Add(new MySqlParameter("@razonSocialGenerica", documento.razonSocialGenerica));
            parameters.Add(new MySqlParameter("@correoGenerico", documento.correoGenerico));
            int resultado = ExecuteNonQuery(updateDatosGenericos.ToString(), tipoConexion);
            if (resultado > 0)
            {
                return documento;
            }
            return null;
        }

        /// <summary>
        /// Metodo para actualizar el mensaje del documento
        /// </summary>
        /// <param name="documento">Documento</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        public void actualizarMensajeDocumentoContpaqi(Documento documento, TipoConexion tipoConexion)
        {
            // The count from ExecuteNonQuery is not returned, so callers cannot tell whether a row
            // with that serie, folio and idDocumentoContpaqi was found.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@serie", documento.serie));
            parameters.Add(new MySqlParameter("@folio", documento.folio));
            parameters.Add(new MySqlParameter("@idDocumentoContpaqi", documento.idDocumentoContpaqi));
            parameters.Add(new MySqlParameter("@mensaje", documento.mensaje));
            ExecuteNonQuery(updateMensaje.ToString(), tipoConexion);
        }

        /// <summary>
        /// Metodo para validar que el elemento exista y este timbrado
        /// </summary>
        /// <param name="idElemento">Id del elemento</param>
        /// <param name="tipoElemento">Tipo del elemento</param>
        /// <param name="tipoConexion">Tipo de conexion</param>
        /// <returns>Devuelve el elemento</returns>
        public ElementoFacturaDTO validarElementoExistenteTimbrado(long idElemento, TipoElemento tipoElemento, TipoConexion tipoConexion)
        {
            // Returns null when the element is not found. timbrado and consolidado are true only
            // when the column text is exactly 1, and idElementoConsolidado is parsed as a long, so
            // the ConsultaFacturas query must return a number there even for an element that is
            // not consolidated.
            ElementoFacturaDTO resultado = null;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idElemento", idElemento));
            parameters.Add(new MySqlParameter("@tipoElemento", (int)tipoElemento));
            DataTable tablaElementoFactura= ExecuteReaderParameters(new ConsultaFacturas().validarElementoExistenteTimbrado().ToString(), tipoConexion);
            if (tablaElementoFactura.Rows.Count>0)
            {
                DataRow filaElementoFactura = tablaElementoFactura.Rows[0];
                resultado = new ElementoFacturaDTO()
                {
                    idElemento=long.Parse(filaElementoFactura["idElemento"].ToString()),
                    serie= filaElementoFactura["serie"].ToString(),
                    folio= int.Parse(filaElementoFactura["folio"].ToString()),
                    timbrado=filaElementoFactura["timbrado"].ToString().Equals("1"),
                    consolidado =filaElementoFactura["consolidado"].ToString().Equals("1"),
                    idElementoConsolidado=long.Parse(filaElementoFactura["idElementoConsolidado"].ToString())
                };
            }
            return resultado;
        }
    }
}
