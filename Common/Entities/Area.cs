/*
 * Area entity with id and description, the same pair that CatalogoArea carries, without the
 * selection flag.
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
    public class Area
    {
        public string descripcion { get; set; }
        public long idArea { get; set; }
    }
}
