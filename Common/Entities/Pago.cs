/*
 * Plain data holder with no behavior. It stores monto, cambio and comision as doubles, an Elemento
 * reference, flat copies of the id, consecutive, date and sucursal id of that element, a
 * FormaPago, an EstatusPago, and user and machine strings.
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
    public class Pago
    {
        public double cambio { get; set; }
        public double comision { get; set; }
        public int consecutivoElemento { get; set; }
        public string consecutivoString { get; set; }
        public bool contieneFrente { get; set; }
        /// <summary>
        /// elemento and the flat idElemento, consecutivoElemento, fechaElemento and
        /// idSucursalElemento fields are assigned separately; nothing here keeps them in step.
        /// </summary>
        public Elemento elemento { get; set; }
        public EstatusPago estatus { get; set; }
        public DateTime fecha { get; set; }
        public DateTime fechaElemento { get; set; }
        public FormaPago formaPago { get; set; }
        public long idElemento { get; set; }
        public int idPago { get; set; }
        public long idSucursalElemento { get; set; }
        public string maquina { get; set; }
        public double monto { get; set; }
        public string referencia { get; set; }
        public string usuario { get; set; }
        public string usuarioReportar { get; set; }
    }
}
