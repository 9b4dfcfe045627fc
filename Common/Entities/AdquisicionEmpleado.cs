/*
 * Employee acquisition record: employee and concept descriptions, branch, amount, number of
 * periods, consecutive, comments, creation audit and its list of acquired products. The list has
 * no initializer, so it is null until assigned; monto and consecutivo are decimal.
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
    public class AdquisicionEmpleado
    {
        public string comentarios { get; set; }
        public decimal consecutivo { get; set; }
        public string descripcionConcepto { get; set; }
        public string descripcionEmpleado { get; set; }
        public DateTime fechaCreacion { get; set; }
        public decimal monto { get; set; }
        public int periodos { get; set; }
        public List<ProductoAdquisicion> productosAdquisicion { get; set; }
        public Sucursal sucursal { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
