/*
 * Postal code catalog entry for invoicing: the code, description and id, with a fixed model code
 * and the branch movement it belongs to.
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
    public class CfdiCodigoPostal
    {
        public string CODIGO_MODELO { get; } = "83";
        public long idCodigoPostal { get; set; }
        public string codigoPostal { get; set; }
        public string descripcion { get; set; }
        public MovimientoSucursal movimientoSucursal { get; set; }
    }
}
