/*
 * Link data that ties an idRefaccion to an idServicioCamion under an int idRefaccionServicio, with
 * a double cantidad and codigo and descripcion kept as plain strings.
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
    public class RefaccionServicio
    {
        public double cantidad { get; set; }
        public string codigo { get; set; }
        public string descripcion { get; set; }
        public long idRefaccion { get; set; }
        public int idRefaccionServicio { get; set; }
        public long idServicioCamion { get; set; }
    }
}
