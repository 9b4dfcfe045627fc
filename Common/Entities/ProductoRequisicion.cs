/*
 * Holds the doubles cantidadOrigen, cantidadRequisicion and precio, a product id, text fields, and
 * an int renglon; nothing here relates the two quantities.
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
    public class ProductoRequisicion
    {
        public double cantidadOrigen { get; set; }
        public double cantidadRequisicion { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public long idProducto { get; set; }
        public double precio { get; set; }
        public int renglon { get; set; }
    }
}
