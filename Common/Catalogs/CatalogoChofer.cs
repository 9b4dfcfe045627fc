/*
 * Catalog row pairing a driver's display name with the employee id behind it.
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
    public class CatalogoChofer
    {
        public string chofer { get; set; }
        public long idEmpleado { get; set; }
    }
}
