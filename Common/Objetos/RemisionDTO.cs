/*
 * Search criteria for remissions: buscarRemision checks idRemision, then consecutivo, then falls
 * back to numeroCotizacion, and listaPresupuestosRemisiones filters on estatus unless it is
 * NoIdentificado.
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
    public class RemisionDTO
    {
        public int consecutivo { get; set; }
        public EstatusVentas estatus { get; set; }
        public DateTime fechaFin { get; set; }
        public DateTime fechaInicio { get; set; }
        public long idRemision { get; set; }
        public int numeroCotizacion { get; set; }
        public int numeroViaje { get; set; }
        public CatalogoTipoRemision tipoRemision { get; set; }
    }
}
