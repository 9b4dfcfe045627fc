/*
 * Checks AdquisicionModelo against the branch database. The constructor resets the acquisition,
 * concept catalog, employee and product tables and seeds them. The test then reads employee 4's
 * acquisitions and the product lines of one acquisition.
 */
using Domain.Models;
using System.Data;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioAdquisicionTests
    {
        private readonly AdquisicionModelo modelo = new AdquisicionModelo();

        public RepositorioAdquisicionTests()
        {
            BaseDatos.Preparar("adquisicionempleado", "productoadquisicion", "catalogoadquisicion", "empleado", "producto");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into empleado (idEmpleado) values (4),(5)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into catalogoadquisicion (codigo, descripcion) values ('M','MATERIAL')");
            // Employee 4 has three acquisitions, but only two use concept M, the one catalog
            // entry. The expected count of 2 therefore means rows with concept X are left out.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into adquisicionempleado (idAdquisicionEmpleado, idEmpleado, codigoConcepto, monto, fechaCreacion) values " +
                "(1,4,'M',100,'2024-01-01'),(2,4,'M',50,'2024-02-01'),(3,4,'X',9,'2024-03-01'),(4,5,'M',7,'2024-03-01')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, descripcion) values (7,'A7','cemento')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productoadquisicion (idProductoAdquisicion, idAdquisicion, idProducto, cantidad, precio, importe) values (1,2,7,2,25,50),(2,1,7,4,25,100)");
        }

        [Fact]
        public void lasAdquisicionesDelEmpleadoConConceptoDelCatalogoYLosProductosDeLaElegida()
        {
            DataTable adquisiciones = modelo.adquisicionesEmpleado(4);
            Assert.Equal(2, adquisiciones.Rows.Count);
            // Acquisition 2, the later one, must come first, and its id is read back as a long.
            Assert.Equal(2L, adquisiciones.Rows[0]["idAdquisicionEmpleado"]);
            Assert.Equal("MATERIAL", adquisiciones.Rows[0]["concepto"]);
            DataRow producto = Assert.Single(modelo.productosAdquisicion(2).Rows.Cast<DataRow>());
            Assert.Equal("A7", producto["codigoInterno"]);
        }
    }
}
