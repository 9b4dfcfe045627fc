/*
 * Runs the ReporteModelo report queries against a freshly prepared schema. The constructor, run by
 * xUnit before each test, prepares the tables and inserts two persons, a client, a line and two
 * products. Each test then adds its own rows through BaseDatos.Ejecutar, whose @p0, @p1 and
 * following parameters take the trailing arguments in order. It calls one report with the filters
 * from filtros and reads the resulting DataTable back as strings. remision inserts a remission
 * together with its flow row. One test calls every report method in turn and gathers each failure
 * before asserting.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioReporteTests
    {
        private readonly ReporteModelo modelo = new ReporteModelo();

        public RepositorioReporteTests()
        {
            BaseDatos.Preparar("ticket", "productoticket", "producto", "linea", "remision", "productoremision", "flujoremision", "cliente", "persona", "devolucion",
                "movimientonomina", "nomina", "empleado", "conceptonomina", "retirodiario", "retiro", "envio", "sucursal", "camion", "traspaso", "diaextra", "pago", "formapago");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into persona (idPersona, nombre, apellidoPaterno, apellidoMaterno) values (1,'JUAN','PEREZ','LOPEZ'),(2,'ANA','RUIZ','DIAZ')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into cliente (idCliente, idPersona) values (1,1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into linea (idLinea, descripcion) values (1,'OBRA')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, descripcion, idLinea) values (1,'C1','CEMENTO',1),(2,'V1','VARILLA',1)");
        }

        private static ReporteDTO filtros()
        {
            // Yesterday to today, both at midnight, for branch 1. Each call builds a new DTO, so a
            // test can change fields without affecting other calls.
            return new ReporteDTO { fechaInicio = DateTime.Today.AddDays(-1), fechaFin = DateTime.Today, sucursal = new Sucursal { idSucursal = 1 } };
        }

        private static string[] columna(ReporteDTO reporteDTO, string nombre)
        {
            // Each cell as a string, in the row order the report returns. DBNull becomes an empty
            // string.
            return reporteDTO.reporte.Rows.Cast<DataRow>().Select(r => r[nombre].ToString()).ToArray();
        }

        private static void remision(int id, int tipo, DateTime fecha, int estatusFlujo)
        {
            // The id serves as both idRemision and consecutivo (@p0 twice), with client 1, branch
            // 1, total 200, estatus 0 and creator LUIS. The flow row gets the given estatus,
            // printed and delivered dates equal to the creation date, and trip 1.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into remision (idRemision, consecutivo, tipo, idCliente, idSucursal, total, estatus, usuarioCreacion, fechaCreacion) values (@p0,@p0,@p1,1,1,200,0,'LUIS',@p2)", id, tipo, fecha);
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into flujoremision (idRemision, estatus, fechaImpreso, fechaEntregado, numeroViaje) values (@p0,@p1,@p2,@p2,1)", id, estatusFlujo, fecha);
        }

        [Fact]
        public void lasVentasListanTicketsRemisionesYDevolucionesYAgrupadasSumanPorUsuario()
        {
            // identificador is the day as a yyMMdd number. The second ticket's is nine days back,
            // outside the range, so only ticket 5 is listed.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into ticket (idTicket, consecutivo, identificador, idSucursal, monto, usuarioCreacion, fechaCreacion) values (1,5,@p0,1,100,'ANA',now()),(2,6,@p1,1,100,'ANA',now())",
                int.Parse(DateTime.Today.ToString("yyMMdd")), int.Parse(DateTime.Today.AddDays(-9).ToString("yyMMdd")));
            remision(10, 1, DateTime.Now, 1);
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into devolucion (idDevolucion, consecutivo, elemento, monto, fechaCreacion) values (1,2,1,50,now())");

            // Consecutive numbers carry a prefix and zero padding: ticket 5 appears as T-005,
            // remission 10 as R-000010 and return 2 as D-002.
            Assert.Equal(new[] { "T-005", "R-000010", "D-002" }, columna(modelo.reporteVentas(filtros()), "consecutivo"));
            ReporteDTO agrupado = filtros();
            agrupado.agrupar = true;
            // Grouped, the remission's creator LUIS comes first and then ANA for the ticket.
            Assert.Equal(new[] { "LUIS", "ANA" }, columna(modelo.reporteVentas(agrupado), "usuarioCreacion"));
            // Tickets alone, grouped, of one seller: the seller filter also applies to the ticket select.
            ReporteDTO tickets = filtros();
            tickets.agrupar = true;
            tickets.elemento = new Documento { idDocumento = 1 };
            tickets.atiende = "ANA";
            // One row for ANA: the single in-range ticket, 100 with four decimals, count 1.
            Assert.Equal(new[] { "ANA 100.0000 1" }, modelo.reporteVentas(tickets).reporte.Rows.Cast<DataRow>().Select(r => $"{r["usuarioCreacion"]} {r["monto"]} {r["cuantos"]}"));
        }

        [Fact]
        public void lasCancelacionesSonLasDeLaSucursalCanceladasEnElRango()
        {
            // Ticket 5 is of branch 1 and cancelled today. Ticket 6 belongs to branch 2, and
            // ticket 7 was cancelled long before the range; both must be left out.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into ticket (idTicket, consecutivo, idSucursal, estatus, fechaCancelacion) values (1,5,1,1,now()),(2,6,2,1,now()),(3,7,1,1,'2020-01-01')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productoticket (idTicket, idSucursal, idProducto, Cantidad) values (1,1,1,2),(2,2,1,2),(3,1,1,2)");
            remision(10, 1, DateTime.Now, 1);
            // Cancels every remission, which here is only remission 10.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "update remision set estatus=1, fechaCancelacion=now()");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productoremision (idRemision, idProducto, cantidad) values (10,2,1)");

            Assert.Equal(new[] { "5" }, columna(modelo.reporteTicketsCancelados(filtros()), "Folio"));
            // One cancelled pedido and one cancelled ticket, listed pedido first.
            Assert.Equal(new[] { "PEDIDO", "TICKET" }, columna(modelo.reporteTicketsRemisionesCancelaciones(filtros()), "Tipo"));
        }

        [Fact]
        public void unaRemisionPagadaSeReportaPagadaYEntraEnLaVentaDiaria()
        {
            remision(10, 1, DateTime.Now, 1);
            // pagar must return true before the report can show the remission as PAGADO.
            Assert.True(new RemisionModelo().pagar(10, "ANA", 1, EstatusVentas.Pagado, Elemento.Remision, TipoElemento.Remision, false));
            Assert.Equal(new[] { "PAGADO" }, columna(modelo.reporteVentas(filtros()), "estatus"));
            Assert.Single(modelo.reporteImpresionVentaDiaria(filtros()).reporte.Rows);
        }

        [Fact]
        public void unPagoParcialDejaLaRemisionEnElTableroDePagosComoParcial()
        {
            remision(10, 1, DateTime.Now, 1);
            Assert.True(new RemisionModelo().pagar(10, "ANA", 1, EstatusVentas.PagadoParcial, Elemento.Remision, TipoElemento.Remision, false));
            // frmTableroPagos marks the rows of estatus "4" as partial.
            Assert.Equal("4", modelo.reportePedidosTableroPagos(filtros()).reporte.Rows.Cast<DataRow>().Single(r => r["referencia"].ToString() == "R#10")["estatus"].ToString());
        }

        [Fact]
        public void elTableroMuestraLosPedidosDelRangoYLosPendientesSinLosCreditos()
        {
            // Remission 13 differs from 10 only in tipo 2, and 11 from 12 only in flow estatus 5.
            // Both 13 and 11 are left out, while the out-of-range 12 is still listed, ahead of 10.
            remision(10, 1, DateTime.Now, 1);
            remision(11, 1, DateTime.Now.AddDays(-30), 5);
            remision(12, 1, DateTime.Now.AddDays(-30), 2);
            remision(13, 2, DateTime.Now, 1);

            Assert.Equal(new[] { "12", "10" }, columna(modelo.reportePedidosTablero(filtros()), "consecutivo"));
        }

        [Fact]
        public void elReportePorProductoJuntaTicketsYRemisionesDelProducto()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into ticket (idTicket, consecutivo, idSucursal, fechaCreacion) values (1,5,1,now())");
            // The ticket sells 2 of product 1 and 4 of product 2, and remission 10 adds 3 of
            // product 1.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productoticket (idTicket, idSucursal, idProducto, Cantidad) values (1,1,1,2),(1,1,2,4)");
            remision(10, 1, DateTime.Now, 1);
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productoremision (idRemision, idProducto, cantidad) values (10,1,3)");
            ReporteDTO filtro = filtros();
            filtro.idProducto = 1;

            Assert.Equal(new[] { "TICKET", "REMISION" }, columna(modelo.reportePorProductoAmbas(filtro, 0), "Tipo"));
            // Filtered to product 1, the quantity sold is 2 + 3 = 5. Product 2's 4 is not counted.
            Assert.Equal(5m, Convert.ToDecimal(modelo.reportePorProductoContabilizar(filtro, -1).reporte.Rows.Cast<DataRow>().Single()["C. Vendida"]));
        }

        [Fact]
        public void losMovimientosDeNominaSeFiltranPorConceptoEmpleadoYPercepciones()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into empleado (idEmpleado, idPersona) values (1,1),(2,2)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into nomina (idNomina, semana) values (1,10)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into conceptonomina (idConceptoNomina, codigoConcepto, descripcion) values (1,'001','SUELDO'),(2,'004','PRESTAMO')");
            // Employee 1 has 500 under 001 and 50 under 004. Employee 2 has 60 under 004.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into movimientonomina (idMovimientoNomina, idNomina, idEmpleado, codigoConcepto, fechaMovimiento, monto) values (1,1,1,'001',now(),500),(2,1,1,'004',now(),50),(3,1,2,'004',now(),60)");

            // With "000", 0 and false, the result is the two 004 rows, without the 001 one.
            Assert.Equal(new[] { "004-PRESTAMO", "004-PRESTAMO" }, columna(modelo.reporteMovimientosNomina(filtros(), "000", 0, false), "concepto"));
            // Concept 001, employee 1 and true return only the 500 movement.
            Assert.Equal(new[] { "500.0000" }, columna(modelo.reporteMovimientosNomina(filtros(), "001", 1, true), "monto"));
        }

        [Fact]
        public void losMaximosYMinimosVanBajoSuEncabezado()
        {
            BaseDatos.Preparar("productoclasificacion", "calendarioclasificacion", "unidadcompra");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into calendarioclasificacion (idCalendarioClasificacion, fechaInicial, fechaFinal) values (1,'2024-01-01','2024-01-11'); insert into unidadcompra values (1,'BULTO')");
            // Every product is given minimum 5 and maximum 40, but only product 1 is classified
            // under calendar 1, so the report has one row.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "update producto set estatus=1, idUnidadCompra=1, minimo=5, maximo=40; insert into productoclasificacion (idCalendarioClasificacion, idSucursal, idProducto, clasificacion) values (1,1,1,'A')");
            ReporteDTO filtro = filtros();
            filtro.idCalendarioClasificacion = 1;
            DataRow fila = modelo.reporteMaximosMinimos(filtro).reporte.Rows.Cast<DataRow>().Single();
            // Converted to double so decimal scale such as 5.0000 does not affect the comparison.
            Assert.Equal("5 40", Convert.ToDouble(fila["INVENTARIO MINIMO"]) + " " + Convert.ToDouble(fila["INVENTARIO MAXIMO"]));
        }

        /// <summary>As frmReporteMovimientos asks for them: the reason's movements with their contrary ones, in the columns it reads.</summary>
        [Fact]
        public void elReporteDeMovimientosTraeLasColumnasDeLaPantalla()
        {
            BaseDatos.Preparar("ajustealmacen");
            // Three adjustments: consecutivo 1 (10, movement 1, tipo 1), 2 (3, movement 2, tipo 2)
            // and 3 (10, movement 1, tipo 2).
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into ajustealmacen (identificador, consecutivo, idSucursal, idProducto, cantidad, idCatalogoMovimiento, tipo, fechaCreacion) values (5,1,1,1,10,1,1,now()),(5,2,1,1,3,2,2,now()),(5,3,1,1,10,1,2,now())");
            ReporteDTO filtro = filtros();
            filtro.tipo = 1;
            filtro.idCatalogoMovimiento = 1;
            DataTable tabla = modelo.reporteMovimientos(filtro).reporte;
            // Movement 1 selects consecutivos 1 and 3. Tipo 1 shows as ENTRADA and tipo 2 as
            // SALIDA. Consecutivo 2 is of movement 2 and is left out.
            Assert.Equal(new[] { "1 ENTRADA 10 CEMENTO", "3 SALIDA 10 CEMENTO" }, tabla.Rows.Cast<DataRow>().Select(r => r["CONSEC."] + " " + r["TIPO"] + " " + r["CANT."] + " " + r["PRODUCTO"]));
            // Except leaves the expected names missing from the table, so an empty result means
            // all eleven are present. Extra columns are allowed.
            Assert.Empty(new[] { "idAjusteAlmacen", "DESCRIPCION", "idProducto", "idCatalogoMovimiento", "cantidadVenta", "productoReferenciado", "identificador", "idOrigen", "origen", "F. SOLICITUD", "Usuario" }
                .Except(tabla.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
        }

        [Fact]
        public void losRetirosSeBuscanPorElIdentificadorDelDia()
        {
            // Identificadores are yyMMdd day numbers: today's withdrawal of 300, and one of 90
            // nine days back that falls outside the range.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into retirodiario (identificador, montoActual, usuarioCreacion) values (@p0,300,'ANA'),(@p1,90,'ANA')",
                int.Parse(DateTime.Today.ToString("yyMMdd")), int.Parse(DateTime.Today.AddDays(-9).ToString("yyMMdd")));

            // Parsed and reformatted as "0" so the decimal's scale does not matter.
            Assert.Equal(new[] { "300" }, columna(modelo.reporteRetiros(filtros()), "montoNoRetirado").Select(m => decimal.Parse(m).ToString("0")).ToArray());
        }

        [Fact]
        public void losCobrosSumanPorUsuarioYFormaDePagoLoCobradoMenosElCambioEnElRango()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into formapago (idFormaPago, descripcion) values (1,'EFECTIVO'),(2,'TARJETA')");
            // Yesterday at the current time lies inside the range, which starts at yesterday's
            // midnight. Three days back does not.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into pago (idFormaPago, monto, cambio, usuarioReportar, fecha) values (1,500,0,'ANA',now()),(1,600,100,'ANA',@p0),(2,320,0,'ANA',now()),(1,100,10,'LUIS',now()),(1,90,0,'LUIS',@p1)",
                DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-3));

            ReporteDTO cobros = modelo.reporteCobros(filtros());
            // ANA cash: (500 - 0) + (600 - 100) = 1000 over 2 payments. ANA card: 320. LUIS cash:
            // 100 - 10 = 90, his 90 from three days back being out of range.
            Assert.Equal(new[] { "ANA EFECTIVO 2 1000.00", "ANA TARJETA 1 320.00", "LUIS EFECTIVO 1 90.00" }, cobros.reporte.Rows.Cast<DataRow>().Select(r => string.Format("{0} {1} {2} {3}", r["usuario"], r["formaPago"], r["cobros"], r["total"])).ToArray());
        }

        [Fact]
        public void lasEntregasPorChoferJuntanLosPedidosYLosFrentesRecibidosYLosTraspasosVanAparte()
        {
            // Employee 3 is person 2, ANA RUIZ DIAZ, who drives both the pedido and the frente.
            // Truck 4 is C-4.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into empleado (idEmpleado, idPersona) values (3,2); insert into sucursal (idSucursal, descripcion) values (1,'CENTRO'),(2,'NORTE'); insert into camion (idCamion, codigoInterno) values (4,'C-4')");
            remision(10, 1, DateTime.Now, 5);
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "update flujoremision set chofer=3, idCamion=4, costoViaje=50");
            // Shipment 1 (consecutivo 8) goes from branch 2 to branch 1; shipment 2 (consecutivo
            // 9) goes from branch 1 to branch 2.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into envio (idEnvio, idRemision, consecutivo, numeroViaje, idSucursalOrigen, idSucursalDestino, estatus, fechaEntregado, chofer, idCamion) values (1,10,8,1,2,1,5,@p0,3,4),(2,10,9,1,1,2,5,@p0,3,4)", DateTime.Now);
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into traspaso (idTraspaso, consecutivo, estatus, fechaEntrega, chofer, idCamion, idSucursalOrigen) values (1,3,2,@p0,3,4,1),(2,4,1,@p0,3,4,1)", DateTime.Now);

            ReporteDTO entregas = modelo.reportePedidosChofer(filtros());
            // Only the shipment arriving at branch 1 is listed, as F-000008-1: consecutivo, then
            // trip number.
            Assert.Equal(new[] { "P-000010", "F-000008-1" }, columna(entregas, "pedido"));
            Assert.Equal(new[] { "ANA RUIZ DIAZ", "ANA RUIZ DIAZ" }, columna(entregas, "chofer"));
            // Of the two transfers, only consecutivo 3, with estatus 2, is listed, with its truck
            // and the origin branch name.
            Assert.Equal(new[] { "T-000003 C-4 CENTRO" }, modelo.reporteTraspasoChofer(filtros()).reporte.Rows.Cast<DataRow>().Select(r => r["pedido"] + " " + r["camion"] + " " + r["SucursalOrigen"]).ToArray());
        }

        [Fact]
        public void todosLosReportesCorrenSobreElEsquema()
        {
            var fallas = new List<string>();
            // Collection initializers call Add, so a repeated key would throw before any report
            // runs.
            var llamadas = new Dictionary<string, Func<ReporteDTO>>
            {
                { "Adquisiciones", () => modelo.reporteAdquisiciones(filtros()) },
                { "AndamiosTablero", () => modelo.reporteAndamiosTablero(filtros()) },
                { "Auditoria", () => modelo.reporteAuditoria(filtros()) },
                { "CalendarioConteo", () => modelo.reporteCalendarioConteo(filtros(), true, true, "X") },
                { "CalendarioConteoA", () => modelo.reporteCalendarioConteo(filtros(), false, false, "A") },
                { "CatalogoContpaq", () => modelo.reporteCatalogoContpaq() },
                { "Creditos", () => modelo.reporteCreditos(filtros()) },
                { "Devoluciones", () => modelo.reporteDevoluciones(filtros()) },
                { "FolioRojo", () => modelo.reporteFolioRojo(filtros()) },
                { "FormasPago", () => modelo.reporteFormasPago(filtros()) },
                { "ImpresionVentaDiaria", () => modelo.reporteImpresionVentaDiaria(filtros()) },
                { "IncidenciasCliente", () => modelo.reporteIncidenciasCliente(filtros(), true) },
                { "IncidenciasGeneral", () => modelo.reporteIncidenciasGeneral(filtros(), 0) },
                { "MaterialDaniado", () => modelo.reporteMaterialDaniado(filtros()) },
                { "MaximosMinimos", () => modelo.reporteMaximosMinimos(filtros()) },
                { "MontoVales", () => modelo.reporteMontoVales(filtros()) },
                { "Movimientos", () => modelo.reporteMovimientos(filtros()) },
                { "MovimientosNomina", () => modelo.reporteMovimientosNomina(filtros(), "004", 1, false) },
                { "Ordenes", () => modelo.reporteOrdenes(filtros()) },
                { "PedidosChofer", () => modelo.reportePedidosChofer(filtros()) },
                { "TraspasoChofer", () => modelo.reporteTraspasoChofer(filtros()) },
                { "PedidosTablero", () => modelo.reportePedidosTablero(filtros()) },
                { "PedidosTableroPagos", () => modelo.reportePedidosTableroPagos(filtros()) },
                { "PorProductoAmbas", () => modelo.reportePorProductoAmbas(filtros(), 1) },
                { "PorProductoContabilizar", () => modelo.reportePorProductoContabilizar(filtros(), 1) },
                { "PorProductoRemisiones", () => modelo.reportePorProductoRemisiones(filtros(), 1) },
                { "PorProductoTickets", () => modelo.reportePorProductoTickets(filtros(), 1) },
                { "ProductoAyB", () => modelo.reporteProductoAyB(filtros()) },
                { "Productos", () => modelo.reporteProductos(filtros()) },
                { "ProductosActualizarPrecios", () => modelo.reporteProductosActualizarPrecios(filtros()) },
                { "Promociones", () => modelo.reportePromociones(filtros(), 1) },
                { "Recalculo", () => modelo.reporteRecalculo(filtros()) },
                { "Referenciados", () => modelo.reporteReferenciados(filtros()) },
                { "RemisionesCanceladas", () => modelo.reporteRemisionesCanceladas(filtros()) },
                { "RemisionesPorCliente", () => modelo.reporteRemisionesPorCliente(filtros(), 1, 1) },
                { "RemisionesPorClienteProducto", () => modelo.reporteRemisionesPorClienteProducto(filtros(), 1, 1) },
                { "Reorden", () => modelo.reporteReorden(filtros()) },
                { "Retiros", () => modelo.reporteRetiros(filtros()) },
                { "SaldoFavor", () => modelo.reporteSaldoFavor(filtros()) },
                { "SeguimientoEnvio", () => modelo.reporteSeguimientoEnvio(filtros()) },
                { "TicketsCancelados", () => modelo.reporteTicketsCancelados(filtros()) },
                { "TicketsRemisionesCancelaciones", () => modelo.reporteTicketsRemisionesCancelaciones(filtros()) },
                { "Traspasos", () => modelo.reporteTraspasos(filtros()) },
                { "TraspasosTablero", () => modelo.reporteTraspasosTablero(filtros()) },
                { "UsoInterno", () => modelo.reporteUsoInterno(filtros()) },
                { "Vales", () => modelo.reporteVales(filtros()) },
                { "ValorInventario", () => modelo.reporteValorInventario(filtros()) },
                { "VentaAtipica", () => modelo.reporteVentaAtipica(filtros(), Elemento.Ticket) },
                { "Ventas", () => modelo.reporteVentas(filtros()) },
                { "VentasAgrupadas", () => { ReporteDTO r = filtros(); r.agrupar = true; return modelo.reporteVentas(r); } },
            };
            // Each report runs on its own. A thrown exception, including a failed NotNull, is
            // recorded under its key, so one run lists every failing report.
            foreach (var llamada in llamadas)
            {
                try
                {
                    Assert.NotNull(llamada.Value().reporte);
                }
                catch (Exception e)
                {
                    fallas.Add(llamada.Key + ": " + e.Message);
                }
            }
            Assert.Empty(fallas);
        }

        [Fact]
        public void laGraficaCuentaEnviosOPedidosDeLaSucursalPorPeriodoHastaLaFechaFinal()
        {
            DateTime hoy = DateTime.Today;
            // Branch 1 has shipments: two today, one yesterday and one seven days back. One more
            // today belongs to branch 2.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into envio (idEnvio, idSucursalOrigen, fechaCreacion) values (1,1,@p0),(2,1,@p0),(3,1,@p1),(4,2,@p0),(5,1,@p2)", hoy, hoy.AddDays(-1), hoy.AddDays(-7));
            remision(1, 1, hoy, 0);
            remision(2, 2, hoy, 0);
            remision(3, 1, hoy.AddMonths(-2), 0);
            ReporteDTO envios = filtros();
            envios.operacion = 0;
            // Operacion 0 groups by day as dd/MM: yesterday 1, today 2. The branch 2 shipment and
            // the one from seven days back are not counted.
            Assert.Equal(new[] { hoy.AddDays(-1).ToString("dd/MM") + " 1", hoy.ToString("dd/MM") + " 2" }, modelo.reporteGraficas(envios).reporte.Rows.Cast<DataRow>().Select(r => r["periodo"] + " " + r["total"]));
            ReporteDTO pedidos = filtros();
            pedidos.operacion = 5;
            // Operacion 5 groups by month as MM/yyyy. The tipo 1 remission from two months back
            // still counts, so this grouping runs up to the end date regardless of fechaInicio.
            // The tipo 2 remission is not counted.
            Assert.Equal(new[] { hoy.AddMonths(-2).ToString("MM/yyyy") + " 1", hoy.ToString("MM/yyyy") + " 1" }, modelo.reporteGraficas(pedidos).reporte.Rows.Cast<DataRow>().Select(r => r["periodo"] + " " + r["total"]));
        }

        [Fact]
        public void elReporteDeDiasExtraTraeLosDeLaPantallaConSuEstatus()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into empleado (idEmpleado, idPersona) values (5,2)");
            // Employee 5 is person 2: one extra day of 300 today and one of 200 long before the
            // range, both estatus 0.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into diaextra (idDiaExtra, idEmpleado, fechaDiaExtra, monto, idSucursal, estatus) values (1,5,@p0,300,1,0),(2,5,'2020-01-01',200,1,0)", DateTime.Today);
            ReporteDTO filtro = filtros();
            filtro.filtroFechaCreacion = true;
            // With the creation-date filter on, only today's day is listed, with estatus 0 shown
            // as SOLICITUD.
            Assert.Equal(new[] { "ANA RUIZ DIAZ 300 SOLICITUD" }, modelo.reporteDiasExtra(filtro).reporte.Rows.Cast<DataRow>().Select(r => r["empleadoStr"] + " " + r["monto"] + " " + r["estatusStr"]));
            filtro.filtroFechaCreacion = false;
            // With the filter off, both days are returned whatever their date.
            Assert.Equal(2, modelo.reporteDiasExtra(filtro).reporte.Rows.Count);
        }
    }
}
