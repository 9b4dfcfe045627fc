/*
 * Per-branch settings for an external accounting SDK: company id, SDK user, key and system name,
 * and folders for executables, company data, reports and vouchers. It also holds a concept code
 * and series, the machine name, an emitter password, a URL, a type, and an enabled flag. sistema
 * and sistemaOrigen are separate fields, one text and one int.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Common.Objetos;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Contpaqi
{
    public class ConfiguracionContpaqi
    {
        public string codigoConcepto { get; set; }
        public bool estatus { get; set; }
        public int idConfiguracionContpaq { get; set; }
        public int idEmpresaContpaq { get; set; }
        public long idSucursal { get; set; }
        public string maquina { get; set; }
        public string passwordEmisor { get; set; }
        public string SdkClave { get; set; }
        public string SdkRutaComprobantes { get; set; }
        public string SdkRutaEjecutables { get; set; }
        public string SdkRutaEmpresa { get; set; }
        public string SdkRutaReporte { get; set; }
        public string SdkSistema { get; set; }
        public string SdkUsuario { get; set; }
        public string serie { get; set; }
        public string sistema { get; set; }
        public int sistemaOrigen { get; set; }
        public string tipo { get; set; }
        public string url { get; set; }
    }
}
