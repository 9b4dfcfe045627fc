/*
 * Checks the credit-balance model's reads and its copying of balances and their movements to the
 * central database. The constructor seeds two balances for two clients and three movements, two of
 * them on the first balance. Reads by client, by movement id and by balance id can then be
 * compared with known rows, including ids that do not exist. The migration test writes through a
 * model whose connection type is INTERNET. It inserts rows first and then updates them under the
 * same ids.
 */
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioSaldoFavorTests
    {
        private readonly SaldoFavorModelo modelo = new SaldoFavorModelo();

        public RepositorioSaldoFavorTests()
        {
            BaseDatos.Preparar("saldofavor", "movimientosaldofavor");
            // Balance 341 belongs to client 5 with 300, and balance 342 belongs to client 6 with
            // 50.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into saldofavor (idSaldoFavor, idCliente, saldoActual, usuarioCreacion, fechaCreacion) values (341, 5, 300, 'ANA', NOW()), (342, 6, 50, 'ANA', NOW())");
            // Balance 341 gets a credit of 500 and then a charge of -200, which leaves 300; tipo 0
            // reads back as CARGO below.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into movimientosaldofavor (idMovimientoSaldoFavor, idSaldoFavor, tipo, monto, montoFinal, fechaCreacion) values " +
                "(411, 341, 1, 500, 500, '2024-05-01'), (412, 341, 0, -200, 300, '2024-05-02'), (413, 342, 1, 50, 50, '2024-05-01')");
        }

        [Fact]
        public void losMovimientosSonLosDelClienteYSeLeenPorId()
        {
            // Client 5 reaches only movements 411 and 412, through balance 341. Client 7 has no
            // balance and gets an empty list, not null.
            Assert.Equal(new long[] { 411, 412 }, modelo.movimientosSaldoFavor(5).Select(m => m.idMovimientoSaldoFavor));
            Assert.Empty(modelo.movimientosSaldoFavor(7));
            MovimientosSaldoFavor movimiento = modelo.movimientoSaldoFavorPorId(412);
            // idSaldoFavor comes back as long and the amounts as double, so the expected values
            // are written as 341L and -200.0 for Equal to match.
            Assert.Equal(new object[] { 341L, TipoMovimientoFinanciero.CARGO, -200.0, 300.0 }, new object[] { movimiento.idSaldoFavor, movimiento.tipo, movimiento.monto, movimiento.montoFinal });
            Assert.Null(modelo.movimientoSaldoFavorPorId(414));
            SaldoFavor saldo = modelo.saldoFavorPorId(341);
            // The balance comes back with its cliente filled in from idCliente.
            Assert.Equal(new object[] { 5L, 300.0 }, new object[] { saldo.cliente.idCliente, saldo.saldoActual });
            Assert.Null(modelo.saldoFavorPorId(343));
        }

        [Fact]
        public void elSaldoYSusMovimientosSeMigranConSusIds()
        {
            SaldoFavorModelo central = new SaldoFavorModelo { tipoConexion = TipoConexion.INTERNET };
            SaldoFavor saldo = modelo.saldoFavorPorId(341);
            // The inserts must come first: each ACTUALIZACION below overwrites a row already
            // copied under the same id.
            central.guardaMigradoDescargadoSaldoFavor(saldo, TipoMovimiento.INSERTAR);
            central.guardaMigradoDescargadoMovimientoSaldo(modelo.movimientoSaldoFavorPorId(411), TipoMovimiento.INSERTAR);
            central.guardaMigradoDescargadoMovimientoSaldo(modelo.movimientoSaldoFavorPorId(412), TipoMovimiento.INSERTAR);
            saldo.saldoActual = 100;
            central.guardaMigradoDescargadoSaldoFavor(saldo, TipoMovimiento.ACTUALIZACION);
            MovimientosSaldoFavor movimiento = modelo.movimientoSaldoFavorPorId(412);
            movimiento.comentarios = "AJUSTE";
            central.guardaMigradoDescargadoMovimientoSaldo(movimiento, TipoMovimiento.ACTUALIZACION);

            Assert.Equal(100.0, central.saldoFavorPorId(341).saldoActual);
            // Movement 411 was copied without a comment and reads back as an empty string; only
            // 412 carries the updated comment.
            Assert.Equal(new[] { "", "AJUSTE" }, central.movimientosSaldoFavor(5).Select(m => m.comentarios));
        }
    }
}
