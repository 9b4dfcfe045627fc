using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioDiaExtraTests
    {
        private readonly RepositorioDiaExtra repositorio = new RepositorioDiaExtra();
        private static readonly DateTime dia = new DateTime(2024, 6, 3, 10, 30, 0);

        public RepositorioDiaExtraTests()
        {
            BaseDatos.Preparar("diaextra", "empleado", "persona");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into persona (idPersona, nombre, apellidoPaterno, apellidoMaterno) values (1,'JUAN','PEREZ','LOPEZ'),(2,'EVA','RUIZ','SOTO')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into empleado (idEmpleado, idPersona) values (10,1),(20,2)");
        }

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
            Assert.Matches("^44[0-9]{16}$", id.ToString());

            DiaExtra leido = repositorio.diaExtraPorId(id, TipoConexion.Default);
            Assert.Equal(new object[] { 10L, dia, 150.5, EstatusDiaExtra.SOLICITUD, null },
                new object[] { leido.empleado.idEmpleado, leido.fechaDiaExtra, leido.monto, leido.estatus, leido.fechaNominaStr });
            Assert.Null(repositorio.diaExtraPorId(1, TipoConexion.Default));

            Assert.True(repositorio.validaDiaExtraExistente(10, dia.Date.AddHours(18), TipoConexion.Default));
            Assert.False(repositorio.validaDiaExtraExistente(10, dia.AddDays(1), TipoConexion.Default));
            Assert.False(repositorio.validaDiaExtraExistente(20, dia, TipoConexion.Default));
        }

        [Fact]
        public void elListadoFiltraPorEstatusYFechasYTraeElNombreDelEmpleado()
        {
            DiaExtra autorizado = repositorio.diaExtraPorId(registrar(0, 10, dia, 200), TipoConexion.Default);
            registrar(2, 20, dia.AddDays(10), 300);
            autorizado.estatus = EstatusDiaExtra.AUTORIZADO;
            autorizado.comentarios = "OK";
            autorizado.fechaNomina = new DateTime(2024, 6, 15);
            Assert.Equal(autorizado.idDiaExtra, repositorio.entityUpdate(autorizado, TipoConexion.Default));

            DiaExtra listado = repositorio.listadoDiasExtra(dia, dia, EstatusDiaExtra.AUTORIZADO, true, false, false, TipoConexion.Default).Single();
            Assert.Equal(new object[] { autorizado.idDiaExtra, "JUAN PEREZ LOPEZ", "OK", 200.0, new DateTime(2024, 6, 15) },
                new object[] { listado.idDiaExtra, listado.empleadoStr, listado.comentarios, listado.monto, listado.fechaNomina });

            Assert.Equal(2, repositorio.listadoDiasExtra(dia, dia, EstatusDiaExtra.RECHAZADO, false, false, false, TipoConexion.Default).Count);
            Assert.Equal(20, repositorio.listadoDiasExtra(dia.AddDays(5), dia.AddDays(10), EstatusDiaExtra.SOLICITUD, false, true, false, TipoConexion.Default).Single().empleado.idEmpleado);
            Assert.Equal(10, repositorio.listadoDiasExtra(new DateTime(2024, 6, 15), new DateTime(2024, 6, 15), EstatusDiaExtra.SOLICITUD, false, false, true, TipoConexion.Default).Single().empleado.idEmpleado);
            Assert.Null(repositorio.listadoDiasExtra(dia, dia, EstatusDiaExtra.RECHAZADO, true, false, false, TipoConexion.Default));
        }

        [Fact]
        public void alRechazarSeGuardaElUsuarioDelCorte()
        {
            DiaExtra rechazado = repositorio.diaExtraPorId(registrar(0, 10, dia, 200), TipoConexion.Default);
            rechazado.estatus = EstatusDiaExtra.RECHAZADO;
            rechazado.usuarioCorte = "CAJA1";
            repositorio.entityUpdate(rechazado, TipoConexion.Default);

            DiaExtra leido = repositorio.diaExtraPorId(rechazado.idDiaExtra, TipoConexion.Default);
            Assert.Equal(new object[] { EstatusDiaExtra.RECHAZADO, "CAJA1", DateTime.MinValue }, new object[] { leido.estatus, leido.usuarioCorte, leido.fechaNomina });
            Assert.Equal(0, repositorio.entityUpdate(new DiaExtra { idDiaExtra = 1, empleado = new Empleado() }, TipoConexion.Default));
        }
    }
}
