using Common.ValueObjects;
using Domain.Models;
using Xunit;

namespace Pruebas
{
    public class RepositorioDevolucionTests
    {
        public RepositorioDevolucionTests()
        {
            BaseDatos.Preparar("devolucion");
        }

        [Fact]
        public void soloCuentaLaDevolucionVigenteDelMismoElemento()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into devolucion (idDevolucion, elemento, idElemento, estatus) values (1,1,10,0),(2,0,11,0),(3,1,12,1)");
            DevolucionModelo modelo = new DevolucionModelo();
            Assert.True(modelo.existeDevolucion(ElementoDevolucion.REMISION, 10));
            Assert.False(modelo.existeDevolucion(ElementoDevolucion.REMISION, 11));
            Assert.True(modelo.existeDevolucion(ElementoDevolucion.Ticket, 11));
            Assert.False(modelo.existeDevolucion(ElementoDevolucion.REMISION, 12));
        }
    }
}
