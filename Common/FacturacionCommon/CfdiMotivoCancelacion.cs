/*
 * Cancellation reason holding only its key, referenced by
 * CfdiComprobanteCancelacion.motivoCancelacion.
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
    public class CfdiMotivoCancelacion
    {
        public string claveMotivo { get; set; }
    }
}
