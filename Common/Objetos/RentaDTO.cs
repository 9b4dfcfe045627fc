/*
 * Identifies a rental by its id and its consecutivo number; it has no behavior.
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
    public class RentaDTO
    {
        public int consecutivo { get; set; }
        public long idRenta { get; set; }
    }
}
