/*
 * Checks that the ticket sales report and DevolucionModelo.existeDevolucion both tell returns
 * apart by their elemento kind and leave out a return whose estatus is 1.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioDevolucionTests
    {
        public RepositorioDevolucionTests()
        {
            // xUnit builds a new instance for every fact, so this preparation runs before each
            // one.
            BaseDatos.Preparar("devolucion", "ticket");
        }

        [Fact]
        public void laDevolucionQueElReporteDeTicketsListaEsLaQueSeBuscaDelTicket()
        {
            // Returns 1 and 3 have elemento 2, return 2 has elemento 1, and only return 3 has
            // estatus 1.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into devolucion (idDevolucion, consecutivo, elemento, idElemento, estatus, fechaCreacion) values (1,1,2,10,0,now()),(2,2,1,11,0,now()),(3,3,2,12,1,now())");
            ReporteDTO tickets = new ReporteDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Today, sucursal = new Sucursal { idSucursal = 1 }, elemento = new Documento { idDocumento = 1 } };
            // Only the return with elemento 1 is listed: return 2, whose consecutivo 2 comes back
            // formatted as D-002.
            Assert.Equal(new[] { "D-002" }, new ReporteModelo().reporteVentas(tickets).reporte.Rows.Cast<DataRow>().Select(r => r["consecutivo"].ToString()));
            DevolucionModelo modelo = new DevolucionModelo();
            Assert.True(modelo.existeDevolucion(ElementoDevolucion.Ticket, 11));
            // Elemento 2 answers to REMISION and elemento 1 to Ticket. Id 12 is refused even
            // though its elemento matches, because its estatus is 1.
            Assert.True(modelo.existeDevolucion(ElementoDevolucion.REMISION, 10));
            Assert.False(modelo.existeDevolucion(ElementoDevolucion.REMISION, 11));
            Assert.False(modelo.existeDevolucion(ElementoDevolucion.REMISION, 12));
        }
    }
}
