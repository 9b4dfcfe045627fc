using Domain.Models;
using System.Data;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioProveedorTests
    {
        public RepositorioProveedorTests()
        {
            BaseDatos.Preparar("proveedor", "persona", "proveedorproducto");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into persona (idPersona, tipoPersona, nombre, apellidoPaterno, apellidoMaterno) values (1,'F','JUAN','PEREZ','LOPEZ'),(2,'M','CEMENTOS SA','X','Y'),(3,'M','BAJA SA','','')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into proveedor (idProveedor, idPersona, estatus, telefono) values (10,1,1,'555'),(20,2,1,'777'),(30,3,0,'999')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into proveedorproducto (idProveedorProducto, idProveedor, idProducto) values (1,10,7),(2,30,7),(3,20,8)");
        }

        private static string[] filas(DataTable tabla)
        {
            return tabla.Rows.Cast<DataRow>().Select(r => r["idProveedor"] + " " + r["proveedor"] + " " + r["telefono"]).ToArray();
        }

        [Fact]
        public void elCatalogoListaLosActivosPorNombreYEnComboEmpiezaConLaSeleccion()
        {
            Assert.Equal(new[] { "-1 SELECCIONE... ", "20 CEMENTOS SA 777", "10 JUAN PEREZ LOPEZ 555" }, filas(new ProveedorModelo().catalogo(true)));
        }

        [Fact]
        public void losProveedoresDeUnProductoSonSoloLosActivos()
        {
            Assert.Equal(new[] { "10 JUAN PEREZ LOPEZ 555" }, filas(new ProveedorProductoModelo().proveedoresProducto(7)));
        }
    }
}
