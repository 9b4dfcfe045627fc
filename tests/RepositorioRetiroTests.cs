/*
 * Runs the daily-withdrawal and withdrawal models against tables reset before every test. One test
 * shows that the first save for a day key and user creates the daily record, and that later saves
 * add to its running amount. The other test saves withdrawals against today's record, checks their
 * sequential folios and what they take off the daily amount, and reads them back through the
 * withdrawal report.
 */
using Common.Entities;
using Domain.Models;
using Common.Objetos;
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioRetiroTests
    {
        private readonly RetiroModelo modelo = new RetiroModelo();

        public RepositorioRetiroTests()
        {
            // xUnit builds a new instance for every test, so both tables are prepared again each
            // time; the folios starting at 1 below depend on that.
            BaseDatos.Preparar("retirodiario", "retiro");
        }

        [Fact]
        public void elRetiroDelDiaSeCreaYLuegoAcumulaPorUsuario()
        {
            // All calls share one fixed day key. The first save starts montoActual at the amount,
            // and each later save adds montoAumentar, so 420 then 80 gives 500.
            Func<string, double, RetiroDiario> retiro = (usuario, monto) => new RetiroDiario { identificador = 250314, usuarioReportar = usuario, usuarioCreacion = usuario, montoAumentar = monto, fechaCreacion = DateTime.Now };
            Assert.Null(modelo.buscarRetiroDiario(retiro("ANA", 0)));

            Assert.Equal(420, modelo.guardarRetiroDiario(retiro("ANA", 420)).montoActual);
            Assert.Equal(500, modelo.guardarRetiroDiario(retiro("ANA", 80)).montoActual);
            // A second user on the same day key gets a record of their own, and the first user's
            // total stays 500.
            modelo.guardarRetiroDiario(retiro("LUIS", 10));

            Assert.Equal(500, modelo.buscarRetiroDiario(retiro("ANA", 0)).montoActual);
            // The same user under a different day key has no record.
            Assert.Null(modelo.buscarRetiroDiario(new RetiroDiario { identificador = 250315, usuarioReportar = "ANA" }));
        }

        [Fact]
        public void elRetiroSeGuardaConSuFolioSeDescuentaDelDiaYLoListaElReporte()
        {
            // The day key for today is the date written as a six-digit yyMMdd number.
            int hoy = int.Parse(DateTime.Today.ToString("yyMMdd"));
            modelo.guardarRetiroDiario(new RetiroDiario { identificador = hoy, usuarioReportar = "ANA", usuarioCreacion = "ANA", montoAumentar = 500, fechaCreacion = DateTime.Now });
            Func<decimal, decimal, Retiro> retiro = (disponible, monto) => modelo.guardarRetiro(new Retiro { identificador = hoy, montoDisponible = disponible, montoRetirado = monto, usuarioCreacion = "ANA", usuarioAutoriza = "LUIS", fechaCreacion = DateTime.Now });

            Assert.Equal(1, retiro(500, 300).consecutivo);
            Assert.Equal(2, retiro(200, 50).consecutivo);
            // Both withdrawals come off the 500 saved above: 500 − 300 − 50 = 150.
            Assert.Equal(150, modelo.buscarRetiroDiario(new RetiroDiario { identificador = hoy, usuarioReportar = "ANA" }).montoActual);
            // Rows are sorted by folio text so the comparison does not depend on the report's row
            // order; with single-digit folios, text order and numeric order agree.
            DataRow[] filas = new ReporteModelo().reporteRetiros(new ReporteDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Today }).reporte.Rows.Cast<DataRow>().OrderBy(f => f["consecutivo"].ToString()).ToArray();
            // The report's usuarioReportar column carries the authorizing user, not the creator.
            Assert.Equal(new[] { "1 300.00 0.00 LUIS", "2 50.00 150.00 LUIS" }, filas.Select(f => string.Format("{0} {1} {2} {3}", f["consecutivo"], f["montoRetirado"], f["montoNoRetirado"], f["usuarioReportar"])).ToArray());
        }
    }
}
