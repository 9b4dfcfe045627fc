/*
 * Checks EmpleadoModelo against three seeded employees, one of them with no branch and no client
 * link. The facts read one employee with its person, branch and client, list the catalog and the
 * employees of one position, and copy an employee to the central database with
 * guardaMigradoDescargado.
 */
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioEmpleadoTests
    {
        public RepositorioEmpleadoTests()
        {
            BaseDatos.Preparar("empleado", "persona", "sucursal", "empleadocliente");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into persona (idPersona, nombre, apellidoPaterno, apellidoMaterno) values (1,'JUAN','PEREZ','LOPEZ'),(2,'ANA','DIAZ',''),(3,'LUIS','RUIZ','')");
            // Employee 20 has idSucursal 0 and no empleadocliente row; employees 10 and 30 share
            // position 4.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into empleado (idEmpleado, codigo, idPersona, idSucursal, idPuesto, montoFalta, montoFaltaJustificada) values (10,'E10',1,1,4,300,150),(20,'E20',2,0,5,0,0),(30,'E30',3,1,4,0,0)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into sucursal (idSucursal, descripcion) values (1,'MATRIZ'); insert into empleadocliente (idCliente, idEmpleado) values (99,10)");
        }

        [Fact]
        public void unEmpleadoTraeSuPersonaSucursalYClienteYSeMigraConSuId()
        {
            EmpleadoModelo modelo = new EmpleadoModelo();
            Empleado empleado = modelo.empleadoPorId(10);
            Assert.Equal("E10 JUAN PEREZ LOPEZ 1 MATRIZ 99 300 150", string.Join(" ", empleado.codigo, empleado.persona.nombre, empleado.persona.apellidoPaterno, empleado.persona.apellidoMaterno, empleado.sucursal.idSucursal, empleado.sucursal.descripcion, empleado.empleadoCliente.idCliente, empleado.montoFalta.ToString("0"), empleado.montoFaltaJustificada.ToString("0")));
            Empleado sinSucursal = modelo.empleadoPorId(20);
            // Without a matching branch or client row, those references stay null rather than
            // empty objects.
            Assert.Null(sinSucursal.sucursal);
            Assert.Null(sinSucursal.empleadoCliente);
            Assert.Null(modelo.empleadoPorId(40));
            // catalogo(false) returns all three employees, in E10, E20, E30 order.
            Assert.Equal(new[] { "E10", "E20", "E30" }, modelo.catalogo(false).Select(e => e.codigo));

            // An insert followed by an update of the same employee through INTERNET leaves the
            // central row with the new code and the original person, branch and position.
            modelo.tipoConexion = TipoConexion.INTERNET;
            modelo.guardaMigradoDescargado(empleado, TipoMovimiento.INSERTAR);
            empleado.codigo = "E11";
            modelo.guardaMigradoDescargado(empleado, TipoMovimiento.ACTUALIZACION);
            Assert.Equal("E11 1 1 4", BaseDatos.Valor(BaseDatos.CENTRAL, "select concat_ws(' ',codigo,idPersona,idSucursal,idPuesto) from empleado where idEmpleado=10"));
        }

        [Fact]
        public void losChoferesSonLosDelPuestoPorNombre()
        {
            var choferes = new EmpleadoModelo().catalogoEmpleadosPorPuesto(new Puesto { idPuesto = 4 }, true);
            // Passing true puts a placeholder with id -1 first. The rest are only position 4's
            // employees, with names joined and an empty surname dropped, as for employee 30.
            Assert.Equal(new[] { "-1 SELECCIONE...", "10 JUAN PEREZ LOPEZ", "30 LUIS RUIZ" }, choferes.Select(c => c.idEmpleado + " " + c.chofer));
        }
    }
}
