/*
 * Holds one record as plain auto-properties with no behavior: creation and modification dates and
 * users, estatus and tipo values, mensaje and comentarioEstatus text, an
 * inicioVigencia/finVigencia DateTime pair, and references to a Remision and to the sucursalOrigen
 * and sucursalDestino Sucursal objects.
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
    public class Notificacion
    {
        public string comentarioEstatus { get; set; }
        public int consecutivo { get; set; }
        public EstatusNotificacion estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idNotificacion { get; set; }
        public DateTime finVigencia { get; set; }
        public DateTime inicioVigencia { get; set; }
        public string mensaje { get; set; }
        /// <summary>
        /// Null until assigned, as are both Sucursal properties; the class never creates them.
        /// </summary>
        public Remision remision { get; set; }
        public Sucursal sucursalDestino { get; set; }
        public Sucursal sucursalOrigen { get; set; }
        public TipoNotificacion tipo { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
