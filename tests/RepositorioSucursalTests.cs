/*
 * Seeds two branches and checks the branch catalog, which can open with a placeholder entry of id
 * -1 for a combo box, and checks lookup by id, which gives null for an unknown branch.
 */
using Common.Entities;
using Domain.Models;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioSucursalTests
    {
        public RepositorioSucursalTests()
        {
            BaseDatos.Preparar("sucursal", "configuracionsucursal", "estado");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into sucursal (idSucursal, abreviatura, descripcion) values (1,'MTZ','MATRIZ'),(2,'NTE','NORTE')");
        }

        [Fact]
        public void elCatalogoDeComboEmpiezaConSeleccioneYUnaSucursalInexistenteEsNula()
        {
            SucursalModelo modelo = new SucursalModelo();
            // With true, the -1 entry comes before the seeded branches, which follow in id order.
            Assert.Equal(new long[] { -1, 1, 2 }, modelo.catalogo(true).Select(s => s.idSucursal));
            Assert.Equal(new[] { "MATRIZ", "NORTE" }, modelo.catalogo(false).Select(s => s.descripcion));
            Assert.Equal("NTE", modelo.sucursalPorId(2).abreviatura);
            Assert.Null(modelo.sucursalPorId(9));
        }
    }
}
