/*
 * Bundles trip data as plain properties: client, address text, between-streets and references, the
 * Domicilio, Envio and Sucursal objects, the destination branch name, remission type,
 * shipping-mode legend and the vieneDeEnvio flag, with no logic.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Objetos
{
    public class DatosViajeDTO
    {
        public string cliente { get; set; }
        public string direccion { get; set; }
        public Domicilio domicilio { get; set; }
        public string entrecalles { get; set; }
        public Envio envio { get; set; }
        public string leyendaModoEnvio { get; set; }
        public string referencias { get; set; }
        public Sucursal sucursal { get; set; }
        public string sucursalDestino { get; set; }
        public string tipoRemision { get; set; }
        public bool vieneDeEnvio { get; set; }
    }
}
