/*
 * Cash withdrawal record: the amount available and the amount withdrawn, who created and who
 * authorized it, the print count and the creation time.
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
    public class Retiro
    {
        /// <summary>
        /// consecutivo is a decimal here, unlike the int counters in most other entities.
        /// </summary>
        public decimal consecutivo { get; set; }
        public DateTime fechaCreacion { get; set; }
        public int identificador { get; set; }
        public decimal montoDisponible { get; set; }
        public decimal montoRetirado { get; set; }
        public int numeroImpresion { get; set; }
        public string usuarioAutoriza { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
