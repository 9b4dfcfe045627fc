/*
 * Carries report filters and a result: a date range with a creation-date flag, ids for client,
 * credit, product, supplier, location, movement catalog and calendar classification, a Sucursal, a
 * Documento kind, ordering, grouping, kardex and exclusion flags, numeric operacion and tipo
 * codes, and the DataTable reporte that holds a table of rows.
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
    public class ReporteDTO
    {
        public bool agrupar { get; set; }
        public string atiende { get; set; }
        public int consecutivo { get; set; }
        public Documento elemento { get; set; }
        public bool esKardex { get; set; }
        public EstatusPagoLiquidacion estatusPagoLiquidacion { get; set; }
        public bool excluirIntentos { get; set; }
        public bool excluirTimbradas { get; set; }
        public DateTime fechaFin { get; set; }
        public DateTime fechaInicio { get; set; }
        public bool filtroFechaCreacion { get; set; }
        public int idCalendarioClasificacion { get; set; }
        public int idCatalogoMovimiento { get; set; }
        public long idCliente { get; set; }
        public long idCredito { get; set; }
        public long idProducto { get; set; }
        public long idProveedor { get; set; }
        public long idUbicacion { get; set; }
        public int operacion { get; set; }
        public Orden orden { get; set; }
        public DataTable reporte { get; set; }
        public Sucursal sucursal { get; set; }
        public int tipo { get; set; }
    }
}
