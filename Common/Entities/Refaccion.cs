/*
 * Data holder with no behavior: codigo, descripcion, usos, zona and filtro strings, existencia and
 * precio as doubles, an EstatusEntidad, and audit fields.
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
    public class Refaccion
    {
        public string codigo { get; set; }
        /// <summary>
        /// Unlike the get-only CODIGO_MODELO on Producto or Proveedor, this one has a setter, so an
        /// instance can carry a value other than "46".
        /// </summary>
        public string CODIGO_MODELO { get; set; } = "46";
        public string descripcion { get; set; }
        public EstatusEntidad estatus { get; set; }
        public double existencia { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public string filtro { get; set; }
        public long idRefaccion { get; set; }
        public double precio { get; set; }
        public string usos { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
        public string zona { get; set; }
    }
}
