/*
 * Declares the report queries, each defaulting to the LOCAL connection. All but one return a
 * DataTable, so the columns of each result are fixed by the implementation, not by this contract.
 * Most take a ReporteDTO and nothing else. The rest add flags, ids or strings next to it, or
 * replace it with a status or with nothing at all. Callers choose the report by method, never by a
 * shared parameter.
 */
using Common.Objetos;
using Common.ValueObjects;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Contracts
{
    public interface IRepositorioReporte
    {
        /// <summary>
        /// The only member returning an IEnumerable of NotificacionDTO instead of a DataTable. It
        /// takes two bool flags and no ReporteDTO.
        /// </summary>
        IEnumerable<NotificacionDTO> reporteNotificaciones(bool folioRojoRemision, bool folioRojoTraspaso, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// This shape is the most common one here: a ReporteDTO in, a DataTable out, and the LOCAL
        /// connection unless another is given.
        /// </summary>
        DataTable reporteRecalculo(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteReorden(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteVentas(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// Besides the ReporteDTO, this takes two bool flags and a location key string, which are
        /// passed through as given.
        /// </summary>
        DataTable reporteCalendarioConteo(ReporteDTO reporteDTO, bool muestraExistencia, bool referenciados, string claveUbicacion, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteProductos(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteProductoAyB(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteMaximosMinimos(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteReferenciados(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteValorInventario(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteTicketsCancelados(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteRemisionesCanceladas(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteTicketsRemisionesCancelaciones(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteDevoluciones(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// This and the next member take the same client id and int segment id alongside the
        /// ReporteDTO.
        /// </summary>
        DataTable reporteRemisionesPorCliente(ReporteDTO reporteDTO, long idCliente, int idSegmento, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteRemisionesPorClienteProducto(ReporteDTO reporteDTO, long idCliente, int idSegmento, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// This member and the three after it share one shape: a ReporteDTO plus an int line id.
        /// </summary>
        DataTable reportePorProductoRemisiones(ReporteDTO reporteDTO, int idLinea, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reportePorProductoTickets(ReporteDTO reporteDTO, int idLinea, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reportePorProductoAmbas(ReporteDTO reporteDTO, int idLinea, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reportePorProductoContabilizar(ReporteDTO reporteDTO, int idLinea, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteMovimientos(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteOrdenes(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteFormasPago(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteSeguimientoEnvio(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reportePedidosChofer(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteFrentesChofer(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteTraspasoChofer(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// The only report that takes an Elemento alongside the ReporteDTO.
        /// </summary>
        DataTable reporteVentaAtipica(ReporteDTO reporteDTO, Elemento elemento, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteTraspasos(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteMaterialDaniado(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reportePedidosTablero(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteAndamiosTablero(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteTraspasosTablero(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteImpresionVentaDiaria(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteVales(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// Takes an int status in place of a ReporteDTO.
        /// </summary>
        DataTable reportePromociones(int estatus, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// This takes a bool next to the ReporteDTO, while reporteIncidenciasGeneral takes an int
        /// status instead.
        /// </summary>
        DataTable reporteIncidenciasCliente(ReporteDTO reporteDTO, bool soloGeneradas, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteIncidenciasGeneral(ReporteDTO reporteDTO, int estatus, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// Like reporteCreditos, reportePedidosTableroPagos, reporteCatalogoContpaq and
        /// reporteProductosActualizarPrecios, this takes only the connection.
        /// </summary>
        DataTable reporteSaldoFavor(TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteCreditos(TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteRetiros(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteCobros(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reportePedidosTableroPagos(TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteAdquisiciones(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteMontoVales(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteUsoInterno(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteAuditoria(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteFolioRojo(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteCatalogoContpaq(TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// The widest signature in the interface: a ReporteDTO, a concept code string, an employee
        /// id and a bool.
        /// </summary>
        DataTable reporteMovimientosNomina(ReporteDTO reporteDTO, string codigoConcepto, long idEmpleado, bool verPercepciones, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteProductosActualizarPrecios(TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable reporteGraficas(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
