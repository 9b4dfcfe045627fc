/*
 * Mutable data holder with no logic. It carries DateTime fields from fechaCancelacion to
 * fechaSurtido, each paired with a user string, identifiers and free text, a list of ProductoOrden
 * lines, tipoOrden, metodoSurtido and estatus values, and references to a Proveedor and a
 * Sucursal.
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
    public class Orden
    {
        public string comentarios { get; set; }
        public int consecutivo { get; set; }
        /// <summary>
        /// Any DateTime here that is never set reads as DateTime.MinValue, so an Orden that was
        /// never cancelled still has a value in fechaCancelacion.
        /// </summary>
        public DateTime fechaCancelacion { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaEntrega { get; set; }
        public DateTime fechaModificacion { get; set; }
        public DateTime fechaSurtido { get; set; }
        public long idOrden { get; set; }
        public string maquina { get; set; }
        public string motivoCancelacion { get; set; }
        public string referenciaOrden { get; set; }
        public string solicitante { get; set; }
        public string usuarioCancelacion { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
        public string usuarioSurtido { get; set; }
        /// <summary>
        /// Not initialized, so it is null until a caller assigns a list; code that iterates it must
        /// check for null first.
        /// </summary>
        public List<ProductoOrden> productosOrden { get; set; }
        public TipoOrden tipoOrden { get; set; }
        public MetodoSurtido metodoSurtido { get; set; }
        public EstatusOrden estatus { get; set; }
        public Proveedor proveedor { get; set; }
        public Sucursal sucursal { get; set; }
    }
}
