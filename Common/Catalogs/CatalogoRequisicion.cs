/*
 * Requisition row: id, consecutive number, EstatusRequisicion status, origin both by id and by
 * name, destination by name only, and free comments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Entities;
using Common.ValueObjects;
using Common.Objetos;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Catalogs
{
    public class CatalogoRequisicion
    {
        public string comentarios { get; set; }
        public int consecutivo { get; set; }
        public string destino { get; set; }
        public EstatusRequisicion estatus { get; set; }
        public long idOrigen { get; set; }
        public long idRequisicion { get; set; }
        public string origen { get; set; }
    }
}
