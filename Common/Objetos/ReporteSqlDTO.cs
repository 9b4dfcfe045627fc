/*
 * Pairs a concepto text and a date range with a DataTable, so a report's inputs and its table
 * travel in one object.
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
    public class ReporteSqlDTO
    {
        public string concepto { get; set; }
        public DateTime fechaFin { get; set; }
        public DateTime fechaInicio { get; set; }
        public DataTable reporte { get; set; }
    }
}
