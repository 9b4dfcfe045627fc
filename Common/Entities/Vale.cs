/*
 * Voucher record: concept, amount and products, status with its comment and the branch that set
 * it, the source document (origen, idOrigen, consecutivoOrigen, fechaOrigen), and audit fields
 * that include the machine used.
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
    public class Vale
    {
        public string autoriza { get; set; }
        public string CODIGO_MODELO { get; } = "38";
        public string comentarioEstatus { get; set; }
        public string concepto { get; set; }
        public int consecutivo { get; set; }
        public int consecutivoOrigen { get; set; }
        public EstatusMovimientoFinanciero estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public DateTime fechaOrigen { get; set; }
        /// <summary>
        /// identificador is a string here, while idVale is the long key.
        /// </summary>
        public string identificador { get; set; }
        public long idOrigen { get; set; }
        public long idVale { get; set; }
        public string maquinaCreacion { get; set; }
        public string maquinaModificacion { get; set; }
        public double montoVale { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
        public OrigenMovimientoFinanciero origen { get; set; }
        public List<ProductoVale> productosVale { get; set; }
        public Sucursal sucursal { get; set; }
        /// <summary>
        /// sucursalEstatus is a separate reference from sucursal, so the branch that changed the
        /// status may differ from the owning branch.
        /// </summary>
        public Sucursal sucursalEstatus { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
