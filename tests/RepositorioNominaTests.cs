/*
 * Seeds branches, payroll concepts, three payroll periods and two employees in the branch
 * database. Covers concept lists, period lookup by date and id, and period listing per branch or
 * for download. Covers payroll movement add, read, update and delete, period save on the server
 * connection, and migration and download between branch and central. Ends with period processing
 * that updates loan and consumption installments and extra days. A model set to SERVIDOR writes
 * where the default model does not read, as the null check after saving through it shows.
 */
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioNominaTests
    {
        private readonly NominaModelo modelo = new NominaModelo();

        public RepositorioNominaTests()
        {
            BaseDatos.Preparar("nomina", "movimientonomina", "conceptonomina", "sucursal", "empleado", "persona", "prestamo", "movimientoprestamo", "consumo", "movimientoconsumo", "diaextra");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into sucursal (idSucursal, descripcion) values (1,'CENTRO'),(2,'NORTE')");
            // Concept 000 is the selection placeholder; modo 0 and 1 split the rest, and 015 and
            // 016 are the leave codes checked below.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into conceptonomina (idConceptoNomina, codigoConcepto, descripcion, modo) values " +
                "(1,'000','SELECCIONE',0),(2,'001','VENTA',1),(3,'005','FALTA AUTORIZADA',0),(4,'015','VACACIONES',1),(5,'016','INCAPACIDAD',1),(6,'023','BONO',1)");
            // Periods 10 and 20 cover the same week 202412 in branches 1 and 2, so branch filters
            // separate them; period 11 is the previous week in branch 1 with estatus 6.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into nomina (idNomina, semana, fechaInicio, fechaFin, fechaBase, idSucursal, estatus, identificador) values " +
                "(10,12,'2024-03-14','2024-03-20','2024-03-16',1,1,202412),(11,11,'2024-03-07','2024-03-13','2024-03-09',1,6,202411),(20,12,'2024-03-14','2024-03-20','2024-03-16',2,1,202412)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into persona (idPersona, nombre, apellidoPaterno, apellidoMaterno) values (1,'JUAN','PEREZ','LOPEZ'),(2,'ANA','RUIZ','DIAZ')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into empleado (idEmpleado, codigo, idPersona) values (1,'E1',1),(2,'E2',2)");
        }

        /// <summary>
        /// Every helper movement belongs to period 10 and is dated 15 March, inside its 14–20 March
        /// range; id 0 asks for a generated id.
        /// </summary>
        private MovimientoNomina movimiento(long idMovimientoNomina, long idEmpleado, string codigoConcepto, double monto)
        {
            return new MovimientoNomina
            {
                idMovimientoNomina = idMovimientoNomina,
                nomina = new Nomina { idNomina = 10 }, empleado = new Empleado { idEmpleado = idEmpleado }, codigoConcepto = codigoConcepto,
                fechaMovimiento = new DateTime(2024, 3, 15), monto = monto, referencia = "R", periodoSemanas = PeriodoSemanas.UNA_SEMANA,
                comentarios = "C", ventanaMovimientos = true, usuarioCreacion = "LUIS", usuarioModificacion = "LUIS", fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now
            };
        }

        [Fact]
        public void losConceptosOcultanLasPercepcionesYLasVacacionesSonEl015YEl016()
        {
            // With the second flag set, 001 and 023 are removed while 015 and 016 stay, even
            // though all four have modo 1.
            Assert.Equal(new[] { "000", "001", "005", "015", "016", "023" }, modelo.listaConceptosNomina(true, false).Select(c => c.codigoConcepto).OrderBy(c => c));
            Assert.Equal(new[] { "000", "005", "015", "016" }, modelo.listaConceptosNomina(true, true).Select(c => c.codigoConcepto).OrderBy(c => c));
            // The leave list holds 015 and 016 plus a selection row whose text is "SELECCIONE..."
            // rather than the stored description.
            Assert.Equal(new[] { "INCAPACIDAD", "SELECCIONE...", "VACACIONES" }, modelo.listaConceptosVacaciones().Select(c => c.descripcion).OrderBy(c => c));
        }

        [Fact]
        public void laNominaDeUnaFechaEsLaDelPeriodoDeEsaSucursalConSusExtremosACualquierHora()
        {
            // A time late on the last day still falls in the period, as does a morning time on the
            // first day, while the day after the end matches nothing.
            Nomina nomina = modelo.nominaPorFecha(new DateTime(2024, 3, 20, 18, 30, 0), 2);
            Assert.Equal(20, nomina.idNomina);
            Assert.Equal(10, modelo.nominaPorFecha(new DateTime(2024, 3, 14, 8, 0, 0), 1).idNomina);
            Assert.Null(modelo.nominaPorFecha(new DateTime(2024, 3, 21), 1));

            nomina = modelo.nominaPorId(11);
            // Estatus 6 maps to DESCARGADA, the base date comes back without time, and the integer
            // week comes back as text.
            Assert.Equal(EstatusNomina.DESCARGADA, nomina.estatus);
            Assert.Equal(new DateTime(2024, 3, 9), nomina.fechaBase);
            Assert.Equal(202411, nomina.identificador);
            Assert.Equal("11", nomina.semana);
            Assert.Null(modelo.nominaPorId(99));
        }

        [Fact]
        public void lasNominasSeListanPorSucursalOParaDescargarLasDeLaSemanaEnOtrasSucursales()
        {
            // Branch 0 lists all three periods, so it acts as no branch filter.
            Assert.Equal(new long[] { 10, 11 }, modelo.listaNomina(1, false, -1).Select(n => n.idNomina).OrderBy(n => n));
            Assert.Equal(3, modelo.listaNomina(0, false, -1).Count);
            // The download listing for branch 1 and week 202412 returns only branch 2's period,
            // with its branch description filled in.
            Nomina descargar = Assert.Single(modelo.listaNomina(1, true, 202412));
            Assert.Equal(20, descargar.idNomina);
            Assert.Equal("NORTE", descargar.sucursalStr);

            // Weeks come in ascending order, each carrying its period id, so week 11 pairs with 11
            // and week 12 with 10.
            Assert.Equal(new[] { "11", "12" }, modelo.semanasNomina(1).Select(s => s.descripcion));
            Assert.Equal(new long[] { 11, 10 }, modelo.semanasNomina(1).Select(s => s.idCatalogoGenerico));
        }

        [Fact]
        public void unMovimientoDadoDeAltaSeLeeYSoloSuMontoSeModifica()
        {
            long id = modelo.altaMovimientoNomina(movimiento(0, 1, "005", 150));
            // An id of 0 gets a generated id starting with "49", while a supplied id such as 2 is
            // returned as is.
            Assert.StartsWith("49", id.ToString());
            Assert.Equal(2, modelo.altaMovimientoNomina(movimiento(2, 1, "001", 900)));
            modelo.altaMovimientoNomina(movimiento(3, 2, "005", 50));

            // Without the flag only employee 1's 005 movement comes back; with it the 001 movement
            // joins, and employee 0 returns every movement of the period.
            MovimientoNomina leido = Assert.Single(modelo.movimientosNominaEmpleado(1, 10, false));
            Assert.Equal(id, leido.idMovimientoNomina);
            // The read fills the concept description, modo CARGO, and the window flag as "1".
            Assert.Equal("FALTA AUTORIZADA", leido.descripcionConcepto);
            Assert.Equal(TipoMovimientoFinanciero.CARGO, leido.modo);
            Assert.Equal("1", leido.ventanaMovimientosStr);
            Assert.Equal(new[] { "001", "005" }, modelo.movimientosNominaEmpleado(1, 10, true).Select(m => m.codigoConcepto));
            Assert.Equal(3, modelo.movimientosNominaEmpleado(0, 10, true).Count);

            leido = modelo.movimientosNominaPorId(id);
            Assert.Equal(PeriodoSemanas.UNA_SEMANA, leido.periodoSemanas);
            leido.monto = 200;
            leido.comentarios = "OTRO";
            // The update returns the id but changes only the amount; the comment stays "C".
            Assert.Equal(id, modelo.modificarMovimientoNomina(leido));
            leido = modelo.movimientosNominaPorId(id);
            Assert.Equal(200, leido.monto);
            Assert.Equal("C", leido.comentarios);

            leido.empleado.idEmpleado = 2;
            // The update also matches on employee, so changing it to 2 affects nothing and returns
            // 0.
            Assert.Equal(0, modelo.modificarMovimientoNomina(leido));
            Assert.Null(modelo.movimientosNominaPorId(99));
        }

        [Fact]
        public void laTablaDeMovimientosNiegaLasDeduccionesYOrdenaPorEmpleado()
        {
            modelo.altaMovimientoNomina(movimiento(1, 1, "005", 150));
            modelo.altaMovimientoNomina(movimiento(2, 1, "001", 900));
            modelo.altaMovimientoNomina(movimiento(3, 2, "005", 50));

            DataTable tabla = modelo.tablaMovimientosNomina(10, 0);
            // Amounts of 005 come out negated and rows are ordered by employee full name; employee
            // 2 filters to one row.
            Assert.Equal(new[] { "ANA RUIZ DIAZ|005|-50", "JUAN PEREZ LOPEZ|001|900", "JUAN PEREZ LOPEZ|005|-150" },
                tabla.Rows.Cast<DataRow>().Select(r => string.Format("{0}|{1}|{2:0}", r["empleado"], r["Codigo Concepto"], Convert.ToDouble(r["Monto Concepto"]))));
            Assert.Single(modelo.tablaMovimientosNomina(10, 2).Rows);
        }

        [Fact]
        public void unPeriodoNuevoGuardaLaSemanaComoTextoYDespuesSoloCambiaSuEstatus()
        {
            // With SERVIDOR the first save inserts and returns a new id, the second returns the
            // same id after the status change, and the week keeps its free text "Semana 13".
            NominaModelo servidor = new NominaModelo { tipoConexion = TipoConexion.SERVIDOR };
            Nomina nomina = new Nomina
            {
                semana = "Semana 13", identificador = 202413, sucursal = new Sucursal { idSucursal = 1 }, fechaInicio = new DateTime(2024, 3, 21),
                fechaFin = new DateTime(2024, 3, 27), fechaBase = new DateTime(2024, 3, 23), fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now, usuarioCreacion = "LUIS", usuarioModificacion = "LUIS"
            };
            long idNomina = servidor.guardar(nomina);
            Assert.True(idNomina > 0);
            nomina.estatus = EstatusNomina.PROCESADO;
            Assert.Equal(idNomina, servidor.guardar(nomina));
            Nomina guardada = servidor.nominaPorId(idNomina);
            Assert.Equal("Semana 13", guardada.semana);
            Assert.Equal(EstatusNomina.PROCESADO, guardada.estatus);
            // The default model does not find the period saved through the server connection.
            Assert.Null(modelo.nominaPorId(idNomina));
        }

        [Fact]
        public void unMovimientoSoloSeEliminaConSuEmpleado()
        {
            long id = modelo.altaMovimientoNomina(movimiento(0, 1, "023", 50));
            // Deletion requires the movement's own employee; with another one it returns false and
            // the row stays.
            Assert.False(modelo.eliminarMovimiento(id, 2));
            Assert.True(modelo.eliminarMovimiento(id, 1));
            Assert.Null(modelo.movimientosNominaPorId(id));
        }

        [Fact]
        public void migrarSubeLosMovimientosDelPeriodoYDescargarBajaLosPeriodosDeLaSemanaDeOtrasSucursales()
        {
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into sucursal (idSucursal, descripcion) values (1,'CENTRO'),(2,'NORTE')");
            // Central holds periods 10 and 20 for week 202412 and 21 for week 202411, with
            // movement 1 under period 10 and movement 2 under period 20.
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into nomina (idNomina, semana, idSucursal, estatus, identificador) values (10,'12',1,3,202412),(20,'12',2,3,202412),(21,'11',2,3,202411)");
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into movimientonomina (idMovimientoNomina, idNomina, idEmpleado, monto) values (1,10,1,5),(2,20,2,70)");
            long id = modelo.altaMovimientoNomina(movimiento(0, 1, "023", 50));
            // Migrating period 10 copies the local movement to central, where movement 1 of that
            // period is then no longer found.
            Assert.True(modelo.migrarDescargarMovimientosNomina(new Nomina { idNomina = 10 }, 1, ModoMovimiento.MIGRAR, -1));
            NominaModelo servidor = new NominaModelo { tipoConexion = TipoConexion.SERVIDOR };
            Assert.Equal(50, servidor.movimientosNominaPorId(id).monto);
            Assert.Null(servidor.movimientosNominaPorId(1));

            // Removing period 20 locally lets the download show that it is brought back from
            // central.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "delete from nomina where idNomina=20");
            // Downloading week 202412 for branch 1 brings branch 2's period 20 with status CERRADO
            // and its movement, but not period 21 of another week.
            Assert.True(modelo.migrarDescargarMovimientosNomina(null, 1, ModoMovimiento.DESCARGA_CENTRAL, 202412));
            Assert.Equal(EstatusNomina.CERRADO, modelo.nominaPorId(20).estatus);
            Assert.Null(modelo.nominaPorId(21));
            Assert.Equal(70, modelo.movimientosNominaPorId(2).monto);
        }

        [Fact]
        public void procesarCobraLasSemanasAprobadasDeLaSucursalQueInicianEnElPeriodoYPasaLosDiasExtraANomina()
        {
            // Loan 1 (branch 1, status 1) is the only one expected to be charged; loan 2 has
            // status 3 and loan 3 is in branch 2. Its installments fall before, inside and after
            // period 10.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into prestamo (idPrestamo, idSucursal, estatus) values (1,1,1),(2,1,3),(3,2,1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into movimientoprestamo (idMovimientoPrestamo, idPrestamo, fechaInicial, estatus) values " +
                "(1,1,'2024-03-07',2),(2,1,'2024-03-14',0),(3,1,'2024-03-21',0),(4,2,'2024-03-14',0),(5,3,'2024-03-14',0)");
            // Consumption 1 has status 2 and consumption 2 status 0; installment 2 of consumption
            // 1 is at 10:00 on the period's last day.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into consumo (idConsumo, idSucursal, estatus) values (1,1,2),(2,1,0)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into movimientoconsumo (idMovimientoConsumo, idConsumo, fechaInicial, estatus) values (1,1,'2024-03-14',3),(2,1,'2024-03-20 10:00',0),(3,2,'2024-03-14',0)");
            // Only extra day 1 has status 1, branch 1 and the period's base date 16 March.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into diaextra (idDiaExtra, idSucursal, estatus, fechaNomina) values (1,1,1,'2024-03-16'),(2,1,0,'2024-03-16'),(3,1,1,'2024-03-23'),(4,2,1,'2024-03-16')");

            Nomina nomina = modelo.nominaPorId(10);
            nomina.usuarioModificacion = "LUIS";
            nomina.fechaModificacion = DateTime.Now;
            // Period 10 runs 14–20 March with base date 16 March; the user and time set above are
            // written to the updated rows.
            modelo.procesarNomina(nomina);

            // Only installment 2 of loan 1, starting 14 March, goes from 0 to 2; installment 1 was
            // already 2 and the others are out of period, on loan status 3 or in branch 2.
            Assert.Equal("2,2,0,0,0", BaseDatos.Valor(BaseDatos.SUCURSAL, "select group_concat(estatus order by idMovimientoPrestamo) from movimientoprestamo"));
            // Installment 2 at 10:00 on 20 March is charged, so the end day counts at any hour;
            // installment 3 belongs to consumption 2, at status 0, and stays.
            Assert.Equal("3,2,0", BaseDatos.Valor(BaseDatos.SUCURSAL, "select group_concat(estatus order by idMovimientoConsumo) from movimientoconsumo"));
            // Extra day 1 moves to 3; the others differ in status, date or branch and keep their
            // values.
            Assert.Equal("3,0,1,1", BaseDatos.Valor(BaseDatos.SUCURSAL, "select group_concat(estatus order by idDiaExtra) from diaextra"));
            Assert.Equal("LUIS", BaseDatos.Valor(BaseDatos.SUCURSAL, "select usuarioModificacion from diaextra where idDiaExtra=1"));
        }
    }
}
