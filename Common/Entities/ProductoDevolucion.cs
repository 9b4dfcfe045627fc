/*
 * Holds cantidad and cantidadDevolver as doubles next to decimal precio and importe. Nothing here
 * checks that cantidadDevolver stays within cantidad, and importe is stored rather than derived.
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
    public class ProductoDevolucion
    {
        public double cantidad { get; set; }
        public double cantidadDevolver { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public decimal importe { get; set; }
        public decimal precio { get; set; }
    }
}
