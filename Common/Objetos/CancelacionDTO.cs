/*
 * Holds three values for a cancellation: an authorization flag, a reason text and a user name,
 * with no behavior.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Objetos
{
    public class CancelacionDTO
    {
        public bool autorizado { get; set; }
        public string motivo { get; set; }
        public string usuario { get; set; }
    }
}
