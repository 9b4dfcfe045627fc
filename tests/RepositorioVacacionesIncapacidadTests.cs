/*
 * Tests leave and sick-leave requests through their model. A helper builds a request for one
 * employee at branch 1 that starts on a chosen day of a fixed month. The tests save and update a
 * request and read it by id. They filter the listing by employee, branch and date, and check that
 * the listing joins the employee's full name and the concept description.
 */
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioVacacionesIncapacidadTests
    {
        private readonly VacacionesIncapacidadModelo modelo = new VacacionesIncapacidadModelo();

        public RepositorioVacacionesIncapacidadTests()
        {
            BaseDatos.Preparar("vacacionesincapacidad");
        }

        /// <summary>
        /// fechaFin is diaInicio + 4 and fechaReincorporacion is diaInicio + 5, so day 10 gives an
        /// end on day 14 and a return on day 15. A diaInicio above 26 goes past the month's last
        /// day, and the DateTime constructor throws.
        /// </summary>
        private static VacacionesIncapacidad solicitud(long idEmpleado, int diaInicio)
        {
            return new VacacionesIncapacidad
            {
                empleado = new Empleado { idEmpleado = idEmpleado }, sucursal = new Sucursal { idSucursal = 1 }, codigoConcepto = "VAC", monto = 500, autoriza = "ANA", comentarios = "",
                fechaSolicitud = new DateTime(2024, 5, 1), fechaPago = new DateTime(2024, 5, 1), fechaInicio = new DateTime(2024, 5, diaInicio), fechaFin = new DateTime(2024, 5, diaInicio + 4),
                fechaReincorporacion = new DateTime(2024, 5, diaInicio + 5), fechaCreacion = DateTime.Now, usuarioCreacion = "ANA", fechaModificacion = DateTime.Now, usuarioModificacion = "ANA"
            };
        }

        [Fact]
        public void guardaYActualizaUnaSolicitudYLaLeePorId()
        {
            VacacionesIncapacidad nueva = solicitud(7, 10);
            long id = modelo.guardar(nueva);
            // The first save returns a positive new id. Saving the same object again updates that
            // row and returns the same id.
            Assert.True(id > 0);
            nueva.estatus = EstatusVacacionesIncapacidades.REINCORPORADO;
            Assert.Equal(id, modelo.guardar(nueva));

            VacacionesIncapacidad leida = modelo.vacacionesIncapacidadPorId(id);
            Assert.Equal(new object[] { 7L, EstatusVacacionesIncapacidades.REINCORPORADO, 500.0, new DateTime(2024, 5, 14) },
                new object[] { leida.empleado.idEmpleado, leida.estatus, leida.monto, leida.fechaFin });
            // Only one row was saved in this test, so id + 1 finds nothing and gives null.
            Assert.Null(modelo.vacacionesIncapacidadPorId(id + 1));
        }

        [Fact]
        public void elListadoEsDelEmpleadoODeLaSucursalYPorFechaSoloLasQueLaAbarcan()
        {
            long primera = modelo.guardar(solicitud(7, 1));
            long segunda = modelo.guardar(solicitud(7, 10));
            modelo.guardar(solicitud(8, 10));
            // Employee 7 at branch 1 has two requests, listed with the later one first.
            Assert.Equal(new long[] { segunda, primera }, modelo.listadoVacacionesIncapacidad(7, 1, DateTime.Now, false, null).Select(v => (long)v.idVacacionesIncapacidad));
            // Employee 0 lists every request at branch 1, from both employees.
            Assert.Equal(3, modelo.listadoVacacionesIncapacidad(0, 1, DateTime.Now, false, null).Count);
            // With true, only requests whose span covers the given date remain: days 10 to 14
            // cover day 12, and days 1 to 5 do not.
            Assert.Equal(new long[] { segunda }, modelo.listadoVacacionesIncapacidad(7, 1, new DateTime(2024, 5, 12), true, null).Select(v => (long)v.idVacacionesIncapacidad));
            // Branch 2 has no requests, so the listing is empty.
            Assert.Empty(modelo.listadoVacacionesIncapacidad(7, 2, new DateTime(2024, 5, 12), false, null));
        }

        [Fact]
        public void elListadoDaElNombreDelEmpleadoYElConcepto()
        {
            // Only this test seeds person, employee and concept rows, so only here does the
            // listing's join find a name and a concept.
            BaseDatos.Preparar("persona", "empleado", "conceptonomina");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into persona (idPersona, nombre, apellidoPaterno, apellidoMaterno) values (1,'JUAN','PEREZ','LOPEZ')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into empleado (idEmpleado, codigo, idPersona) values (7,'E7',1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into conceptonomina (idConceptoNomina, codigoConcepto, descripcion) values (1,'VAC','VACACIONES')");
            modelo.guardar(solicitud(7, 1));
            VacacionesIncapacidad leida = Assert.Single(modelo.listadoVacacionesIncapacidad(7, 1, DateTime.Now, false, null));
            // empleadoStr joins the first name and both surnames with spaces;
            // fechaReincorporacionStr comes back empty for this request.
            Assert.Equal(new[] { "JUAN PEREZ LOPEZ", "VACACIONES", "" }, new[] { leida.empleadoStr, leida.concepto, leida.fechaReincorporacionStr });
        }
    }
}
