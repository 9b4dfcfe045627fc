/*
 * One element that a payment applies to: its type and id, the branch it belongs to, the
 * consecutive number, date and amount. esOrigen is kept as an int, not a bool.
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
    public class CatalogoElementosPago
    {
        public int consecutivo { get; set; }
        public bool contieneFrente { get; set; }
        public Elemento elemento { get; set; }
        public int esOrigen { get; set; }
        public DateTime fecha { get; set; }
        public long idElemento { get; set; }
        public long idSucursalElemento { get; set; }
        public double monto { get; set; }
        public TipoElemento tipoElemento { get; set; }
    }
}
