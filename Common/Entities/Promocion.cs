/*
 * Data holder with no behavior. It holds productoBase and productoPromocion as full Producto
 * objects, and cantidadBase, cantidadProductoBase, cantidadProductoPromocion and
 * procentajePromocion as doubles. It also has an inicioVigencia/finVigencia DateTime pair, estatus
 * and tipoPromocion values, a sucursalAlta, audit fields, and a get-only CODIGO_MODELO fixed at
 * "39".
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
    public class Promocion
    {
        public double cantidadBase { get; set; }
        public double cantidadProductoBase { get; set; }
        public double cantidadProductoPromocion { get; set; }
        public string codigo { get; set; }
        public string CODIGO_MODELO { get; } = "39";
        public int consecutivo { get; set; }
        public string descripcion { get; set; }
        public string descripcionLarga { get; set; }
        public EstatusPromocion estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public DateTime finVigencia { get; set; }
        public long idPromocion { get; set; }
        public DateTime inicioVigencia { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public double procentajePromocion { get; set; }
        public Producto productoBase { get; set; }
        public Producto productoPromocion { get; set; }
        public Sucursal sucursalAlta { get; set; }
        public TipoPromocion tipoPromocion { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
        /// <summary>
        /// Stored separately from inicioVigencia and finVigencia, and nothing here formats it from
        /// them, so the text and the dates can disagree.
        /// </summary>
        public string vigenciaString { get; set; }
    }
}
