/*
 * Builds report tables for the screens. Nearly every method takes the caller's ReporteDTO, sets
 * its reporte table from a new RepositorioReporte (or RepositorioCredito) on the connection named
 * by tipoConexion, and returns that same object. The caller's DTO is therefore changed in place,
 * and its filters go out untouched. A few methods fill unset filters with defaults before the
 * query; reportePedidosChofer joins two queries into one table, and reporteDiasExtra builds its
 * table in memory from RepositorioDiaExtra rows. The catalog report starts a new DTO, and
 * reporteNotificaciones returns its rows directly.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;
using System.Data;

namespace Domain.Models
{
    public class ReporteModelo
    {
        /// <summary>
        /// LOCAL by default. Set it before a call to read another base, since every method passes
        /// it to its repository.
        /// </summary>
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        /// <summary>The credit's movements since fechaInicio, for the export.</summary>
        public ReporteDTO buscarSaldoClienteCredito(ReporteDTO reporteDTO)
        {
            // idCredito picks the credit and fechaInicio bounds its movements; no other DTO field
            // is used here.
            reporteDTO.reporte = new RepositorioCredito().reporteMovimientos(reporteDTO.idCredito, reporteDTO.fechaInicio, tipoConexion);
            // The same DTO instance comes back, now holding the table.
            return reporteDTO;
        }

        public ReporteDTO reporteAdquisiciones(ReporteDTO reporteDTO)
        {
            // The whole DTO goes to the builder, which reads whatever filters this report needs.
            reporteDTO.reporte = new RepositorioReporte().reporteAdquisiciones(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteAndamiosTablero(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteAndamiosTablero(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteAuditoria(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteAuditoria(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteCalendarioConteo(ReporteDTO reporteDTO, bool muestraExistencia, bool referenciados, string claveUbicacion)
        {
            // The three extra arguments go to the query alongside the DTO.
            reporteDTO.reporte = new RepositorioReporte().reporteCalendarioConteo(reporteDTO, muestraExistencia, referenciados, claveUbicacion, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteCatalogoContpaq()
        {
            // This report takes no filters, so it returns a new DTO holding only the table instead
            // of filling one from the caller.
            return new ReporteDTO { reporte = new RepositorioReporte().reporteCatalogoContpaq(tipoConexion) };
        }

        public ReporteDTO reporteCreditos(ReporteDTO reporteDTO)
        {
            // Only the connection reaches this query; the DTO's dates and other filters do not
            // affect it.
            reporteDTO.reporte = new RepositorioReporte().reporteCreditos(tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteDevoluciones(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteDevoluciones(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        /// <summary>The extra days the screen lists (by the day's date when filtroFechaCreacion), as a
        /// table with their status text.</summary>
        public ReporteDTO reporteDiasExtra(ReporteDTO reporteDTO)
        {
            // The schema is fixed here, so the result has the same columns even when no day is
            // listed.
            DataTable tabla = new DataTable();
            // monto is double, and fechaDiaExtra and fechaCreacion are DateTime. Every other
            // column is string, ids and estatus included: the numeric status is stored as text in
            // estatus, and its enum name in estatusStr. fechaNomina takes the already formatted
            // fechaNominaStr.
            foreach (string columna in new[] { "idDiaExtra", "idEmpleado", "empleadoStr", "fechaDiaExtra", "monto", "idSucursal", "comentarios", "estatus", "estatusStr", "fechaNomina", "usuarioCreacion", "fechaCreacion", "usuarioCorte" })
                tabla.Columns.Add(columna, columna == "monto" ? typeof(double) : columna == "fechaDiaExtra" || columna == "fechaCreacion" ? typeof(DateTime) : typeof(string));
            // The DTO's dates and filtroFechaCreacion are the only caller inputs; the status and
            // both flags are fixed for this report.
            List<DiaExtra> diasExtra = new RepositorioDiaExtra().listadoDiasExtra(reporteDTO.fechaInicio, reporteDTO.fechaFin, EstatusDiaExtra.RECHAZADO, false, reporteDTO.filtroFechaCreacion, false, tipoConexion);
            // A null list leaves an empty table that still has the columns above. Each row needs
            // empleado and sucursal set, since their ids are read.
            foreach (DiaExtra diaExtra in diasExtra ?? new List<DiaExtra>())
                tabla.Rows.Add(diaExtra.idDiaExtra, diaExtra.empleado.idEmpleado, diaExtra.empleadoStr, diaExtra.fechaDiaExtra, diaExtra.monto, diaExtra.sucursal.idSucursal, diaExtra.comentarios,
                    (int)diaExtra.estatus, diaExtra.estatus.ToString(), diaExtra.fechaNominaStr, diaExtra.usuarioCreacion, diaExtra.fechaCreacion, diaExtra.usuarioCorte);
            reporteDTO.reporte = tabla;
            // The DTO is returned with its filters as the caller set them.
            return reporteDTO;
        }

        public ReporteDTO reporteFolioRojo(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteFolioRojo(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteFormasPago(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteFormasPago(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteGraficas(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteGraficas(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteImpresionVentaDiaria(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteImpresionVentaDiaria(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteIncidenciasCliente(ReporteDTO reporteDTO, bool soloGeneradas)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteIncidenciasCliente(reporteDTO, soloGeneradas, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteIncidenciasGeneral(ReporteDTO reporteDTO, int estatus)
        {
            // estatus is a plain int, passed through unchanged.
            reporteDTO.reporte = new RepositorioReporte().reporteIncidenciasGeneral(reporteDTO, estatus, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteMaterialDaniado(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteMaterialDaniado(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteMaximosMinimos(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteMaximosMinimos(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteMontoVales(ReporteDTO reporteDTO)
        {
            // The builder reads the document kind; unset, it means both.
            reporteDTO.elemento = reporteDTO.elemento ?? new Documento { idDocumento = 3 };
            // Only a null elemento is replaced; a kind the caller set reaches the builder
            // unchanged.
            reporteDTO.reporte = new RepositorioReporte().reporteMontoVales(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteMovimientos(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteMovimientos(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteMovimientosNomina(ReporteDTO reporteDTO, string codigoConcepto, long idEmpleado, bool verPercepciones)
        {
            // The concept code, employee and percepciones flag go to the query alongside the DTO.
            reporteDTO.reporte = new RepositorioReporte().reporteMovimientosNomina(reporteDTO, codigoConcepto, idEmpleado, verPercepciones, tipoConexion);
            return reporteDTO;
        }

        public IEnumerable<NotificacionDTO> reporteNotificaciones(bool folioRojoRemision, bool folioRojoTraspaso)
        {
            // Returns the rows directly, with no DTO; the two flags go to the query unchanged.
            return new RepositorioReporte().reporteNotificaciones(folioRojoRemision, folioRojoTraspaso, tipoConexion);
        }

        public ReporteDTO reporteOrdenes(ReporteDTO reporteDTO)
        {
            // The builder reads the order filters; unset, they mean all orders.
            reporteDTO.orden = reporteDTO.orden ?? new Orden { tipoOrden = TipoOrden.TODAS, metodoSurtido = MetodoSurtido.TODOS, estatus = EstatusOrden.TODOS };
            // Only a null orden is replaced; a caller's order is kept whole, even if only some of
            // its filters are set.
            reporteDTO.reporte = new RepositorioReporte().reporteOrdenes(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        /// <summary>
        /// Deliveries by driver: the delivered orders and transfers of the branch, then the fronts it
        /// received (same columns, 'F-' folios).
        /// </summary>
        public ReporteDTO reportePedidosChofer(ReporteDTO reporteDTO)
        {
            RepositorioReporte repositorioReporte = new RepositorioReporte();
            // Order and transfer rows come first; the fronts query runs second on the same
            // repository.
            reporteDTO.reporte = repositorioReporte.reportePedidosChofer(reporteDTO, tipoConexion);
            // DataTable.Merge appends the fronts' rows to the first table and, under its default
            // schema action, adds any column the first table lacks.
            reporteDTO.reporte.Merge(repositorioReporte.reporteFrentesChofer(reporteDTO, tipoConexion));
            return reporteDTO;
        }

        /// <summary>Transfers that left the branch, by driver and truck.</summary>
        public ReporteDTO reporteTraspasoChofer(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteTraspasoChofer(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reportePedidosTablero(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reportePedidosTablero(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reportePedidosTableroPagos(ReporteDTO reporteDTO)
        {
            // Only the connection reaches this query; the DTO just carries the result back.
            reporteDTO.reporte = new RepositorioReporte().reportePedidosTableroPagos(tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reportePorProductoAmbas(ReporteDTO reporteDTO, int idLinea)
        {
            // idLinea goes to the query alongside the DTO. The four per-product reports here take
            // the same arguments and differ only in the query they call.
            reporteDTO.reporte = new RepositorioReporte().reportePorProductoAmbas(reporteDTO, idLinea, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reportePorProductoContabilizar(ReporteDTO reporteDTO, int idLinea)
        {
            reporteDTO.reporte = new RepositorioReporte().reportePorProductoContabilizar(reporteDTO, idLinea, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reportePorProductoRemisiones(ReporteDTO reporteDTO, int idLinea)
        {
            reporteDTO.reporte = new RepositorioReporte().reportePorProductoRemisiones(reporteDTO, idLinea, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reportePorProductoTickets(ReporteDTO reporteDTO, int idLinea)
        {
            reporteDTO.reporte = new RepositorioReporte().reportePorProductoTickets(reporteDTO, idLinea, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteProductoAyB(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteProductoAyB(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteProductos(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteProductos(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteProductosActualizarPrecios(ReporteDTO reporteDTO)
        {
            // As in reporteCreditos, the DTO's filters are not passed.
            reporteDTO.reporte = new RepositorioReporte().reporteProductosActualizarPrecios(tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reportePromociones(ReporteDTO reporteDTO, int estatus)
        {
            // estatus is the only filter sent; the DTO's dates are not passed.
            reporteDTO.reporte = new RepositorioReporte().reportePromociones(estatus, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteRecalculo(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteRecalculo(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteReferenciados(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteReferenciados(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteRemisionesCanceladas(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteRemisionesCanceladas(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteRemisionesPorCliente(ReporteDTO reporteDTO, long idCliente, int idSegmento)
        {
            // idCliente and idSegmento go alongside the DTO; the per-product variant below takes
            // the same three.
            reporteDTO.reporte = new RepositorioReporte().reporteRemisionesPorCliente(reporteDTO, idCliente, idSegmento, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteRemisionesPorClienteProducto(ReporteDTO reporteDTO, long idCliente, int idSegmento)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteRemisionesPorClienteProducto(reporteDTO, idCliente, idSegmento, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteReorden(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteReorden(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteRetiros(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteRetiros(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteCobros(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteCobros(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteSaldoFavor(ReporteDTO reporteDTO)
        {
            // Only the connection reaches this query.
            reporteDTO.reporte = new RepositorioReporte().reporteSaldoFavor(tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteSeguimientoEnvio(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteSeguimientoEnvio(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteTicketsCancelados(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteTicketsCancelados(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteTicketsRemisionesCancelaciones(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteTicketsRemisionesCancelaciones(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteTraspasos(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteTraspasos(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteTraspasosTablero(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteTraspasosTablero(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteUsoInterno(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteUsoInterno(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteVales(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteVales(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteValorInventario(ReporteDTO reporteDTO)
        {
            reporteDTO.reporte = new RepositorioReporte().reporteValorInventario(reporteDTO, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteVentaAtipica(ReporteDTO reporteDTO, Elemento elemento)
        {
            // The element kind comes here as a separate argument, not from reporteDTO.elemento.
            reporteDTO.reporte = new RepositorioReporte().reporteVentaAtipica(reporteDTO, elemento, tipoConexion);
            return reporteDTO;
        }

        public ReporteDTO reporteVentas(ReporteDTO reporteDTO)
        {
            // The builder reads the document kind and the seller; unset, they mean tickets and notes of anyone.
            reporteDTO.elemento = reporteDTO.elemento ?? new Documento { idDocumento = 3 };
            // A null seller becomes an empty string and a set one is kept, just as a set elemento
            // is kept.
            reporteDTO.atiende = reporteDTO.atiende ?? "";
            reporteDTO.reporte = new RepositorioReporte().reporteVentas(reporteDTO, tipoConexion);
            return reporteDTO;
        }
    }
}
