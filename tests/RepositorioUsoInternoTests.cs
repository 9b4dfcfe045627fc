/*
 * Saves two internal-use records with one product line each and checks three things: their
 * sequential folios, reading one back by folio with its products, and the internal-use report for
 * today.
 */
using Common.Entities;
using Common.Objetos;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioUsoInternoTests
    {
        private readonly UsoInternoModelo modelo = new UsoInternoModelo();

        public RepositorioUsoInternoTests()
        {
            BaseDatos.Preparar("usointerno", "productousointerno");
        }

        [Fact]
        public void elUsoInternoSeGuardaConSuFolioYSusProductosYLoListaElReporte()
        {
            // Each save assigns the next consecutivo, starting at 1 because the constructor
            // prepares both tables before every test.
            Func<string, UsoInterno> guardar = solicita => modelo.guardar(new UsoInterno { solicita = solicita, autoriza = "LUIS", entrega = "PEDRO", comentarios = "BODEGA", estatus = 1, fechaCreacion = DateTime.Now,
                productosUsoInterno = new List<ProductoUsoInterno> { new ProductoUsoInterno { codigoInterno = "C1", descripcion = "CEMENTO", cantidad = 1.5 } } });

            Assert.Equal(1, guardar("ANA").consecutivo);
            Assert.Equal(2, guardar("JUAN").consecutivo);
            // buscar takes the folio, here 2, which is the second record saved.
            UsoInterno encontrado = modelo.buscar(2);
            Assert.Equal("JUAN PEDRO C1 1.5", string.Format("{0} {1} {2} {3}", encontrado.solicita, encontrado.entrega, encontrado.productosUsoInterno.Single().codigoInterno, encontrado.productosUsoInterno.Single().cantidad));
            DataTable reporte = new ReporteModelo().reporteUsoInterno(new ReporteDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Today }).reporte;
            // The report lists newer folios first and shows estatus 1 as IMPRESO.
            Assert.Equal(new[] { "2 JUAN PEDRO IMPRESO", "1 ANA PEDRO IMPRESO" }, reporte.Rows.Cast<DataRow>().Select(f => string.Format("{0} {1} {2} {3}", f["consecutivo"], f["solicita"], f["entrega"], f["estatus"])).ToArray());
        }
    }
}
