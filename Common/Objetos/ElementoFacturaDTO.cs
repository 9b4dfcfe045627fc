/*
 * Row shape of ConsultaFacturas.validarElementoExistenteTimbrado: consolidado is true when the
 * document found belongs to a consolidated invoice, whose id then fills idElementoConsolidado,
 * which is otherwise 0.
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
    public class ElementoFacturaDTO
    {
        public bool consolidado { get; set; }
        public int folio { get; set; }
        public long idElemento { get; set; }
        public long idElementoConsolidado { get; set; }
        public string serie { get; set; }
        public bool timbrado { get; set; }
    }
}
