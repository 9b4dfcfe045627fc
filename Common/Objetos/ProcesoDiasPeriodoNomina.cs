/*
 * Holds a reference date with two integer counts, adelante and atras; nothing here checks their
 * sign or range.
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
    public class ProcesoDiasPeriodoNomina
    {
        public int adelante { get; set; }
        public int atras { get; set; }
        public DateTime fecha { get; set; }
    }
}
