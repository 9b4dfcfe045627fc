/*
 * Link holder that pairs idProveedor with idProducto under its own idProveedorProducto, with
 * fechaCreacion, a MovimientoSucursal, and a get-only CODIGO_MODELO fixed at "36".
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
    public class ProveedorProducto
    {
        public string CODIGO_MODELO { get; } = "36";
        public DateTime fechaCreacion { get; set; }
        public long idProducto { get; set; }
        public long idProveedor { get; set; }
        public long idProveedorProducto { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
    }
}
