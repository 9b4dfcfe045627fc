/*
 * Data tied to an idProducto and idSucursal pair. It holds existencia, reorden and
 * promedioVentaDiario doubles, clasificacion and estatus strings, an Ubicacion, fechaModificacion
 * and a vieneDeActualizacionInternet flag. Producto carries a property of this type alongside
 * matching fields of its own.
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
    public class ProductoSucursal
    {
        public string clasificacion { get; set; }
        public string estatus { get; set; }
        public double existencia { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idProducto { get; set; }
        public long idSucursal { get; set; }
        public double promedioVentaDiario { get; set; }
        public double reorden { get; set; }
        public Ubicacion ubicacion { get; set; }
        public bool vieneDeActualizacionInternet { get; set; }
    }
}
