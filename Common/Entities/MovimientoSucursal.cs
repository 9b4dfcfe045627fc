/*
 * Holds one branch movement: the model code and entity it refers to, the origin branch, mode,
 * type, status and audit fields.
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
    public class MovimientoSucursal
    {
        /// <summary>
        /// Settable default, unlike the get-only codes in most sibling classes.
        /// </summary>
        public string CODIGO_MODELO { get; set; } = "43";
        public int codigoModelo { get; set; }
        public string descripcion { get; set; }
        public int estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        /// <summary>
        /// idEntidad is long, while identificador and codigoModelo are int.
        /// </summary>
        public long idEntidad { get; set; }
        public int identificador { get; set; }
        public long idMovimientoSucursal { get; set; }
        public long idSucursalOrigen { get; set; }
        public ModoMovimiento modoMovimiento { get; set; }
        public TipoMovimiento tipoMovimiento { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
