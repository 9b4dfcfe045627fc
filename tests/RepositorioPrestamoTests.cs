/*
 * Checks employee loans. It saves a loan with its weekly schedule of movements and replaces both
 * on an update. It also records a skipped week by adding an omitted movement and moving the
 * pending one later. Finally it lists loans by employee or branch, with or without cancelled ones.
 * Employee 7 (code E7, at branch 1) gets a person row so its full name can be read back. The
 * helper builds a 300 loan spread over a given number of weeks.
 */
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioPrestamoTests
    {
        private readonly PrestamoModelo modelo = new PrestamoModelo();

        public RepositorioPrestamoTests()
        {
            BaseDatos.Preparar("prestamo", "movimientoprestamo", "empleado", "persona");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into empleado (idEmpleado, codigo, idPersona, idSucursal) values (7, 'E7', 70, 1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into persona (idPersona, nombre, apellidoPaterno, apellidoMaterno) values (70, 'ANA', 'LOPEZ', 'DIAZ')");
        }

        /// <summary>
        /// Loans start on 2024-05-01. Week i runs from day 7i to day 7i+6 and charges 100, starting
        /// from a balance of 300. The end date is start + 7·weeks − 1, so a 2-week loan covers May
        /// 1 to May 14.
        /// </summary>
        private static Prestamo prestamo(long idEmpleado, int semanas, EstatusPrestamo estatus = EstatusPrestamo.ACTIVO)
        {
            DateTime inicio = new DateTime(2024, 5, 1);
            return new Prestamo
            {
                empleado = new Empleado { idEmpleado = idEmpleado }, sucursal = new Sucursal { idSucursal = 1 }, fechaPrestamo = inicio, fechaInicio = inicio, fechaFin = inicio.AddDays(semanas * 7 - 1),
                monto = 300, montoDescuento = 300.0 / semanas, tipoDescuento = TipoDescuentoPrestamo.PORCENTAJE, periodoSemanas = (PeriodoSemanas)semanas, autoriza = "LUIS", comentarios = "",
                estatus = estatus, usuarioCreacion = "ANA", usuarioModificacion = "ANA", fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now,
                movimientos = Enumerable.Range(0, semanas).Select(i => new MovimientoPrestamo
                {
                    descripcion = "Pago " + (i + 1), fechaInicial = inicio.AddDays(7 * i), fechaFinal = inicio.AddDays(7 * i + 6), montoInicial = 300 - 100 * i, montoCobrar = 100, montoFinal = 200 - 100 * i,
                    usuarioCreacion = "ANA", usuarioModificacion = "ANA", fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now
                }).ToList()
            };
        }

        [Fact]
        public void guardaUnPrestamoConSuCalendarioYAlActualizarloLoReemplaza()
        {
            Prestamo nuevo = prestamo(7, 3);
            // A loan with no id is inserted, and guardar returns the new id.
            long id = modelo.guardar(nuevo);
            Assert.True(id > 0);
            Prestamo leido = modelo.prestamoPorId(id);
            // The code comes from the employee row and the name from its person row; with no
            // movement processed yet, the remaining amount is the full 300 and the current period
            // is 0.
            Assert.Equal(new object[] { "E7", "ANA LOPEZ DIAZ", 3, 300.0, 0 }, new object[] { leido.empleado.codigo, leido.empleadoStr, leido.movimientos.Count, leido.montoRestante, leido.periodoActual });

            // The same id with a 2-week, cancelled loan replaces the old loan: the id is unchanged
            // and 2 movements are left, not 5.
            Prestamo cambiado = prestamo(7, 2, EstatusPrestamo.CANCELADO);
            cambiado.idPrestamo = id;
            Assert.Equal(id, modelo.guardar(cambiado));
            leido = modelo.prestamoPorId(id);
            Assert.Equal(new object[] { EstatusPrestamo.CANCELADO, 2 }, new object[] { leido.estatus, leido.movimientos.Count });
            // An id that was never saved gives null.
            Assert.Null(modelo.prestamoPorId(id + 1));
        }

        [Fact]
        public void omitirUnaSemanaAgregaLaOmitidaYRecorreLasDemas()
        {
            // Week 1 runs May 1 to 7 and week 2 runs May 8 to 14.
            long id = modelo.guardar(prestamo(7, 2));
            List<MovimientoPrestamo> movimientos = modelo.prestamoPorId(id).movimientos;
            movimientos[0].estatus = EstatusMovimientoPrestamo.PROCESADO;
            // The copy keeps week 2's dates but gets id 0, so it is saved as a new row, marked
            // omitted, with nothing to charge.
            MovimientoPrestamo omitido = movimientos[1].Clone();
            omitido.idMovimientoPrestamo = 0;
            omitido.estatus = EstatusMovimientoPrestamo.OMITIDO;
            omitido.montoCobrar = 0;
            // The pending week moves one week later, to start on May 15.
            movimientos[1].fechaInicial = movimientos[1].fechaInicial.AddDays(7);
            // The list carries both the changed movements and the new omitted row, with
            // omitirMovimientos set.
            Assert.True(modelo.guardarMovimientos(new Prestamo { idPrestamo = id, movimientos = movimientos.Concat(new[] { omitido }).ToList(), omitirMovimientos = true }));

            Prestamo leido = modelo.prestamoPorId(id);
            // The statuses come back in the same order as the start dates May 1, May 8 and May 15.
            Assert.Equal(new[] { EstatusMovimientoPrestamo.PROCESADO, EstatusMovimientoPrestamo.OMITIDO, EstatusMovimientoPrestamo.PENDIENTE }, leido.movimientos.Select(m => m.estatus).ToArray());
            Assert.Equal(new DateTime(2024, 5, 15), leido.movimientos[2].fechaInicial);
            // One processed payment of 100 leaves 300 − 100 = 200 remaining, in period 1.
            Assert.Equal(new object[] { 200.0, 1 }, new object[] { leido.montoRestante, leido.periodoActual });
        }

        [Fact]
        public void elListadoEsDelEmpleadoODeLaSucursalSinCanceladosYPorFecha()
        {
            long activo = modelo.guardar(prestamo(7, 2));
            long cancelado = modelo.guardar(prestamo(7, 1, EstatusPrestamo.CANCELADO));
            // Employee 8 gets a 4-week loan (May 1 to 28) at the same branch.
            modelo.guardar(prestamo(8, 4));
            // With true, the cancelled loan is left out.
            Assert.Equal(new[] { activo }, modelo.listadoPrestamos(7, 1, null, true).Select(p => p.idPrestamo));
            // With false it is included, and the expected order puts the cancelled loan, saved
            // later, first.
            Assert.Equal(new[] { cancelado, activo }, modelo.listadoPrestamos(7, 1, null, false).Select(p => p.idPrestamo));
            // Employee 0 matches every employee at branch 1, giving all three loans.
            Assert.Equal(3, modelo.listadoPrestamos(0, 1, null, false).Count);
            // On May 20 only employee 8's loan is still running; the 2-week loan ended on May 14.
            Assert.Single(modelo.listadoPrestamos(0, 1, new DateTime(2024, 5, 20), true));
            // No loans were saved for branch 2.
            Assert.Empty(modelo.listadoPrestamos(7, 2, null, false));
        }
    }
}
