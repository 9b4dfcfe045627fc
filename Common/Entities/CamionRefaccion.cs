/*
 * Link between a truck and a spare part: its own int id, the truck and part ids, the quantity, the
 * part's code and name, and a filter string.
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
    public class CamionRefaccion
    {
        public int cantidad { get; set; }
        public string codigo { get; set; }
        public string filtro { get; set; }
        public long idCamion { get; set; }
        public int idCamionRefaccion { get; set; }
        public long idRefaccion { get; set; }
        public string refaccion { get; set; }
    }
}
