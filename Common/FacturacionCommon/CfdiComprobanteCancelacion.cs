/*
 * Cancellation record for an invoice, holding the reason, comments, user and time of cancellation.
 * It points at the invoice through the long idComprobante, the same type as
 * Comprobante40.idComprobante.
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
    public class CfdiComprobanteCancelacion
    {
        public string comentariosCancelacion { get; set; }
        public DateTime fechaCancelacion { get; set; }
        public long idComprobante { get; set; }
        public int idComprobanteCancelacion { get; set; }
        public CfdiMotivoCancelacion motivoCancelacion { get; set; }
        public string usuarioCancelacion { get; set; }
    }
}
