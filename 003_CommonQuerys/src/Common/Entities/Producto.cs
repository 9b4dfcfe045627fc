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
    public class Producto
    {
        public string CODIGO_MODELO { get; } = "20";
        public double cantidadVenta { get; set; }
        public string clasificacion { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public string estatus { get; set; }
        public double existencia { get; set; }
        public long idProducto { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public decimal precioVenta { get; set; }
        public Producto productoReferencia { get; set; }
        public ProductoSucursal productoSucursal { get; set; }
        public double promedioVentaDiario { get; set; }
        public double reorden { get; set; }
        public Ubicacion ubicacion { get; set; }
        public CfdiUnidad unidad { get; set; }
        public bool vieneDeActualizacionInternet { get; set; }
    }
}
