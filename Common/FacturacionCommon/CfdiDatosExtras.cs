/*
 * Extra invoice data kept alongside the XML, all as strings: receiver address, payment form and
 * method, currency, issuer regime, document type and CFDI use. Comprobante40 carries it as an
 * ignored member.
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
    public class CfdiDatosExtras
    {
        public string domicilioReceptor { get; set; }
        public string formaPagoComprobante { get; set; }
        public string metodoPagoComprobante { get; set; }
        public string moneda { get; set; }
        public string regimenFiscalEmisor { get; set; }
        public string tipoComprobante { get; set; }
        public string usoCfdiReceptor { get; set; }
    }
}
