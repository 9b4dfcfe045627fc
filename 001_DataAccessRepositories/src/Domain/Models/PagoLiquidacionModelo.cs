using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class PagoLiquidacionModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<PagoLiquidacion> listadoFacturas(ReporteDTO reporteDTO)
        {
            return new RepositorioPagoLiquidacion().listadoFacturas(reporteDTO, tipoConexion);
        }
    }
}
