/*
 * Checks CalendarioClasificacionModelo's list of classification runs and its purchase calculator.
 * The calculator works from a run's sold quantities per branch, product purchase settings and
 * branch stock.
 */
using Domain.Models;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioCalendarioClasificacionTests
    {
        public RepositorioCalendarioClasificacionTests()
        {
            BaseDatos.Preparar("calendarioclasificacion", "productoclasificacion", "producto", "unidadcompra", "productosucursal");
        }

        [Fact]
        public void lasEjecucionesVanDeLaUltimaALaPrimeraConSuPeriodo()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into calendarioclasificacion (idCalendarioClasificacion, fechaInicial, fechaFinal) values (1,'2024-01-01','2024-03-31'),(2,'2024-04-01','2024-06-30')");
            // The -1 SELECCIONE... entry comes first, followed by the runs newest first, each
            // labelled with its period as day/month/year.
            Assert.Equal(new[] { "-1 SELECCIONE...", "2 01/04/2024 - 30/06/2024", "1 01/01/2024 - 31/03/2024" }, new CalendarioClasificacionModelo().listaEjecuciones().Select(c => c.idCalendarioClasificacion + " " + c.textoClasificacion));
        }

        [Fact]
        public void elCalculadorDeComprasSugiereLoQueFaltaParaLosDiasDeEntregaSeguridadYRevision()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into calendarioclasificacion (idCalendarioClasificacion, fechaInicial, fechaFinal) values (1,'2024-01-01','2024-01-11')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, estatus, idUnidadCompra, diasEntregaProveedor, diasSeguridad, cicloRevision) values (7,'CEM',1,1,2,1,2),(8,'CAL',1,1,2,1,2),(9,'VIE',0,1,2,1,2)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into unidadcompra values (1,'BULTO'); insert into productosucursal (idProducto, idSucursal, existencia) values (7,1,12),(8,1,90)");
            // The 99 units sold of product 7 at branch 2 must not count toward branch 1.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productoclasificacion (idCalendarioClasificacion, idSucursal, idProducto, cantidadVendida, clasificacion) values (1,1,7,50,'A'),(1,1,8,20,'B'),(1,1,9,5,'C'),(1,2,7,99,'A')");
            System.Data.DataTable calculador = new CalendarioClasificacionModelo().obtenerCalculadorCompras(new Common.Entities.CalendarioClasificacion { idCalendarioClasificacion = 1, idSucursal = 1, opcion = Common.Entities.OpcionesReporte.detallado });
            // CEM's expected daily average is 5. Over the 2+1+2 = 5 days of delivery, safety and
            // review that is 25, and less existencia 12 it gives 13. CAL averages 2, so 10 less
            // existencia 90 falls below zero and shows 0. Inactive product 9 is absent.
            Assert.Equal(new[] { "CEM BULTO 5 13", "CAL BULTO 2 0" }, calculador.Rows.Cast<System.Data.DataRow>().Select(r => r["CODIGO"] + " " + r["U.C"] + " " + r["PROM VENTA DIARIA (U.C.)"] + " " + r["CANTIDAD A COMPRAR"]));
        }
    }
}
