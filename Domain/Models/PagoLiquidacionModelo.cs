/*
 * Lists the invoices a ReporteDTO filters, reads one settlement payment and its products, and
 * saves changes to it. Each call uses a new RepositorioPagoLiquidacion over the connection in
 * tipoConexion.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;
using System.Data;

namespace Domain.Models
{
    public class PagoLiquidacionModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<PagoLiquidacion> listadoFacturas(ReporteDTO reporteDTO)
        {
            return new RepositorioPagoLiquidacion().listadoFacturas(reporteDTO, tipoConexion);
        }

        public PagoLiquidacion buscarPagoLiquidacionPorId(long idPagoLiquidacion)
        {
            return new RepositorioPagoLiquidacion().buscarPagoLiquidacionPorId(idPagoLiquidacion, tipoConexion);
        }

        public DataTable buscarProductosPagoLiquidacion(long idPagoLiquidacion)
        {
            // Returns the products as a DataTable for direct grid binding rather than as entities.
            return new RepositorioPagoLiquidacion().buscarProductosPagoLiquidacion(idPagoLiquidacion, tipoConexion);
        }

        public bool actualizarPagoLiquidacion(PagoLiquidacion pagoLiquidacion)
        {
            // The bool is the repository's own result for the update, passed on unchanged.
            return new RepositorioPagoLiquidacion().actualizarPagoLiquidacion(pagoLiquidacion, tipoConexion);
        }
    }
}
