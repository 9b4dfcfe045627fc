using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class ReporteModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public ReporteDTO buscarSaldoClienteCredito(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }

        public ReporteDTO reporteCatalogoContpaq()
        {
            throw new NotImplementedException();
        }

        public ReporteDTO reporteDiasExtra(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }

        public ReporteDTO reporteFormasPago(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }

        public ReporteDTO reporteGraficas(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }

        public ReporteDTO reporteMaximosMinimos(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }

        public ReporteDTO reporteMovimientos(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<NotificacionDTO> reporteNotificaciones(bool folioRojoRemision, bool folioRojoTraspaso)
        {
            return new RepositorioReporte().reporteNotificaciones(folioRojoRemision, folioRojoTraspaso, tipoConexion);
        }

        public ReporteDTO reportePedidosChofer(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }

        public ReporteDTO reportePedidosTableroPagos(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }

        public ReporteDTO reporteProductoAyB(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }

        public ReporteDTO reporteProductos(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }

        public ReporteDTO reporteProductosActualizarPrecios(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }

        public ReporteDTO reporteReferenciados(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }

        public ReporteDTO reporteSaldoFavor(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }

        public ReporteDTO reporteSeguimientoEnvio(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }

        public ReporteDTO reporteTraspasos(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }

        public ReporteDTO reporteValorInventario(ReporteDTO reporteDTO)
        {
            throw new NotImplementedException();
        }
    }
}
