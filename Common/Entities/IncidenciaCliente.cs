/*
 * Data holder for a client incident: client, type, status with comment, amount, the related
 * remision number and branches.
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
    public class IncidenciaCliente
    {
        public Cliente cliente { get; set; }
        /// <summary>
        /// Get-only constant per class.
        /// </summary>
        public string CODIGO_MODELO { get; } = "40";
        public string comentarioEstatus { get; set; }
        public int consecutivoRemision { get; set; }
        public string descripcion { get; set; }
        public EstatusIncidenciaCliente estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idIncidenciaCliente { get; set; }
        public double monto { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public Sucursal sucursal { get; set; }
        /// <summary>
        /// This is a second Sucursal reference kept separately from sucursal, so the two can point
        /// to different branches.
        /// </summary>
        public Sucursal sucursalEstatus { get; set; }
        public TipoIncidenciaCliente tipo { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
