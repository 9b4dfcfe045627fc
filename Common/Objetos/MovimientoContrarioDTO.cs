/*
 * Carries one stock adjustment movement: product, branch and quantities, the adjustment and
 * movement catalog ids, its origin as an OrigenAjuste with idOrigen, its TipoAjuste, and
 * consecutivo, identificador and productoReferenciado values; it holds no logic.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Objetos
{
    public class MovimientoContrarioDTO
    {
        public double cantidad { get; set; }
        public double cantidadVenta { get; set; }
        public int consecutivo { get; set; }
        public string descripcion { get; set; }
        public int idAjusteAlmacen { get; set; }
        public int idCatalogoMovimiento { get; set; }
        public int identificador { get; set; }
        public long idOrigen { get; set; }
        public long idProducto { get; set; }
        public long idSucursal { get; set; }
        public OrigenAjuste origen { get; set; }
        public long productoReferenciado { get; set; }
        public TipoAjuste tipo { get; set; }
    }
}
