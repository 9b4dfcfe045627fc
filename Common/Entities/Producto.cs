/*
 * Wide mutable data holder with no behavior. It carries identifying codes and descriptions,
 * catalog ids as longs, numeric figures such as existencia, minimo, maximo, reorden,
 * promedioVentaDiario, diasSeguridad and diasEntregaProveedor, precioCompra and precioVenta as
 * decimal, and tax fields as strings plus a double tasaCuota. It also holds audit fields, nested
 * ProductoSucursal, Ubicacion, CfdiUnidad and MovimientoSucursal objects, and a get-only
 * CODIGO_MODELO fixed at "20".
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
    public class Producto
    {
        public string CODIGO_MODELO { get; } = "20";
        public bool aplicaIva { get; set; }
        public double cantidadVenta { get; set; }
        public int cicloRevision { get; set; }
        public string clasificacion { get; set; }
        public string codigoBarra { get; set; }
        public string codigoCompuesto { get; set; }
        public string codigoFiscal { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public string descripcion2 { get; set; }
        public int diasEntregaProveedor { get; set; }
        public int diasSeguridad { get; set; }
        public bool disponibleEnSucursal { get; set; }
        public bool esEstacionario { get; set; }
        public bool esPropio { get; set; }
        public string estatus { get; set; }
        /// <summary>
        /// existencia, clasificacion, estatus, reorden, promedioVentaDiario, ubicacion and
        /// vieneDeActualizacionInternet also appear on ProductoSucursal. The two copies are
        /// separate properties, and nothing here keeps them in sync.
        /// </summary>
        public double existencia { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idDisponibilidadProducto { get; set; }
        public long idLinea { get; set; }
        public long idMarca { get; set; }
        public long idProducto { get; set; }
        public long idProveedor { get; set; }
        public long idSublinea { get; set; }
        public long idUnidadCompra { get; set; }
        public long idUnidadMedida { get; set; }
        public string impuesto { get; set; }
        public double maximo { get; set; }
        public double minimo { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public string objImpuesto { get; set; }
        public double porcentajePrecio { get; set; }
        /// <summary>
        /// These are the only decimal fields in the class; other figures such as porcentajePrecio
        /// are double, so arithmetic that mixes them needs an explicit conversion.
        /// </summary>
        public decimal precioCompra { get; set; }
        public decimal precioVenta { get; set; }
        /// <summary>
        /// Self-referencing: a Producto can hold another Producto, which can hold another in turn,
        /// so the chain ends only where a productoReferencia is null.
        /// </summary>
        public Producto productoReferencia { get; set; }
        public ProductoSucursal productoSucursal { get; set; }
        public double promedioVentaDiario { get; set; }
        public double reorden { get; set; }
        public bool restriccionCompra { get; set; }
        public double tasaCuota { get; set; }
        public string tipoFactor { get; set; }
        public Ubicacion ubicacion { get; set; }
        public CfdiUnidad unidad { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
        public bool vieneDeActualizacionInternet { get; set; }
    }
}
