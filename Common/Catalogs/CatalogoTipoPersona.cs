/*
 * Person-type entry keyed by a string code rather than a number, with a description for display.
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
    public class CatalogoTipoPersona
    {
        public string tipoPersona { get; set; }
        public string descripcion { get; set; }
    }
}
