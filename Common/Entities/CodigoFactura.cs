/*
 * Invoicing code tied to one element of a branch: the code text, the element's type and id, the
 * branch id and a CFDI status.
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
    public class CodigoFactura
    {
        public string codigoFacturacion { get; set; }
        public TipoElemento elemento { get; set; }
        public EstatusCfdi estatus { get; set; }
        public int idCodigoFactura { get; set; }
        public long idElemento { get; set; }
        public long idSucursal { get; set; }
    }
}
