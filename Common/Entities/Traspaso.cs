/*
 * Transfer record between branches with its products, workflow status and flow, print state and
 * total, plus a Clone helper that copies it.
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
    public class Traspaso
    {
        public string atendio { get; set; }
        public int consecutivo { get; set; }
        public FlujoPedido estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaEntrega { get; set; }
        public FlujoTraspaso flujo { get; set; }
        public long idTraspaso { get; set; }
        public bool impreso { get; set; }
        public int numeroImpresion { get; set; }
        public int numeroOrden { get; set; }
        public List<ProductoTraspaso> productosTraspaso { get; set; }
        public Sucursal sucursalOrigen { get; set; }
        public double total { get; set; }

        /// <summary>
        /// Makes a shallow copy: value fields are copied, but productosTraspaso and sucursalOrigen
        /// still point at the same objects. Editing the clone's list therefore changes the
        /// original's list as well.
        /// </summary>
        public Traspaso Clone()
        {
            return (Traspaso)MemberwiseClone();
        }
    }
}
