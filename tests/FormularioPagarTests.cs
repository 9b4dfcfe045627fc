/*
 * Pays tickets and remissions through frmPagar, reaching its handlers and private fields by
 * reflection. pagarElemento opens the dialog through a delegate and scripts it from a timer, while
 * other tests call private methods such as pagarElementos or buscarElemento directly. The
 * constructor seeds two forms of payment, unpaid tickets 11 (100) and 12 (80), a branch with
 * abbreviation MTZ and a voucher of 150. The tests read that voucher's reference as MTZ-1, so the
 * change voucher a payment creates is MTZ-2. Results are checked through the models and by SQL on
 * the local and central bases.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Pruebas
{
    /// <summary>
    /// A ticket paid in frmPagar as the cashier pays it: once the dialog shows, a WinForms timer picks
    /// the voucher form of payment, types its reference, adds the row and saves (closing the message
    /// boxes it raises; there is no voucher printer). Needs a display (Xvfb).
    /// </summary>
    public class FormularioPagarTests
    {
        private const BindingFlags Instancia = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public FormularioPagarTests()
        {
            BaseDatos.Preparar("vale", "productovale", "secuencia", "pago", "formapago", "ticket", "movimientosucursal", "devolucion");
            // Form 9 requires a reference, which is where pagarElemento types the voucher
            // reference; tests that pay in cash use form 1 with an amount instead.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into formapago (idFormaPago,descripcion,requiereReferencia) values (1,'EFECTIVO',0),(9,'VALE',1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into ticket (idTicket,consecutivo,identificador,idSucursal,monto,estatus,fechaCreacion) values (11,5,240307,1,100,0,'2024-03-07'),(12,6,240307,1,80,0,'2024-03-07')");
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1, abreviatura = "MTZ" };
            UsuarioLoginCache.username = "prueba";
            UsuarioLoginCache.permisos = new List<string> { "VEN_TICKETS_PAGAR" };
            UsuarioLoginCache.tipoEquipo = new TipoEquipo { tipoEquipo = new TipoEquipo.CatalogoTipoEquipo { idTipo = (int)TipoEquipoEnum.PuntoVenta } };
            // The voucher's origin is remission 1, which validarValeExistente(1) later checks.
            new ValeModelo().guardar(new Vale { origen = OrigenMovimientoFinanciero.REMISION, idOrigen = 1, fechaOrigen = DateTime.Today, montoVale = 150, concepto = "DEVOLUCION",
                estatus = EstatusMovimientoFinanciero.EMITIDO, sucursal = UsuarioLoginCache.sucursalActual, identificador = "MTZ", fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now });
        }

        // Pays the ticket with the voucher MTZ-1, or abono in the form of payment forma; the payment rows the dialog had before it closed.
        private static int pagarTicket(long idTicket, int forma = 9, string abono = null)
        {
            return pagarElemento(pagar => pagar.pagar(new TicketModelo().buscarTicket(new Ticket { idTicket = idTicket }), null), forma, abono);
        }

        // Opens the payment dialog with abrir and, once it shows, runs antes, then pays as pagarTicket says.
        private static int pagarElemento(Action<frmPagar> abrir, int forma = 9, string abono = null, Action<frmPagar> antes = null)
        {
            // -1 marks that the script has not run yet: the tick returns early once it has, and
            // the method returns -1 if the dialog never became visible.
            int filas = -1;
            Timer timer = new Timer { Interval = 100 }, mensajes = new Timer { Interval = 100 };
            // Every 100 ms, closes the first open form whose type is named MessageBoxForm, so
            // message boxes raised while adding or saving do not block the scripted flow.
            mensajes.Tick += (s, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")?.Close();
            frmPagar pagar = new frmPagar();
            timer.Tick += (s, e) =>
            {
                if (!pagar.Visible || filas >= 0)
                    return;
                timer.Stop();
                // antes runs before the payment is typed, letting a test search elements in the
                // open dialog first. The form of payment is then chosen by id. With no abono the
                // reference box gets MTZ-1; otherwise the amount box gets abono, so
                // pagarTicket(11, 1, "40") pays 40 in cash.
                antes?.Invoke(pagar);
                ((ComboBox)typeof(frmPagar).GetField("cboFormaPago", Instancia).GetValue(pagar)).SelectedValue = forma;
                ((TextBox)typeof(frmPagar).GetField(abono == null ? "txtReferencia" : "txtAbono", Instancia).GetValue(pagar)).Text = abono ?? "MTZ-1";
                typeof(frmPagar).GetMethod("agregarPago", Instancia).Invoke(pagar, null);
                // The row count is taken after agregarPago and before saving, so a refused voucher
                // returns 0; the second partial-payment call expects 2 here.
                filas = ((DataGridView)typeof(frmPagar).GetField("dgvPagos", Instancia).GetValue(pagar)).Rows.Count;
                Button guardar = (Button)typeof(frmPagar).GetField("btnGuardar", Instancia).GetValue(pagar);
                // Saving only when the button is enabled, and closing afterwards if the dialog is
                // still shown, lets the same script end both accepted and refused payments.
                if (guardar.Enabled)
                    guardar.PerformClick();
                if (pagar.Visible)
                    pagar.Close();
            };
            timer.Start();
            mensajes.Start();
            // abrir returns once the dialog has closed; the timers tick during it and are disposed
            // only afterwards.
            abrir(pagar);
            timer.Dispose();
            mensajes.Dispose();
            pagar.Dispose();
            return filas;
        }

        [Fact]
        public void unValeMayorAlTotalPagaYElCambioSaleEnUnValeNuevo()
        {
            // A 150 voucher on the 100 ticket adds one payment row, marks the ticket paid and
            // issues MTZ-2 for the 50 of change, with ticket 11 as its origin.
            Assert.Equal(1, pagarTicket(11));

            Assert.True(new TicketModelo().buscarTicket(new Ticket { idTicket = 11 }).pagado);
            Vale cambio = new ValeModelo().buscarPorReferencia("MTZ-2");
            Assert.Equal(new object[] { 50.0, EstatusMovimientoFinanciero.EMITIDO, OrigenMovimientoFinanciero.TICKET, 11L },
                new object[] { cambio.montoVale, cambio.estatus, cambio.origen, cambio.idOrigen });
        }

        [Fact]
        public void elValeConElQueSePagoQuedaUtilizadoYNoPagaOtraVez()
        {
            pagarTicket(11);
            Vale usado = new ValeModelo().buscarPorReferencia("MTZ-1");
            Assert.Equal(EstatusMovimientoFinanciero.UTILIZADO, usado.estatus);
            // Exactly one movimientosucursal row with tipoMovimiento 1 is written for the used
            // voucher.
            Assert.Equal(1L, Convert.ToInt64(BaseDatos.Valor(BaseDatos.SUCURSAL, "select count(*) from movimientosucursal where idEntidad=@p0 and tipoMovimiento=1", usado.idVale)));
            // Redeemed, as the vouchers report names it; its origin keeps it, so frmVales refuses a second voucher there.
            ReporteDTO reporte = new ReporteModelo().reporteVales(new ReporteDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Today });
            Assert.Equal("CANJEADO", reporte.reporte.Rows.Cast<System.Data.DataRow>().Single(r => r["consecutivo"].ToString() == "MTZ-1")["estatus"]);
            Assert.True(new ValeModelo().validarValeExistente(1));

            // Offered again for ticket 12, the used voucher adds no payment row and the ticket
            // stays unpaid.
            Assert.Equal(0, pagarTicket(12));
            Assert.False(new TicketModelo().buscarTicket(new Ticket { idTicket = 12 }).pagado);
        }

        [Fact]
        public void elRestoDeUnPagoParcialNoGuardaOtraVezElPagoParcial()
        {
            UsuarioLoginCache.permisos.Add("MNU_VENT_PAG_PARCIAL");
            // 40 in cash out of the 100 owed leaves ticket 11 PagadoParcial.
            pagarTicket(11, 1, "40");
            Assert.Equal(EstatusVentas.PagadoParcial, new TicketModelo().buscarTicket(new Ticket { idTicket = 11 }).estatus);
            Assert.Equal(2, pagarTicket(11, 1, "60"));
            // The stored payments are exactly 40 and 60, so the second save did not write the
            // earlier 40 again, and 40 plus 60 settles the 100.
            Assert.Equal(new[] { "40.0000", "60.0000" }, new PagoModelo().pagosElemento(11).Rows.Cast<System.Data.DataRow>().Select(r => r["monto"].ToString()));
            Assert.True(new TicketModelo().buscarTicket(new Ticket { idTicket = 11 }).pagado);
        }

        [Fact]
        public void elDialogoDePagoDelTableroQuedaDesechadoAlCerrarse()
        {
            frmPagar dialogo = null;
            using (frmTableroPagos tablero = new frmTableroPagos())
            using (Timer cerrar = new Timer { Interval = 100 })
            {
                // Keeps the last visible frmPagar it found, because after Close the dialog is no
                // longer visible and the ?? must not reset dialogo to null.
                cerrar.Tick += (s, e) => { dialogo = Application.OpenForms.OfType<frmPagar>().FirstOrDefault(f => f.Visible) ?? dialogo; dialogo?.Close(); };
                cerrar.Start();
                typeof(frmTableroPagos).GetMethod("abrirVentanaPagos", Instancia).Invoke(tablero, new object[] { new PictureBox { Tag = "T#5#2024-03-07#100#1#0#11" }, null });
            }
            // After abrirVentanaPagos returns, the dialog it opened has been disposed, not just
            // closed.
            Assert.True(dialogo.IsDisposed);
        }

        [Fact]
        public void laRemisionQueDevuelvePagarSeImprimeConLosTelefonosDeSuDomicilio()
        {
            BaseDatos.Preparar("remision", "productoremision", "producto", "domicilio", "colonia", "municipio", "estado", "pais");
            // Remission 1 points at domicile 3, whose telefono 3311 and celular 3322 the print
            // data must carry; the colonia, municipio, estado and pais rows complete the address.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into remision (idRemision, consecutivo, tipo, idDomicilio, idSucursal, impreso, total) values (1,1,1,3,1,1,100); insert into producto (idProducto, descripcion) values (5,'CEMENTO'); insert into productoremision (idRemision, idProducto, cantidad) values (1,5,1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into domicilio (idDomicilio, calle, idColonia, idMunicipio, idEstado, idPais, telefono, celular, activa) values (3,'HIDALGO',1,1,1,1,'3311','3322',1); insert into colonia (idColonia, idMunicipio, descripcion) values (1,1,'CENTRO'); insert into municipio (idMunicipio, descripcion) values (1,'GDL'); insert into estado values (1,'JAL',1); insert into pais values (1,'MEX')");
            Remision pagada;
            using (frmPagar pagar = new frmPagar())
            using (Timer cerrar = new Timer { Interval = 100 })
            {
                // Closes the dialog on the first tick, so pagar returns the remission it loaded
                // without the dialog being scripted.
                cerrar.Tick += (s, e) => pagar.Close();
                cerrar.Start();
                pagada = pagar.pagar(new RemisionModelo().buscar(new RemisionDTO { idRemision = 1 }), null, null);
            }
            // As "Imp. alternativa" prints it.
            System.Data.DataRow datos = Common.Utils.Impresiones.informacionRemision(pagada, "CLIENTE SE LO LLEVA", "", "", "", "", false, "", false, null, new ImpresionSucursal(), pagada.domicilio).Tables[0].Rows[0];
            // The remission that pagar returns still carries its domicile, and the first row of
            // the print data's first table takes both phone numbers from it.
            Assert.Equal(new object[] { "HIDALGO", "3311", "3322" }, new[] { pagada.domicilio.calle, datos["telefono"], datos["celular"] });
        }

        [Fact]
        public void unaRemisionBuscadaSinExitoAlPagarNoCambiaElOrigenDelValeDeCambio()
        {
            BaseDatos.Preparar("remision", "pagoconsolidado");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into remision (idRemision, consecutivo, tipo, idSucursal, impreso, total, fechaCreacion) values (1,1,1,1,1,100,'2024-03-07')");
            // Agregar → Remisión 999, which doesn't exist, then the voucher MTZ-1 of 150 for the 100 owed.
            pagarElemento(pagar => pagar.pagar(new RemisionModelo().buscar(new RemisionDTO { idRemision = 1 }), null, null), antes: pagar =>
                typeof(frmPagar).GetMethod("buscarElemento", Instancia).Invoke(pagar, new object[] { Elemento.Remision, 999, typeof(frmPagar).GetField("txtRemisionAgregar", Instancia).GetValue(pagar) }));
            // The failed search for remission 999 must not replace the origin: the 50 of change
            // keeps remission 1's id and consecutive. The ?. operator lets a missing voucher fail
            // the comparison instead of throwing.
            Vale cambio = new ValeModelo().buscarPorReferencia("MTZ-2");
            Assert.Equal(new object[] { 50.0, 1L, 1 }, new object[] { cambio?.montoVale, cambio?.idOrigen, cambio?.consecutivoOrigen });
        }

        [Fact]
        public void unPagoParcialDeUnaRemisionConFrenteDejaParcialElFrente()
        {
            BaseDatos.Preparar("remision", "envio");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into remision (idRemision, consecutivo, tipo, idSucursal, total) values (1,1,1,1,500)");
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into remision (idRemision, consecutivo, tipo, idSucursal, total) values (1,1,1,1,500)");
            List<CatalogoElementosPago> elementos = new List<CatalogoElementosPago>
            {
                new CatalogoElementosPago { idElemento = 1, consecutivo = 1, elemento = Elemento.Remision, tipoElemento = TipoElemento.Remision, contieneFrente = true, idSucursalElemento = 1 }
            };
            // pagarElementos is called without showing the dialog, for one remission marked
            // contieneFrente and with PagadoParcial as the new status.
            using (frmPagar pagar = new frmPagar())
                typeof(frmPagar).GetMethod("pagarElementos", Instancia).Invoke(pagar, new object[] { elementos, EstatusVentas.PagadoParcial });
            // On central the remission must read estatus 4 with pagado still 0.
            Assert.Equal("4-0", BaseDatos.Valor(BaseDatos.CENTRAL, "select concat(estatus, '-', pagado) from remision where idRemision=1"));
        }

        [Fact]
        public void unaRemisionEnviadaYPagadaEnSuDestinoNoSeAgregaEnSuOrigen()
        {
            BaseDatos.Preparar("remision", "productoremision");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into remision (idRemision, consecutivo, tipo, idSucursal, impreso, total) values (1,1,1,1,1,7685),(2,2,1,1,1,100)");
            // Central records remission 1 as already paid in branch 2 and remission 2 as unpaid,
            // while both look unpaid locally.
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into remision (idRemision, consecutivo, tipo, idSucursal, impreso, pagado, sucursalPago) values (1,1,1,1,1,1,2),(2,2,1,1,1,0,0)");
            List<int> agregadas = null;
            using (frmPagar pagar = new frmPagar())
            using (Timer agregar = new Timer { Interval = 100 }, mensajes = new Timer { Interval = 100 })
            {
                // As in pagarElemento, keeps message boxes from blocking the searches.
                mensajes.Tick += (s, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")?.Close();
                // Agregar → Remisión, as the cashier types 1 and then 2 in the open dialog.
                agregar.Tick += (s, e) =>
                {
                    if (!pagar.Visible)
                        return;
                    agregar.Stop();
                    TextBox remision = (TextBox)typeof(frmPagar).GetField("txtRemisionAgregar", Instancia).GetValue(pagar);
                    foreach (int consecutivo in new[] { 1, 2 })
                        typeof(frmPagar).GetMethod("buscarElemento", Instancia).Invoke(pagar, new object[] { Elemento.Remision, consecutivo, remision });
                    // Only remission elements are kept, so the ticket the dialog opened with is
                    // filtered out by its elemento.
                    agregadas = ((List<CatalogoElementosPago>)typeof(frmPagar).GetField("elementosPagar", Instancia).GetValue(pagar))
                        .Where(x => x.elemento == Elemento.Remision).Select(x => x.consecutivo).ToList();
                    pagar.Close();
                };
                agregar.Start();
                mensajes.Start();
                // Ticket 11 is only the element the dialog opens with; the remissions are added on
                // top of it.
                pagar.pagar(new TicketModelo().buscarTicket(new Ticket { idTicket = 11 }), null);
            }
            // Only 2 was added: remission 1, which central shows as paid at branch 2, was left
            // out.
            Assert.Equal(new[] { 2 }, agregadas);
        }
    }
}
