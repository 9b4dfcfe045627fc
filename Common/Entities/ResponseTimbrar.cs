/*
 * Result of a stamping call: correcto flags success, code and message describe the outcome, and
 * data carries the returned payload as text.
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
    public class ResponseTimbrar
    {
        public string code { get; set; }
        public bool correcto { get; set; }
        public string data { get; set; }
        public string message { get; set; }
    }
}
