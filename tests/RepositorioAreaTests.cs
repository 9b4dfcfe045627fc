/*
 * Tests AreaModelo's catalog and employee-area assignments. In the seed data, employee 10 manages
 * areas 1 to 3, area 3 is inactive, and area 4's manager 99 has no empleado row. Employee 10 is
 * assigned only to area 1, since area 2's assignment belongs to employee 11.
 */
using Domain.Models;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioAreaTests
    {
        private readonly AreaModelo modelo = new AreaModelo();

        public RepositorioAreaTests()
        {
            BaseDatos.Preparar("area", "empleadoarea", "empleado", "persona");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into persona (idPersona, nombre, apellidoPaterno, apellidoMaterno) values (1,'ANA','LOPEZ','RUIZ')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into empleado (idEmpleado, idPersona) values (10,1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into area (idArea, descripcion, estatus, idEmpleado) values (1,'VENTAS',1,10),(2,'ALMACEN',1,10),(3,'BAJA',0,10),(4,'SIN ENCARGADO',1,99)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into empleadoarea (idEmpleadoArea, idArea, idEmpleado) values (1,1,10),(2,2,11)");
        }

        [Fact]
        public void elCatalogoTraeLasAreasActivasConEncargadoYElComboEmpiezaConSeleccione()
        {
            // Only areas 1 and 2 are active with an existing manager. The order is not asserted,
            // hence the sort.
            Assert.Equal(new long[] { 1, 2 }, modelo.catalogo(false).Select(a => a.idArea).OrderBy(x => x));
            Assert.Equal(new long[] { -1 }, modelo.catalogo(true).Take(1).Select(a => a.idArea));
        }

        [Fact]
        public void lasAreasDelEmpleadoMarcanLasAsignadasYSoloAsignadasFiltra()
        {
            // Unfiltered, all four areas come back sorted by description whatever their estatus or
            // manager, and only area 1 is marked seleccionado.
            Assert.Equal(new[] { "ALMACEN", "BAJA", "SIN ENCARGADO", "VENTAS" }, modelo.empleadoAreas(10, false, false).Select(a => a.descripcion));
            Assert.Equal(new long[] { 1 }, modelo.empleadoAreas(10, false, false).Where(a => a.seleccionado).Select(a => a.idArea));
            // The second flag adds the -1 placeholder and the third keeps only assigned areas.
            Assert.Equal(new long[] { -1, 1 }, modelo.empleadoAreas(10, true, true).Select(a => a.idArea));
        }

        [Fact]
        public void agregarYQuitarCambianLasAreasAsignadasDelEmpleado()
        {
            // A first argument of false adds the assignment and true removes it.
            modelo.agregarQuitarArea(false, 10, 2, false);
            Assert.Equal(new long[] { 1, 2 }, modelo.empleadoAreas(10, false, true).Select(a => a.idArea).OrderBy(x => x));
            modelo.agregarQuitarArea(true, 10, 1, false);
            Assert.Equal(new long[] { 2 }, modelo.empleadoAreas(10, false, true).Select(a => a.idArea));
        }
    }
}
