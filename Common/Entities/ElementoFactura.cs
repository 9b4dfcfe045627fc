/*
 * Links one element to an invoice, with its type, date, whether it is the main one, and a
 * consolidated-element id.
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
    public class ElementoFactura
    {
        public int esPrincipal { get; set; }
        public DateTime fechaElemento { get; set; }
        public long idElemento { get; set; }
        public long idElementoConsolidado { get; set; }
        public int idElementoFactura { get; set; }
        public TipoElemento tipoElemento { get; set; }
    }
}
