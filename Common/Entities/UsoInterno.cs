/*
 * Internal-use record: who requested, delivered and authorized it, comments, the products taken,
 * and the creation time.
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
    public class UsoInterno
    {
        public string autoriza { get; set; }
        public string comentarios { get; set; }
        public decimal consecutivo { get; set; }
        public string entrega { get; set; }
        /// <summary>
        /// estatus is a raw int here, rather than one of the status enums used by other entities.
        /// </summary>
        public int estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public long idUsoInterno { get; set; }
        public List<ProductoUsoInterno> productosUsoInterno { get; set; }
        public string solicita { get; set; }
    }
}
