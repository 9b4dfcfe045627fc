/*
 * Exercises extra-day records: RepositorioDiaExtra inserts them, and DiaExtraModelo reads,
 * updates, checks duplicates and lists them. Each fact starts from employees 10 and 20, whose
 * person rows supply the full name the listing returns. The registrar helper is the only insert
 * path. The facts then read a record back, change its status, save it through guardar and check
 * what was stored.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using Domain.Models;
using System;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioDiaExtraTests
    {
        private readonly RepositorioDiaExtra repositorio = new RepositorioDiaExtra();
        private readonly DiaExtraModelo modelo = new DiaExtraModelo();
        /// <summary>
        /// A fixed mid-morning time, so checks can compare the same calendar day at another hour
        /// and the following day.
        /// </summary>
        private static readonly DateTime dia = new DateTime(2024, 6, 3, 10, 30, 0);

        public RepositorioDiaExtraTests()
        {
            BaseDatos.Preparar("diaextra", "empleado", "persona");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into persona (idPersona, nombre, apellidoPaterno, apellidoMaterno) values (1,'JUAN','PEREZ','LOPEZ'),(2,'EVA','RUIZ','SOTO')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into empleado (idEmpleado, idPersona) values (10,1),(20,2)");
        }

        /// <summary>
        /// Inserts a SOLICITUD request for branch 1 with fechaNomina at DateTime.MinValue and
        /// returns the id entityAdd gives back. Passing 0 as the id makes the repository generate
        /// one.
        /// </summary>
        private long registrar(long idDiaExtra, long idEmpleado, DateTime fecha, double monto)
        {
            return repositorio.entityAdd(new DiaExtra
            {
                idDiaExtra = idDiaExtra,
                empleado = new Empleado { idEmpleado = idEmpleado }, fechaDiaExtra = fecha, monto = monto, sucursal = new Sucursal { idSucursal = 1 },
                comentarios = "", estatus = EstatusDiaExtra.SOLICITUD, fechaNomina = DateTime.MinValue, usuarioCreacion = "ANA",
                fechaCreacion = fecha, fechaModificacion = fecha, usuarioModificacion = "ANA"
            }, TipoConexion.Default);
        }

        [Fact]
        public void registraUnDiaExtraConSuMontoYValidaQueNoSeRepitaLaFecha()
        {
            long id = registrar(0, 10, dia, 150.5);
            // With id 0 the generated id has 18 digits and starts with 44.
            Assert.Matches("^44[0-9]{16}$", id.ToString());

            DiaExtra leido = modelo.diaExtraPorId(id);
            // A fechaNomina of DateTime.MinValue reads back with a null fechaNominaStr.
            Assert.Equal(new object[] { 10L, dia, 150.5, EstatusDiaExtra.SOLICITUD, null },
                new object[] { leido.empleado.idEmpleado, leido.fechaDiaExtra, leido.monto, leido.estatus, leido.fechaNominaStr });
            // An id that was never inserted yields null, not an empty object.
            Assert.Null(modelo.diaExtraPorId(1));

            // The duplicate check compares only the day: 18:00 on the same date matches and the
            // next day does not. Employee 20 has no request on that date.
            Assert.True(modelo.validaDiaExtraExistente(10, dia.Date.AddHours(18)));
            Assert.False(modelo.validaDiaExtraExistente(10, dia.AddDays(1)));
            Assert.False(modelo.validaDiaExtraExistente(20, dia));
        }

        [Fact]
        public void elListadoFiltraPorEstatusYFechasYTraeElNombreDelEmpleado()
        {
            DiaExtra autorizado = modelo.diaExtraPorId(registrar(0, 10, dia, 200));
            registrar(2, 20, dia.AddDays(10), 300);
            autorizado.estatus = EstatusDiaExtra.AUTORIZADO;
            autorizado.comentarios = "OK";
            autorizado.fechaNomina = new DateTime(2024, 6, 15);
            // guardar returns the id of the record it updated.
            Assert.Equal(autorizado.idDiaExtra, modelo.guardar(autorizado));

            // First flag set: the listing filters by estatus and returns the employee's name as
            // nombre, apellidoPaterno and apellidoMaterno joined by spaces.
            DiaExtra listado = modelo.listadoDiasExtra(dia, dia, EstatusDiaExtra.AUTORIZADO, true, false, false).Single();
            Assert.Equal(new object[] { autorizado.idDiaExtra, "JUAN PEREZ LOPEZ", "OK", 200.0, new DateTime(2024, 6, 15) },
                new object[] { listado.idDiaExtra, listado.empleadoStr, listado.comentarios, listado.monto, listado.fechaNomina });

            // All flags off: neither estatus nor dates filter, so both records come back, although
            // the second lies ten days outside the range.
            Assert.Equal(2, modelo.listadoDiasExtra(dia, dia, EstatusDiaExtra.RECHAZADO, false, false, false).Count);
            // Second flag: the range applies to fechaDiaExtra, so only employee 20's request, ten
            // days after dia, falls between dia plus 5 and dia plus 10 days.
            Assert.Equal(20, modelo.listadoDiasExtra(dia.AddDays(5), dia.AddDays(10), EstatusDiaExtra.SOLICITUD, false, true, false).Single().empleado.idEmpleado);
            // Third flag: the range applies to fechaNomina, which only employee 10's authorized
            // record has set to that day.
            Assert.Equal(10, modelo.listadoDiasExtra(new DateTime(2024, 6, 15), new DateTime(2024, 6, 15), EstatusDiaExtra.SOLICITUD, false, false, true).Single().empleado.idEmpleado);
            // When nothing matches, the listing returns null rather than an empty list.
            Assert.Null(modelo.listadoDiasExtra(dia, dia, EstatusDiaExtra.RECHAZADO, true, false, false));
        }

        [Fact]
        public void alRechazarSeGuardaElUsuarioDelCorte()
        {
            DiaExtra rechazado = modelo.diaExtraPorId(registrar(0, 10, dia, 200));
            rechazado.estatus = EstatusDiaExtra.RECHAZADO;
            rechazado.usuarioCorte = "CAJA1";
            modelo.guardar(rechazado);

            DiaExtra leido = modelo.diaExtraPorId(rechazado.idDiaExtra);
            // A rejection keeps usuarioCorte and leaves fechaNomina at DateTime.MinValue.
            Assert.Equal(new object[] { EstatusDiaExtra.RECHAZADO, "CAJA1", DateTime.MinValue }, new object[] { leido.estatus, leido.usuarioCorte, leido.fechaNomina });
            // Saving a record whose id is not in the table returns 0.
            Assert.Equal(0, modelo.guardar(new DiaExtra { idDiaExtra = 1, empleado = new Empleado() }));
        }
    }
}
