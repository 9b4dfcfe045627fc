/*
 * Data record for a stock requisition between areas and branches. It holds the requested products,
 * the driver, the status with its comments, and creation and modification audit fields. origen,
 * idOrigen, consecutivoOrigen and fechaOrigen describe the document it came from.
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
    public class Requisicion
    {
        public Area areaDestino { get; set; }
        public Area areaOrigen { get; set; }
        public Empleado chofer { get; set; }
        public string comentarios { get; set; }
        public string comentariosEstatus { get; set; }
        public int consecutivo { get; set; }
        public int consecutivoOrigen { get; set; }
        public EstatusRequisicion estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public DateTime fechaOrigen { get; set; }
        public DateTime fechaRequerida { get; set; }
        public long idOrigen { get; set; }
        public int idRequisicion { get; set; }
        /// <summary>
        /// mensajeValidacion is a free text field carried with the record; it is not derived from
        /// any other field here.
        /// </summary>
        public string mensajeValidacion { get; set; }
        public int numeroImpresion { get; set; }
        public OrigenRequisicion origen { get; set; }
        public List<ProductoRequisicion> productosRequisicion { get; set; }
        public string solicita { get; set; }
        public Sucursal sucursal { get; set; }
        public Sucursal sucursalDestino { get; set; }
        public Sucursal sucursalOrigen { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
