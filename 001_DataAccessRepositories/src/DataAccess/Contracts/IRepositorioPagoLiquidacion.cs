using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioPagoLiquidacion
    {
        List<PagoLiquidacion> listadoFacturas(ReporteDTO reporteDTO, TipoConexion tipoConexion);
    }
}
