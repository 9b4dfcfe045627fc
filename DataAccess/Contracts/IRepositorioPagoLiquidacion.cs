/*
 * Declares a PagoLiquidacion listing from a ReporteDTO, a lookup by id, its productos as a
 * DataTable and an update. Each member requires an explicit TipoConexion, and the update returns
 * bool.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Contracts
{
    public interface IRepositorioPagoLiquidacion
    {
        List<PagoLiquidacion> listadoFacturas(ReporteDTO reporteDTO, TipoConexion tipoConexion);
        PagoLiquidacion buscarPagoLiquidacionPorId(long idPagoLiquidacion, TipoConexion tipoConexion);
        DataTable buscarProductosPagoLiquidacion(long idPagoLiquidacion, TipoConexion tipoConexion);
        bool actualizarPagoLiquidacion(PagoLiquidacion pagoLiquidacion, TipoConexion tipoConexion);
    }
}
