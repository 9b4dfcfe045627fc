using Common.Entities;
using Domain.Models;
using System;
using Xunit;

namespace Pruebas
{
    public class RepositorioRetiroTests
    {
        private readonly RetiroModelo modelo = new RetiroModelo();

        public RepositorioRetiroTests()
        {
            BaseDatos.Preparar("retirodiario");
        }

        [Fact]
        public void elRetiroDelDiaSeCreaYLuegoAcumulaPorUsuario()
        {
            Func<string, double, RetiroDiario> retiro = (usuario, monto) => new RetiroDiario { identificador = 250314, usuarioReportar = usuario, usuarioCreacion = usuario, montoAumentar = monto, fechaCreacion = DateTime.Now };
            Assert.Null(modelo.buscarRetiroDiario(retiro("ANA", 0)));

            Assert.Equal(420, modelo.guardarRetiroDiario(retiro("ANA", 420)).montoActual);
            Assert.Equal(500, modelo.guardarRetiroDiario(retiro("ANA", 80)).montoActual);
            modelo.guardarRetiroDiario(retiro("LUIS", 10));

            Assert.Equal(500, modelo.buscarRetiroDiario(retiro("ANA", 0)).montoActual);
            Assert.Null(modelo.buscarRetiroDiario(new RetiroDiario { identificador = 250315, usuarioReportar = "ANA" }));
        }
    }
}
