/*
 * Holds cantidad and codigo both as strings, so any numeric use of cantidad requires parsing by
 * the reader.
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
    public class ProductoPaquete
    {
        public string cantidad { get; set; }
        public string codigo { get; set; }
    }
}
