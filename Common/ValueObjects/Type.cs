/*
 * An empty class; code inside this namespace that writes plain Type gets this class, not
 * System.Type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.ValueObjects
{
    public class Type
    {

    }
}
