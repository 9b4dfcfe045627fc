/*
 * Data holder with no behavior. It stores codigoPostal, regimenFiscal, usoCfdi, nombreRazonSocial,
 * formaPago, metodoPago, serie and folio as strings. It also holds an elemento of type
 * TipoElemento with its idElemento, consecutive and fechaElemento, an EstatusCfdi, an intentos
 * counter, mensaje and correo fields, sucursal and fiscal-data ids, and audit fields.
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
    public class ProgramacionFactura
    {
        public string codigoFacturacion { get; set; }
        public string codigoPostal { get; set; }
        public int consecutivo { get; set; }
        public string consecutivoString { get; set; }
        public string correo { get; set; }
        /// <summary>
        /// Named elemento but typed TipoElemento, unlike Pago, where elemento is an Elemento
        /// object.
        /// </summary>
        public TipoElemento elemento { get; set; }
        public bool enviarCorreo { get; set; }
        public EstatusCfdi estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaElemento { get; set; }
        public DateTime fechaModificacion { get; set; }
        public string filtro { get; set; }
        public string folio { get; set; }
        public string formaPago { get; set; }
        public long idDatosFiscales { get; set; }
        public long idDocumentoContpaq { get; set; }
        public long idElemento { get; set; }
        public int idProgramacionFactura { get; set; }
        public long idSucursal { get; set; }
        /// <summary>
        /// A plain int that starts at 0; this class neither increments nor caps it.
        /// </summary>
        public int intentos { get; set; }
        public string mensaje { get; set; }
        public string metodoPago { get; set; }
        /// <summary>
        /// moneda is an int while formaPago and metodoPago are strings, so each follows its own
        /// encoding.
        /// </summary>
        public int moneda { get; set; }
        public string nombreRazonSocial { get; set; }
        public string regimenFiscal { get; set; }
        public string serie { get; set; }
        public string usoCfdi { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
