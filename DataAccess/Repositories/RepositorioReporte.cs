/*
 * Runs the branch, sales, inventory, driver, payroll and dashboard reports. For most reports it
 * takes the SQL text from a shared ConsultaReporte builder, binds values taken from ReporteDTO,
 * and returns the rows as a DataTable through leer. The builder argument decides the shape of the
 * SQL, while the MySqlParameter values fill in its @ names. reporteNotificaciones is the only
 * method that maps its rows into objects. Dates are sent as yyyy-MM-dd text, except
 * reporteRetiros, which sends yyMMdd integers, and reporteGraficas, which works out its own start
 * day.
 */
using Common.Objetos;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DataAccess.Repositories
{
    public class RepositorioReporte : RepositorioMaestro, IRepositorioReporte
    {
        /// <summary>
        /// One builder serves every report of this repository; each method asks it for a new query
        /// text.
        /// </summary>
        private readonly ConsultaReporte consultaReporte = new ConsultaReporte();

        /// <summary>The pending items (unprinted remissions, express not delivered, red folios missing).</summary>
        public IEnumerable<NotificacionDTO> reporteNotificaciones(bool folioRojoRemision, bool folioRojoTraspaso, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The list is emptied so values bound by an earlier report are not carried into this
            // query, whose flags are already written into its text.
            parameters = new List<MySqlParameter>();
            List<NotificacionDTO> lista = new List<NotificacionDTO>();
            foreach (DataRow dr in ExecuteReaderParameters(consultaReporte.reporteNotificaciones(folioRojoRemision, folioRojoTraspaso).ToString(), tipoConexion).Rows)
            {
                lista.Add(new NotificacionDTO
                {
                    estatus = Convert.ToInt32(dr["estatus"]),
                    consecutivo = Convert.ToInt32(dr["consecutivo"]),
                    fechaEntrega = dr["fechaEntrega"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["fechaEntrega"]),
                    fechaCreacion = dr["fechaCreacion"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["fechaCreacion"]),
                    atiende = dr["atiende"].ToString(),
                    usuarioCreacion = dr["usuarioCreacion"].ToString(),
                    idSucursalOrigen = Convert.ToInt64(dr["idSucursalOrigen"]),
                    mensaje = dr["mensaje"].ToString(),
                    esExpress = Convert.ToInt32(dr["esExpress"]) != 0,
                    esTransferencia = dr["esTransferencia"].ToString(),
                    elemento = Convert.ToInt32(dr["elemento"]),
                    tipo = Convert.ToInt32(dr["tipo"])
                });
            }
            return lista;
        }

        private DataTable leer(StringBuilder sql, TipoConexion tipoConexion, params MySqlParameter[] valores)
        {
            // The list is replaced on every call, with the given values or an empty list. A report
            // that passes nothing therefore runs with no parameters. Values are bound by name, so
            // their order does not matter.
            parameters = new List<MySqlParameter>(valores);
            return ExecuteReaderParameters(sql.ToString(), tipoConexion);
        }

        // The builders compare DATE_FORMAT(...,'%Y-%m-%d') with these, so they go as text.
        private static MySqlParameter fechaInicio(ReporteDTO reporteDTO)
        {
            // Only the date part is sent; the time of day on the DTO is dropped.
            return new MySqlParameter("@fechaInicio", reporteDTO.fechaInicio.ToString("yyyy-MM-dd"));
        }

        private static MySqlParameter fechaFin(ReporteDTO reporteDTO)
        {
            return new MySqlParameter("@fechaFin", reporteDTO.fechaFin.ToString("yyyy-MM-dd"));
        }

        private static MySqlParameter idSucursal(ReporteDTO reporteDTO)
        {
            // The DTO's sucursal must be set before any report that binds @idSucursal, because its
            // idSucursal is read here.
            return new MySqlParameter("@idSucursal", reporteDTO.sucursal.idSucursal);
        }

        public DataTable reporteRecalculo(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Only the branch is bound; this report takes no date range.
            return leer(consultaReporte.reporteRecalculo(), tipoConexion, idSucursal(reporteDTO));
        }

        public DataTable reporteReorden(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteReorden(), tipoConexion, idSucursal(reporteDTO));
        }

        /// <summary>The sales builder writes its dates and filters into the text itself.</summary>
        public DataTable reporteVentas(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // leer receives no values here, so the list it sets is empty.
            return leer(consultaReporte.reporteVentas(reporteDTO), tipoConexion);
        }

        public DataTable reporteCalendarioConteo(ReporteDTO reporteDTO, bool muestraExistencia, bool referenciados, string claveUbicacion, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // claveUbicacion does two jobs: it shapes the query text and is also bound as
            // @claveUbicacion. The builder's first argument is passed as null.
            return leer(consultaReporte.reporteCalendarioConteo(null, muestraExistencia, referenciados, claveUbicacion), tipoConexion, idSucursal(reporteDTO), new MySqlParameter("@claveUbicacion", claveUbicacion));
        }

        public DataTable reporteProductos(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The location changes the query text, while the branch is bound as a value.
            return leer(consultaReporte.reporteProductos(reporteDTO.idUbicacion), tipoConexion, idSucursal(reporteDTO));
        }

        public DataTable reporteProductoAyB(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Binds the branch and the classification calendar id; reporteMaximosMinimos below
            // binds the same pair.
            return leer(consultaReporte.reporteProductoAyB(), tipoConexion, idSucursal(reporteDTO), new MySqlParameter("@idCalendarioClasificacion", reporteDTO.idCalendarioClasificacion));
        }

        public DataTable reporteMaximosMinimos(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteMaximosMinimos(), tipoConexion, idSucursal(reporteDTO), new MySqlParameter("@idCalendarioClasificacion", reporteDTO.idCalendarioClasificacion));
        }

        public DataTable reporteReferenciados(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteReferenciados(), tipoConexion, idSucursal(reporteDTO));
        }

        public DataTable reporteValorInventario(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteValorInventario(reporteDTO.idUbicacion), tipoConexion, idSucursal(reporteDTO));
        }

        public DataTable reporteTicketsCancelados(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The cancellation, return and client reports from here on bind the same three values:
            // start day, end day and branch.
            return leer(consultaReporte.reporteTicketsCancelados(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), idSucursal(reporteDTO));
        }

        public DataTable reporteRemisionesCanceladas(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteRemisionesCanceladas(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), idSucursal(reporteDTO));
        }

        public DataTable reporteTicketsRemisionesCancelaciones(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteTicketsRemisionesCancelaciones(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), idSucursal(reporteDTO));
        }

        public DataTable reporteDevoluciones(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteDevoluciones(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), idSucursal(reporteDTO));
        }

        public DataTable reporteRemisionesPorCliente(ReporteDTO reporteDTO, long idCliente, int idSegmento, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The client and segment are written into the query text by the builder; only the
            // dates and the branch are bound.
            return leer(consultaReporte.reporteRemisionesPorCliente(idCliente, idSegmento), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), idSucursal(reporteDTO));
        }

        public DataTable reporteRemisionesPorClienteProducto(ReporteDTO reporteDTO, long idCliente, int idSegmento, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteRemisionesPorClienteProducto(idCliente, idSegmento), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), idSucursal(reporteDTO));
        }

        public DataTable reportePorProductoRemisiones(ReporteDTO reporteDTO, int idLinea, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The product and line choose the builder's text in the four per-product reports;
            // dates and branch are bound the same way for each.
            return leer(consultaReporte.reportePorProductoRemisiones(reporteDTO.idProducto, idLinea), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), idSucursal(reporteDTO));
        }

        public DataTable reportePorProductoTickets(ReporteDTO reporteDTO, int idLinea, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reportePorProductoTickets(reporteDTO.idProducto, idLinea), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), idSucursal(reporteDTO));
        }

        public DataTable reportePorProductoAmbas(ReporteDTO reporteDTO, int idLinea, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reportePorProductoAmbas(reporteDTO.idProducto, idLinea), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), idSucursal(reporteDTO));
        }

        public DataTable reportePorProductoContabilizar(ReporteDTO reporteDTO, int idLinea, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reportePorProductoContabilizar(reporteDTO.idProducto, idLinea), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), idSucursal(reporteDTO));
        }

        /// <summary>The stock movements of frmReporteMovimientos: grid, kardex or chart by reporteDTO.operacion.</summary>
        public DataTable reporteMovimientos(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // operacion and idProducto pick the query variant. idProducto is also bound as
            // @idProducto, next to the movement type and the movement catalog id.
            return leer(consultaReporte.reporteMovimientosAlmacen(reporteDTO.operacion, reporteDTO.idProducto), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), idSucursal(reporteDTO),
                new MySqlParameter("@idProducto", reporteDTO.idProducto), new MySqlParameter("@tipo", reporteDTO.tipo), new MySqlParameter("@idCatalogoMovimiento", reporteDTO.idCatalogoMovimiento));
        }

        public DataTable reporteOrdenes(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The whole DTO goes to the builder, and its dates and branch are also bound.
            return leer(consultaReporte.reporteOrdenes(reporteDTO), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), idSucursal(reporteDTO));
        }

        public DataTable reporteFormasPago(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Only the date range is bound, with no branch. The shipment, transfer, dashboard,
            // voucher and audit reports below follow the same pattern.
            return leer(consultaReporte.reporteFormasPago(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reporteSeguimientoEnvio(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteSeguimientoEnvio(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reportePedidosChofer(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reportePedidosChofer(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), idSucursal(reporteDTO));
        }

        public DataTable reporteFrentesChofer(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteFrentesChofer(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), idSucursal(reporteDTO));
        }

        public DataTable reporteTraspasoChofer(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteTraspasoChofer(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), idSucursal(reporteDTO));
        }

        public DataTable reporteVentaAtipica(ReporteDTO reporteDTO, Elemento elemento, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // elemento only chooses the builder's text; the bound values are the two days.
            return leer(consultaReporte.reporteVentaAtipica(elemento), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reporteTraspasos(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteTraspasos(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reporteMaterialDaniado(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteMaterialDaniado(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reportePedidosTablero(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reportePedidosTablero(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reporteAndamiosTablero(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteAndamiosTablero(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reporteTraspasosTablero(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteTraspasosTablero(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reporteImpresionVentaDiaria(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteImpresionVentaDiaria(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reporteVales(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteVales(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reportePromociones(int estatus, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // estatus is written into the query text; nothing is bound.
            return leer(consultaReporte.reportePromociones(estatus), tipoConexion);
        }

        public DataTable reporteIncidenciasCliente(ReporteDTO reporteDTO, bool soloGeneradas, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Only the client id is bound; the report takes no dates.
            return leer(consultaReporte.reporteIncidenciasCliente(soloGeneradas), tipoConexion, new MySqlParameter("@idCliente", reporteDTO.idCliente));
        }

        public DataTable reporteIncidenciasGeneral(ReporteDTO reporteDTO, int estatus, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // estatus both shapes the query text and is bound as @estatus, next to the two days.
            return leer(consultaReporte.reporteIncidenciasGeneral(estatus), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), new MySqlParameter("@estatus", estatus));
        }

        public DataTable reporteSaldoFavor(TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteSaldoFavor(), tipoConexion);
        }

        public DataTable reporteCreditos(TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteCreditos(), tipoConexion);
        }

        /// <summary>The withdrawals' identificador holds the day as yyMMdd, so the range goes in that form.</summary>
        public DataTable reporteRetiros(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Each day is turned into a six-digit number, year then month then day. Two days
            // therefore compare as integers in day order only when they fall in the same century.
            return leer(consultaReporte.reporteRetiros(), tipoConexion, new MySqlParameter("@fechaInicio", int.Parse(reporteDTO.fechaInicio.ToString("yyMMdd"))), new MySqlParameter("@fechaFin", int.Parse(reporteDTO.fechaFin.ToString("yyMMdd"))));
        }

        public DataTable reporteCobros(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteCobros(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reportePedidosTableroPagos(TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reportePedidosTableroPagos(), tipoConexion);
        }

        public DataTable reporteAdquisiciones(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteAdquisiciones(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reporteMontoVales(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteMontoVales(reporteDTO), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reporteUsoInterno(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteUsoInterno(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reporteAuditoria(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteAuditoria(), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reporteFolioRojo(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteFolioRojo(reporteDTO.consecutivo), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO));
        }

        public DataTable reporteCatalogoContpaq(TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteCatalogoContpaq(), tipoConexion);
        }

        public DataTable reporteMovimientosNomina(ReporteDTO reporteDTO, string codigoConcepto, long idEmpleado, bool verPercepciones, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The concept, employee, percepciones flag and creation-date filter shape the text.
            // The concept and employee are also bound, together with the two days.
            return leer(consultaReporte.reporteMovimientosNomina(codigoConcepto, idEmpleado, verPercepciones, reporteDTO.filtroFechaCreacion), tipoConexion, fechaInicio(reporteDTO), fechaFin(reporteDTO), new MySqlParameter("@codigoConcepto", codigoConcepto), new MySqlParameter("@idEmpleado", idEmpleado));
        }

        public DataTable reporteProductosActualizarPrecios(TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            return leer(consultaReporte.reporteProductosActualizarPrecios(), tipoConexion);
        }

        /// <summary>The shipments or orders chart of the last seven days, four weeks or six months up to
        /// fechaFin (ConsultaReporte.reporteGraficas).</summary>
        public DataTable reporteGraficas(ReporteDTO reporteDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The end day has its time dropped before the start day is worked out from it.
            DateTime fin = reporteDTO.fechaFin.Date;
            // Any operacion that leaves remainder 0 when divided by 3 gives 7 days, fin minus 6
            // through fin. Remainder 1 gives 28 days, fin minus 27. Every other value, including a
            // negative remainder, starts on the first of the month five months before fin's month,
            // covering six calendar months. For example, operacion 4 leaves remainder 1 and gives
            // the four-week chart.
            DateTime inicio = reporteDTO.operacion % 3 == 0 ? fin.AddDays(-6) : reporteDTO.operacion % 3 == 1 ? fin.AddDays(-27) : new DateTime(fin.Year, fin.Month, 1).AddMonths(-5);
            // Only the start day is computed here; @fechaFin still comes from the helper, which
            // sends the same day as fin.
            return leer(consultaReporte.reporteGraficas(reporteDTO.operacion), tipoConexion, new MySqlParameter("@fechaInicio", inicio.ToString("yyyy-MM-dd")), fechaFin(reporteDTO), idSucursal(reporteDTO));
        }
    }
}
