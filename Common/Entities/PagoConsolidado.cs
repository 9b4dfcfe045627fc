/*
 * Plain data holder with no behavior, shaped like Pago. In place of contieneFrente it has an
 * esFrente flag, and it adds a TipoElemento and a totalConsolidado amount next to monto; every
 * amount is a double.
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
    public class PagoConsolidado
    {
        public int consecutivoElemento { get; set; }
        public Elemento elemento { get; set; }
        public bool esFrente { get; set; }
        public EstatusPago estatus { get; set; }
        public DateTime fecha { get; set; }
        public DateTime fechaElemento { get; set; }
        public long idElemento { get; set; }
        public long idSucursalElemento { get; set; }
        public double monto { get; set; }
        public string referencia { get; set; }
        public TipoElemento tipoElemento { get; set; }
        /// <summary>
        /// Stored independently of monto; no code in this class derives one from the other.
        /// </summary>
        public double totalConsolidado { get; set; }
        public string usuario { get; set; }
        public string usuarioReportar { get; set; }
    }
}
