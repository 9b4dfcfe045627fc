/*
 * Checks that notifications are filtered by requested type and by validity at a given moment, and
 * numbered from 1 in the result. Also checks that the pending-item report lists unprinted
 * remissions and adds a further item when its first flag is set.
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
    public class RepositorioNotificacionTests
    {
        public RepositorioNotificacionTests()
        {
            BaseDatos.Preparar("notificacion", "remision", "flujoremision", "renta", "foliorojo", "traspaso");
        }

        private static Notificacion aviso(TipoNotificacion tipo, string mensaje, DateTime inicio, DateTime fin)
        {
            // Every notice comes from branch 1 and differs only in type, text and validity window.
            return new Notificacion { tipo = tipo, mensaje = mensaje, inicioVigencia = inicio, finVigencia = fin, sucursalOrigen = new Sucursal { idSucursal = 1 }, usuarioCreacion = "prueba", fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now };
        }

        [Fact]
        public void losAvisosVigentesDeLosTiposPedidosSeNumeranDesdeUno()
        {
            NotificacionModelo modelo = new NotificacionModelo();
            DateTime ahora = DateTime.Now;
            // Of the four notices, the SUCURSAL one is current but not requested and the first
            // Advertencia expired two days ago, so only two should return.
            modelo.guardar(aviso(TipoNotificacion.Informacion, "BIENVENIDO", ahora.AddDays(-1), ahora.AddDays(1)));
            modelo.guardar(aviso(TipoNotificacion.SUCURSAL, "FRENTE PAGADO", ahora.AddDays(-1), ahora.AddDays(1)));
            modelo.guardar(aviso(TipoNotificacion.Advertencia, "VENCIDO", ahora.AddDays(-3), ahora.AddDays(-2)));
            modelo.guardar(aviso(TipoNotificacion.Advertencia, "INVENTARIO", ahora.AddHours(-1), ahora.AddHours(1)));

            List<Notificacion> avisos = modelo.notificaciones(ahora, new List<TipoNotificacion> { TipoNotificacion.Advertencia, TipoNotificacion.Informacion });
            Assert.Equal(new[] { "BIENVENIDO", "INVENTARIO" }, avisos.Select(a => a.mensaje));
            // Numbers follow the order of the returned list, starting at 1.
            Assert.Equal(new[] { 1, 2 }, avisos.Select(a => a.consecutivo));
        }

        [Fact]
        public void losPendientesIncluyenRemisionesSinImprimirYFoliosRojosSoloConSuPermiso()
        {
            // Remission 10 is unprinted; remission 11 is printed but has a red folio row still at
            // folio 0.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into remision (idRemision, consecutivo, estatus, impreso, usuarioCreacion, atiende, idSucursal) values (10,5,0,0,'CAJERO','JUAN',1),(11,6,0,1,'OTRO','ANA',1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into foliorojo (idFolioRojo, idElemento, elemento, folioRojo) values (1,11,1,0)");
            ReporteModelo modelo = new ReporteModelo();

            // With both flags false only remission 10 is reported, with its consecutive, tipo 0
            // and creating user.
            var pendientes = modelo.reporteNotificaciones(false, false).ToList();
            Assert.Equal(5, pendientes.Single().consecutivo);
            Assert.Equal(0, pendientes.Single().tipo);
            Assert.Equal("CAJERO", pendientes.Single().usuarioCreacion);

            // Setting the first flag adds an item with tipo 2 after the remission.
            Assert.Equal(new[] { 0, 2 }, modelo.reporteNotificaciones(true, false).Select(n => n.tipo));
        }
    }
}
