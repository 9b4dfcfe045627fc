/*
 * Checks how employee consumptions are saved and read together with their product lines and
 * payment movements. The constructor seeds payroll concept 007 and branch 1, so a loaded
 * consumption can show the concept description and the branch abbreviation. The consumo builder
 * makes a one-week consumption of 100 with one product and one movement. ConsumoModelo.guardar
 * assigns it a consecutive number, and the tests read it back by id, by consecutive or through the
 * listing.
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
    public class RepositorioConsumoTests
    {
        private readonly ConsumoModelo modelo = new ConsumoModelo();

        public RepositorioConsumoTests()
        {
            BaseDatos.Preparar("consumo", "movimientoconsumo", "productoconsumo", "conceptonomina", "sucursal");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into conceptonomina (idConceptoNomina, codigoConcepto, descripcion) values (1, '007', 'CORTE DE CAJA')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into sucursal (idSucursal, abreviatura) values (1, 'CEN')");
        }

        /// <summary>
        /// estatus defaults to CREADO; passing another status lets a test add a cancelled
        /// consumption.
        /// </summary>
        private static Consumo consumo(long idEmpleado, EstatusPrestamo estatus = EstatusPrestamo.CREADO)
        {
            DateTime inicio = new DateTime(2024, 5, 1);
            return new Consumo
            {
                empleado = new Empleado { idEmpleado = idEmpleado }, sucursal = new Sucursal { idSucursal = 1 }, codigoConcepto = "007", idEntidad = 0, usuarioCorte = "CAJA1", fechaConsumo = inicio,
                fechaInicio = inicio, fechaFin = inicio.AddDays(6), monto = 100, montoDescuento = 100, tipoDescuento = TipoDescuentoPrestamo.PORCENTAJE, periodoSemanas = PeriodoSemanas.UNO,
                autoriza = "LUIS", comentarios = "", estatus = estatus, usuarioCreacion = "ANA", usuarioModificacion = "ANA", fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now,
                productos = new List<ProductoConsumo> { new ProductoConsumo { codigoInterno = "P1", descripcion = "MACA", cantidad = 2, precio = 50, importe = 100 } },
                movimientos = new List<MovimientoConsumo> { new MovimientoConsumo { descripcion = "Pago 1 de 1", fechaInicial = inicio, fechaFinal = inicio.AddDays(6), montoInicial = 100, montoCobrar = 100,
                    usuarioCreacion = "ANA", usuarioModificacion = "ANA", fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now } }
            };
        }

        [Fact]
        public void guardaConElSiguienteConsecutivoYLoLeePorIdOConsecutivo()
        {
            long primero = modelo.guardar(consumo(7));
            Consumo segundo = consumo(7);
            long id = modelo.guardar(segundo);
            // In a fresh table the second save gets consecutive 2, and guardar writes it back onto
            // the entity.
            Assert.Equal(2m, segundo.consecutivo);
            segundo.estatus = EstatusPrestamo.APROBADO;
            // The re-save with an id is an update. Reading back then shows no product lines for
            // this consumption, while the first one keeps its line.
            segundo.productos = null;
            Assert.Equal(id, modelo.guardar(segundo));

            Consumo leido = modelo.consumoPorConsecutivo(2);
            // conceptoStr and the abbreviation come from the seeded rows; the counts are 0
            // products and 1 movement.
            Assert.Equal(new object[] { id, 2m, EstatusPrestamo.APROBADO, "CORTE DE CAJA", "CEN", "CAJA1", 0, 1 },
                new object[] { leido.idConsumo, leido.consecutivo, leido.estatus, leido.conceptoStr, leido.sucursal.abreviatura, leido.usuarioCorte, leido.productos.Count, leido.movimientos.Count });
            Assert.Equal(100m, modelo.consumoPorId(primero).productos.Single().importe);
            // Consecutive 3 was never issued, so the lookup gives null.
            Assert.Null(modelo.consumoPorConsecutivo(3));
        }

        [Fact]
        public void omitirUnaSemanaYElListadoSinCancelados()
        {
            long id = modelo.guardar(consumo(7));
            modelo.guardar(consumo(7, EstatusPrestamo.CANCELADO));
            MovimientoConsumo movimiento = modelo.consumoPorId(id).movimientos.Single();
            movimiento.estatus = EstatusMovimientoPrestamo.PROCESADO;
            // The movement is marked PROCESADO and sent with omitirMovimientos set. Afterwards the
            // listing shows 0 remaining in period 1.
            Assert.True(modelo.guardarMovimientos(new Consumo { idConsumo = id, movimientos = new List<MovimientoConsumo> { movimiento }, omitirMovimientos = true }));

            // For employee 7 with the last argument true, only the non-cancelled consumption is
            // listed. With employee 0 and false, both are.
            Consumo leido = modelo.listadoConsumos(7, 1, null, true).Single();
            Assert.Equal(new object[] { id, 0.0, 1 }, new object[] { leido.idConsumo, leido.montoRestante, leido.periodoActual });
            Assert.Equal(2, modelo.listadoConsumos(0, 1, null, false).Count);
        }
    }
}
