/*
 * Truck entity: id, name, internal code, plates, serial number, model as an int, description,
 * capacity, adaptation, trip cost, driver as an Empleado, branch and branch movement. Fuel, status
 * and type are id-only catalog objects. It also carries its spare-parts list and creation and
 * modification audit. The list and all nested objects start null.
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
    public class Camion
    {
        public string adaptacion { get; set; }
        public string capacidad { get; set; }
        public Empleado chofer { get; set; }
        /// <summary>
        /// Get-only constant "19" on every instance; no initializer or assignment can change it.
        /// </summary>
        public string CODIGO_MODELO { get; } = "19";
        public string codigoInterno { get; set; }
        public CatalogoCombustibleCamion combustible { get; set; }
        public double costoViaje { get; set; }
        public string descripcion { get; set; }
        public CatalogoEstatusCamion estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idCamion { get; set; }
        public int modelo { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public string nombre { get; set; }
        public string numeroSerie { get; set; }
        public string placas { get; set; }
        public List<CamionRefaccion> refacciones { get; set; }
        public Sucursal sucursal { get; set; }
        public CatalogoTipoCamion tipo { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
