/*
 * Recurring service defined for one truck: description, periodicity as an int, truck id, its own
 * id and audit fields.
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
    public class CamionServicio
    {
        /// <summary>
        /// Unlike the get-only codes on Camion and Cliente, this "47" has a setter and can change
        /// per instance.
        /// </summary>
        public string CODIGO_MODELO { get; set; } = "47";
        public string descripcion { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public long idCamion { get; set; }
        public long idServicioCamion { get; set; }
        public int periodicidad { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
