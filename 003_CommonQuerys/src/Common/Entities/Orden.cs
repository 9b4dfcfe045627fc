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
    public class Orden
    {
        public int consecutivo { get; set; }
        public DateTime fechaCreacion { get; set; }
        public List<ProductoOrden> productosOrden { get; set; }
        public TipoOrden tipoOrden { get; set; }
        public MetodoSurtido metodoSurtido { get; set; }
        public EstatusOrden estatus { get; set; }
        public Proveedor proveedor { get; set; }
        public Sucursal sucursal { get; set; }
    }
}
