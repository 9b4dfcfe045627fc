/*
 * Message log entry for an invoice: the code and text, the series and folio, the invoice and
 * remission ids, and the user and time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Common.Objetos;
using Common.Facturacion40;

namespace Common.FacturacionCommon
{
    public class CfdiMensajes
    {
        public string codigoMensaje { get; set; }
        public DateTime fecha { get; set; }
        /// <summary>
        /// folio is an int here, while Comprobante40.Folio is a string.
        /// </summary>
        public int folio { get; set; }
        public long idComprobante { get; set; }
        public long idRemision { get; set; }
        public string mensaje { get; set; }
        public string serie { get; set; }
        public string usuario { get; set; }
    }
}
