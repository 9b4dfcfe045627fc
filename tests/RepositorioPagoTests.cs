/*
 * Checks how payments are stored and read back. It covers paying an element, reading its payments
 * joined to the payment form, and consolidated payments that group several elements under one id.
 * It also covers the rule for whether an element counts as paid. Every test starts with empty
 * payment tables and a single payment form, 1 'EFECTIVO'. The helper fixes every field except
 * element, status and amount, so read-back columns can be compared as text.
 */
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioPagoTests
    {
        private readonly PagoModelo modelo = new PagoModelo();

        public RepositorioPagoTests()
        {
            BaseDatos.Preparar("pago", "pagoconsolidado", "formapago");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into formapago (idFormaPago,descripcion) values (1,'EFECTIVO')");
        }

        private static Pago pago(long idElemento, Elemento elemento, EstatusPago estatus, double monto)
        {
            return new Pago { elemento = elemento, idElemento = idElemento, formaPago = new FormaPago { idFormaPago = 1 }, monto = monto, cambio = 20, comision = 1.5,
                referencia = "R1", estatus = estatus, fecha = new DateTime(2024, 5, 1, 10, 0, 0), usuario = "ANA", usuarioReportar = "ANA" };
        }

        [Fact]
        public void pagaUnElementoYLeeSusPagosConLaFormaDePago()
        {
            // pagar takes the whole list (the flag is false here) and returns true once it is
            // stored; both payments belong to ticket 7.
            Assert.True(modelo.pagar(new List<Pago> { pago(7, Elemento.Ticket, EstatusPago.Pagado, 100), pago(7, Elemento.Ticket, EstatusPago.Pagado, 50) }, false));

            DataTable pagos = modelo.pagosElemento(7);
            // Money columns come back with four decimals, so 100 reads as "100.0000"; rows come
            // back in the order they were paid.
            Assert.Equal(new[] { "100.0000", "50.0000" }, pagos.Rows.Cast<DataRow>().Select(r => r["monto"].ToString()));
            DataRow fila = pagos.Rows[0];
            // The description is joined from formapago through idFormaPago 1, and status Pagado
            // reads back as "1".
            Assert.Equal(new object[] { "1", "EFECTIVO", "R1", "1.5000", "20.0000", "1", "ANA" },
                new object[] { fila["idFormaPago"].ToString(), fila["descripcion"], fila["referencia"], fila["comision"].ToString(), fila["cambio"].ToString(), fila["estatus"].ToString(), fila["usuario"] });
            // An element with no payments gives an empty table, not null.
            Assert.Equal(0, modelo.pagosElemento(8).Rows.Count);
        }

        [Fact]
        public void elConsolidadoAgrupaLosElementosBajoUnIdYLosPagosVanAEseId()
        {
            Func<long, PagoConsolidado> elemento = id => new PagoConsolidado { idElemento = id, elemento = Elemento.Remision, tipoElemento = TipoElemento.RemisionNormal, consecutivoElemento = (int)id,
                idSucursalElemento = 3, monto = 10 * id, totalConsolidado = 30, estatus = EstatusPago.Pagado, fechaElemento = new DateTime(2024, 5, 1), fecha = DateTime.Now };
            // Each call gives one new id that is shared by every element in its list, so the two
            // calls must return different ids.
            long primero = modelo.pagoConsolidado(new List<PagoConsolidado> { elemento(1), elemento(2) });
            long segundo = modelo.pagoConsolidado(new List<PagoConsolidado> { elemento(5) });
            Assert.NotEqual(primero, segundo);

            // Looking up element 2 returns its whole group, including element 1, which was
            // consolidated with it in the same call.
            DataTable consolidado = modelo.buscarPagoConsolidado(2);
            Assert.Equal(new[] { "1", "2" }, consolidado.Rows.Cast<DataRow>().Select(r => r["idElemento"].ToString()));
            Assert.All(consolidado.Rows.Cast<DataRow>(), r => Assert.Equal(primero.ToString(), r["idPagoConsolidado"].ToString()));
            // For element 2, the consecutive is (int)2, tipoElemento RemisionNormal is stored as
            // 1, the branch is 3 and the group total is 30.
            Assert.Equal(new object[] { "2", "1", "3", "30.0000" }, new object[] { consolidado.Rows[1]["consecutivoElemento"].ToString(), consolidado.Rows[1]["tipoElemento"].ToString(),
                consolidado.Rows[1]["idSucursalElemento"].ToString(), consolidado.Rows[1]["totalConsolidado"].ToString() });
            // Element 9 is in no group here, so the table is empty.
            Assert.Equal(0, modelo.buscarPagoConsolidado(9).Rows.Count);
        }

        [Fact]
        public void soloCuentaComoPagadoUnPagoConEstatusPagadoDelMismoElemento()
        {
            // Ticket 7 gets only a pending payment, and remision 8 gets a paid one.
            modelo.pagar(new List<Pago> { pago(7, Elemento.Ticket, EstatusPago.Pendiente, 10), pago(8, Elemento.Remision, EstatusPago.Pagado, 10) }, false);
            // Renta 9 is paid only through a consolidated payment.
            modelo.pagoConsolidado(new List<PagoConsolidado> { new PagoConsolidado { idElemento = 9, elemento = Elemento.Renta, estatus = EstatusPago.Pagado } });

            // A pending payment does not count.
            Assert.False(modelo.elementoPagado(7, Elemento.Ticket, 1));
            // A paid payment for the same id but a different element kind does not count either.
            Assert.False(modelo.elementoPagado(8, Elemento.Ticket, 1));
            Assert.True(modelo.elementoPagado(8, Elemento.Remision, 1));
            // A consolidated payment counts as well as a direct one.
            Assert.True(modelo.elementoPagado(9, Elemento.Renta, 1));
        }
    }
}
