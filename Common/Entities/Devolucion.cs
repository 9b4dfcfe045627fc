/*
 * Data holder for a return: who handled it, its number, the element it belongs to, the amount and
 * its returned product lines.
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
    public class Devolucion
    {
        public string atiende { get; set; }
        public decimal consecutivo { get; set; }
        public int consecutivoElemento { get; set; }
        public Elemento elemento { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaElemento { get; set; }
        /// <summary>
        /// monto is decimal here, while several sibling classes keep money as double.
        /// </summary>
        public decimal monto { get; set; }
        public int numeroImpresion { get; set; }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public List<ProductoDevolucion> productosDevolucion { get; set; }
    }
}
