using Domain.Models;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioCalendarioClasificacionTests
    {
        public RepositorioCalendarioClasificacionTests()
        {
            BaseDatos.Preparar("calendarioclasificacion");
        }

        [Fact]
        public void lasEjecucionesVanDeLaUltimaALaPrimeraConSuPeriodo()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into calendarioclasificacion (idCalendarioClasificacion, fechaInicial, fechaFinal) values (1,'2024-01-01','2024-03-31'),(2,'2024-04-01','2024-06-30')");
            Assert.Equal(new[] { "2 01/04/2024 - 30/06/2024", "1 01/01/2024 - 31/03/2024" }, new CalendarioClasificacionModelo().listaEjecuciones().Select(c => c.idCalendarioClasificacion + " " + c.textoClasificacion));
        }
    }
}
