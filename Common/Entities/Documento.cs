/*
 * Data holder for an invoice document. It carries fiscal data, the elements and products it
 * covers, payment and currency fields, series and folio, and timbrado status with its user. It
 * only stores values; nothing here fills or checks them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.ValueObjects;
using Common.Objetos;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Entities
{
    public class Documento
    {
        /// <summary>
        /// Settable, with a default per instance.
        /// </summary>
        public string CODIGO_MODELO { get; set; } = "45";
        public string codigoConcepto { get; set; }
        public int consecutivoElemento { get; set; }
        public string correoGenerico { get; set; }
        public DatosFiscales datosFiscales { get; set; }
        public bool documentosGenerados { get; set; }
        public TipoElemento elemento { get; set; }
        /// <summary>
        /// Starts as an empty list, whereas productos starts null.
        /// </summary>
        public List<ElementoFactura> elementos { get; set; } = new List<ElementoFactura>();
        public int folio { get; set; }
        public string formaPago { get; set; }
        public int idDocumento { get; set; }
        public long idDocumentoContpaqi { get; set; }
        public long idElemento { get; set; }
        /// <summary>
        /// The id fields mix int and long; idDocumento and idEmpresaContpaq are int, while
        /// idDocumentoContpaqi, idElemento and idSucursal are long.
        /// </summary>
        public int idEmpresaContpaq { get; set; }
        public long idSucursal { get; set; }
        public string mensaje { get; set; }
        public string metodoPago { get; set; }
        public int moneda { get; set; }
        public int parcialidades { get; set; }
        public List<ProductoVenta> productos { get; set; }
        public string razonSocialGenerica { get; set; }
        public string regimenFiscal { get; set; }
        public string rutaDocumentos { get; set; }
        public string serie { get; set; }
        public bool timbrado { get; set; }
        /// <summary>
        /// An int, so any fractional exchange rate would be truncated by whoever assigns it.
        /// </summary>
        public int tipoCambio { get; set; }
        public string usoCfdi { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
        public string usuarioTimbrado { get; set; }
    }
}
