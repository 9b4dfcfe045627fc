/*
 * Classification text of one branch's calendar for one report option (OpcionesReporte), with its
 * own int id next to the branch's long id.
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
    public class CalendarioClasificacion
    {
        public int idCalendarioClasificacion { get; set; }
        public long idSucursal { get; set; }
        public OpcionesReporte opcion { get; set; }
        public string textoClasificacion { get; set; }
    }
}
