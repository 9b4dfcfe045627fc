/*
 * Checks customer credit: reading a client's balance, creating the credit with a first charge,
 * applying a payment that settles chosen charges, and migrating credit rows. The constructor seeds
 * client 5 with credit enabled and a limit of 5000, plus branches MATRIZ and NORTE, whose names
 * appear on movements. The credito builder gives its single movement a final amount of initial
 * plus amount. Charges are negative and payments positive: a -500 charge takes the balance from 0
 * to -500, and a 500 payment brings it back to 0.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioCreditoTests
    {
        private readonly CreditoModelo modelo = new CreditoModelo();

        public RepositorioCreditoTests()
        {
            BaseDatos.Preparar("credito", "movimientocredito", "cliente", "sucursal", "pago");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into cliente (idCliente, creditoMaximo, aplicaCredito) values (5, 5000, 1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into sucursal (idSucursal, descripcion) values (1,'MATRIZ'),(2,'NORTE')");
        }

        private static Credito credito(long idCredito, TipoMovimientoFinanciero tipo, double montoInicial, double monto)
        {
            MovimientosCredito movimiento = new MovimientosCredito
            {
                tipo = tipo, origen = OrigenMovimientoFinanciero.NA, fechaOrigen = DateTime.Now, sucursal = new Sucursal { idSucursal = 1 }, comentarios = "PRUEBA",
                montoInicial = montoInicial, monto = monto, montoFinal = montoInicial + monto, fechaCreacion = DateTime.Now, idFormaPago = -1, referencia = "", usuarioCreacion = "ANA"
            };
            // Only payments get a processing branch, which later reads back as NORTE on the charge
            // they settle.
            if (tipo == TipoMovimientoFinanciero.Abono)
                movimiento.sucursalProceso = new Sucursal { idSucursal = 2 };
            return new Credito
            {
                idCredito = idCredito, cliente = new Cliente { idCliente = 5 }, creditoActual = movimiento.montoFinal, fechaCreacion = DateTime.Now, usuarioCreacion = "ANA",
                movimientos = new List<MovimientosCredito> { movimiento }
            };
        }

        [Fact]
        public void unClienteSinCreditoTraeSuLimiteYElPrimerCargoCreaElCredito()
        {
            // A client with credit enabled but no credit yet comes back with id 0, zero balance,
            // its limit and no movements.
            Credito sinCredito = modelo.buscarSaldoCliente(5, DateTime.Now.AddMonths(-6), 0, false);
            Assert.Equal(new object[] { 0L, 0.0, 5000.0, 0 }, new object[] { sinCredito.idCredito, sinCredito.creditoActual, sinCredito.creditoMaximo, sinCredito.movimientos.Count });
            // A client missing from the table gives null.
            Assert.Null(modelo.buscarSaldoCliente(6, DateTime.Now, 0, false));

            // idCredito 0 makes guardar create the credit, and the returned id is positive.
            long id = modelo.guardar(credito(0, TipoMovimientoFinanciero.Credito, 0, -500));
            Assert.True(id > 0);
            Credito leido = modelo.buscarSaldoCliente(5, DateTime.Now.AddMonths(-6), 0, false);
            Assert.Equal(new object[] { id, -500.0, 5000.0, "MATRIZ", false }, new object[] { leido.idCredito, leido.creditoActual, leido.creditoMaximo, leido.movimientos.Single().sucursalStr, leido.movimientos[0].procesado });
            // The date argument filters movements, so starting tomorrow excludes today's charge.
            Assert.Empty(modelo.buscarSaldoCliente(5, DateTime.Now.AddDays(1), 0, false).movimientos);
            // With the last argument true, the lookup goes by credit id and ignores client and
            // date; an unknown credit id gives null.
            Assert.Equal(id, modelo.buscarSaldoCliente(0, DateTime.MinValue, id, true).idCredito);
            Assert.Null(modelo.buscarSaldoCliente(5, DateTime.MinValue, id + 1, true));
        }

        [Fact]
        public void unAbonoActualizaElSaldoProcesaLosCargosElegidosYRegistraSusPagos()
        {
            long id = modelo.guardar(credito(0, TipoMovimientoFinanciero.Credito, 0, -500));
            // The charge's own id is needed to mark it for settlement.
            long idCargo = modelo.buscarSaldoCliente(5, DateTime.MinValue, 0, false).movimientos.Single().idMovimientoCredito;
            // Ids come from the clock at 10 ms steps; the form never saves twice that fast.
            System.Threading.Thread.Sleep(20);
            Credito abono = credito(id, TipoMovimientoFinanciero.Abono, -500, 500);
            // creditosProcesar lists the charge ids this payment settles.
            abono.creditosProcesar = new List<long> { idCargo };
            // The payment record is saved along with the credit and checked below through its
            // idElemento 77.
            abono.pagos = new List<Pago> { new Pago { elemento = Elemento.Venta, idElemento = 77, formaPago = new FormaPago { idFormaPago = 1 }, monto = 500, fecha = DateTime.Now, estatus = EstatusPago.VIGENTE } };
            Assert.Equal(id, modelo.guardar(abono));

            Credito leido = modelo.buscarSaldoCliente(5, DateTime.MinValue, 0, false);
            MovimientosCredito cargo = leido.movimientos.Single(m => m.idMovimientoCredito == idCargo);
            // The balance is back to 0 with two movements, and the charge is flagged processed and
            // selected, with NORTE as its processing branch.
            Assert.Equal(new object[] { 0.0, 2, true, true, "NORTE" }, new object[] { leido.creditoActual, leido.movimientos.Count, cargo.procesado, cargo.seleccionado, cargo.sucursalProcesoStr });
            Assert.Equal(1L, Convert.ToInt64(BaseDatos.Valor(BaseDatos.SUCURSAL, "select count(*) from pago where idElemento=77")));
            // A payment for a credit id that does not exist returns 0 instead of an id.
            Assert.Equal(0L, modelo.guardar(credito(id + 1, TipoMovimientoFinanciero.Abono, 0, 1)));

            ReporteDTO reporte = new ReporteModelo().buscarSaldoClienteCredito(new ReporteDTO { idCredito = id, fechaInicio = DateTime.Now.AddMonths(-6) });
            // The report labels each movement's tipo, with the charge listed before the payment.
            Assert.Equal(new[] { "CARGO", "ABONO" }, reporte.reporte.Rows.Cast<System.Data.DataRow>().Select(r => r["tipo"].ToString()));
        }

        [Fact]
        public void elCreditoYSusMovimientosSeMigranConSusIds()
        {
            long id = modelo.guardar(credito(0, TipoMovimientoFinanciero.Credito, 0, -500));
            // The credit and its movement are read by id so they can be replayed as migration
            // data.
            Credito origen = modelo.buscarSaldoCliente(0, DateTime.MinValue, id, true);
            MovimientosCredito movimiento = modelo.obtenerMovimientoCreditoPorId(origen.movimientos.Single().idMovimientoCredito);
            Assert.Null(modelo.obtenerMovimientoCreditoPorId(movimiento.idMovimientoCredito + 1));

            // A second model on the INTERNET connection receives the credit and its movement as
            // inserts, then each again as an update.
            CreditoModelo central = new CreditoModelo { tipoConexion = TipoConexion.INTERNET };
            central.guardaMigradoDescargado(origen, TipoMovimiento.INSERTAR);
            central.guardaMigradoDescargado(movimiento, TipoMovimiento.INSERTAR);
            movimiento.procesado = true;
            central.guardaMigradoDescargado(movimiento, TipoMovimiento.ACTUALIZACION);
            origen.creditoActual = -200;
            central.guardaMigradoDescargado(origen, TipoMovimiento.ACTUALIZACION);

            Credito migrado = central.buscarSaldoCliente(0, DateTime.MinValue, id, true);
            // The migrated credit shows both updates, a balance of -200 and the processed flag,
            // while the movement amount stays -500.
            Assert.Equal(new object[] { -200.0, -500.0, true }, new object[] { migrado.creditoActual, migrado.movimientos.Single().monto, migrado.movimientos[0].procesado });
        }
    }
}
