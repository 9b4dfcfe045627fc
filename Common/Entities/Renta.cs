/*
 * Data record for a rental sale: who attended and who received it, the client and delivery
 * address, the rented products, status and payment state, and the branches where it was created
 * and paid. It has no logic, so every field holds whatever the loader or builder set.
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
    public class Renta
    {
        public string atiende { get; set; }
        public Cliente cliente { get; set; }
        public string comentarios { get; set; }
        public int consecutivo { get; set; }
        public Domicilio domicilio { get; set; }
        public bool envioExpress { get; set; }
        public EstatusVentas estatus { get; set; }
        public bool esTransferencia { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaInicio { get; set; }
        public DateTime fechaPago { get; set; }
        public long idRenta { get; set; }
        public bool impreso { get; set; }
        public int numeroImpresion { get; set; }
        public bool pagado { get; set; }
        public List<ProductoRenta> productosRenta { get; set; }
        public string recibe { get; set; }
        public Sucursal sucursal { get; set; }
        /// <summary>
        /// sucursalPago is a separate reference from sucursal, so it can name a different branch
        /// from the one that made the rental.
        /// </summary>
        public Sucursal sucursalPago { get; set; }
        public CatalogoTipoRemision tipo { get; set; }
        public double total { get; set; }
        public string usuarioPago { get; set; }
    }
}
