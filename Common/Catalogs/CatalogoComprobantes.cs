/*
 * Catalog row for a fiscal voucher: the element it belongs to, given by type, id, consecutive
 * number and date, plus its folio, series, UUID, stamping text and EstatusCfdi status. It also
 * carries the client id, a recipient name and e-mail, a message, a documents path, a document id
 * and a filter string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Entities;
using Common.ValueObjects;
using Common.Objetos;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Catalogs
{
    public class CatalogoComprobantes
    {
        public int consecutivoElemento { get; set; }
        public string correo { get; set; }
        public TipoElemento elemento { get; set; }
        public EstatusCfdi estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaElemento { get; set; }
        public string filtro { get; set; }
        public int folio { get; set; }
        public long idCliente { get; set; }
        public long idComprobante { get; set; }
        public int idDocumento { get; set; }
        public long idElemento { get; set; }
        public string mensaje { get; set; }
        public string nombre { get; set; }
        public string rutaDocumentos { get; set; }
        public string serie { get; set; }
        public string timbrado { get; set; }
        public string UUID { get; set; }
    }
}
