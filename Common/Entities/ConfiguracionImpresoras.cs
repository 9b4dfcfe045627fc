/*
 * Holds one printer's settings: the element it prints, the printer name, whether it is thermal and
 * the number of copies. It has no logic of its own.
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
    public class ConfiguracionImpresoras
    {
        public string elementoImpresion { get; set; }
        public bool esTermica { get; set; }
        public string nombreImpresora { get; set; }
        public NumeroCopias numeroCopias { get; set; }
    }
}
