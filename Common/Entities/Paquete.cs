/*
 * Data holder with a CODIGO_MODELO fixed at "84". That property is get-only and set by its
 * initializer, so it is the same on every instance. The class also holds codigo and descripcion, a
 * MovimientoSucursal, and a productosPaquete list that stays null until assigned.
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
    public class Paquete
    {
        public string CODIGO_MODELO { get; } = "84";
        public string codigo { get; set; }
        public string descripcion { get; set; }
        public long idPaquete { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public List<ProductoPaquete> productosPaquete { get; set; }
    }
}
