/*
 * Issuer settings tied to a branch by idSucursal. It holds the fiscal identity (rfc, nombre,
 * regimen), expedition place and postal code, default currency, series and version, and file paths
 * for the certificate, key and stored invoices. It also holds the service address with its API
 * key, clavePrivada, and audit fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Common.Objetos;
using Common.Facturacion40;

namespace Common.FacturacionCommon
{
    public class CfdiEmisor
    {
        public string apiKey { get; set; }
        public string clavePrivada { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        /// <summary>
        /// This is an int, the same type as ComprobanteEmisor40.idEmisor.
        /// </summary>
        public int idEmisor { get; set; }
        public long idSucursal { get; set; }
        public string lugarExpedicion { get; set; }
        public string lugarExpedicionCp { get; set; }
        public string monedaDefault { get; set; }
        public string nombre { get; set; }
        public string regimen { get; set; }
        public string rfc { get; set; }
        public string rutaComprobantes { get; set; }
        public string rutaCsdCer { get; set; }
        public string rutaCsdKey { get; set; }
        public string serie { get; set; }
        public string urlServicio { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
        public string version { get; set; }
    }
}
