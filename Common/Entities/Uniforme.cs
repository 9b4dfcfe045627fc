/*
 * Uniform item record linked to a product through idProducto and codigoProducto. It has its own
 * code, quantity, unit cost, status, audit fields and branch movement.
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
    public class Uniforme
    {
        public int cantidad { get; set; }
        public string codigo { get; set; }
        public string CODIGO_MODELO { get; } = "93";
        public string codigoProducto { get; set; }
        /// <summary>
        /// costo and cantidad are both stored as given; nothing here multiplies one by the other
        /// into a total.
        /// </summary>
        public double costo { get; set; }
        public string descripcion { get; set; }
        public EstatusEntidad estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idProducto { get; set; }
        public long idUniforme { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
