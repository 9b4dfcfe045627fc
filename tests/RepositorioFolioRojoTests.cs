/*
 * Drives one red-folio lifecycle for element 5. A new FolioRojo with numeroFolios 2 is saved as
 * two sheets, one sheet's folio is captured and saved back, and the count queries are checked
 * before and after the capture.
 */
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioFolioRojoTests
    {
        private readonly FolioRojoModelo modelo = new FolioRojoModelo();

        public RepositorioFolioRojoTests()
        {
            BaseDatos.Preparar("foliorojo");
        }

        [Fact]
        public void creaUnaHojaPorPaginaYLuegoCapturaSuFolio()
        {
            Assert.Equal(0, modelo.validarFolioRojo(5, Elemento.Remision));
            // Saving the new entity returns 2, matching numeroFolios, and the element then counts
            // two sheets.
            Assert.Equal(2, modelo.guardar(new FolioRojo { idElemento = 5, elemento = Elemento.Remision, numeroFolios = 2, consecutivoElemento = 40, abreviaturaSucursal = "CEN", usuarioCreacion = "ANA", fechaCreacion = DateTime.Now }));
            Assert.Equal(2, modelo.validarFolioRojo(5, Elemento.Remision));
            Assert.Equal(0, modelo.validarFolioRojo(5, Elemento.Envio));
            // INDEFINIDO is expected to count the Remision sheets, while Envio counts none.
            Assert.Equal(2, modelo.validarFolioRojo(5, Elemento.INDEFINIDO));
            // Before any capture both sheets count as uncaptured; after capturing one, the same
            // query gives 1.
            Assert.Equal(2, modelo.validarFolioCapturado(5, Elemento.Remision));

            FolioRojo hoja = modelo.obtenerFoliosRemision(5, Elemento.Remision).First();
            // Fresh sheets carry the parent's consecutive and branch abbreviation, folio 0, and
            // their own consecutive starting at 1.
            Assert.Equal(new object[] { 40, "CEN", 0, 1 }, new object[] { hoja.consecutivoElemento, hoja.abreviaturaSucursal, hoja.folioRojo, hoja.consecutivo });
            hoja.folioRojo = 9001;
            hoja.comentarios = "ok";
            hoja.usuarioCaptura = "LUIS";
            // Saving a sheet read back from the store returns 1 rather than a sheet count.
            Assert.Equal(1, modelo.guardar(hoja));

            Assert.Equal(1, modelo.validarFolioCapturado(5, Elemento.Remision));
            Assert.Equal(1, modelo.validarFolioRojoExistente(9001));
            Assert.Equal(0, modelo.validarFolioRojoExistente(9002));
            Assert.Equal(new[] { 9001, 0 }, modelo.obtenerFoliosRemision(5, Elemento.Remision).Select(f => f.folioRojo));
            // Capturing stamps fechaCaptura with the current date.
            Assert.Equal(DateTime.Today, modelo.obtenerFoliosRemision(5, Elemento.Remision).First().fechaCaptura.Date);
        }
    }
}
