/*
 * Checks the supplier invoice listing for a date range, filtered by payment status. The supplier's
 * name is built from its person row. There are two invoices, both created now. F-1 is dated 40
 * days back with 30-day terms and status 0. F-2 is dated today with status 1.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using Xunit;

namespace Pruebas
{
    public class RepositorioPagoLiquidacionTests
    {
        private readonly PagoLiquidacionModelo modelo = new PagoLiquidacionModelo();

        public RepositorioPagoLiquidacionTests()
        {
            BaseDatos.Preparar("pagoliquidacion", "proveedor", "persona");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into persona (idPersona, nombre, apellidoPaterno, apellidoMaterno) values (3,'Aceros','del','Norte')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into proveedor (idProveedor, idPersona) values (2,3)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into pagoliquidacion (idPagoLiquidacion, idProveedor, factura, importe, condicionesPago, fechaFactura, estatusFactura, fechaCreacion) values " +
                "(1,2,'F-1',1200,30,date_sub(curdate(), interval 40 day),0,now()),(2,2,'F-2',500,30,curdate(),1,now())");
        }

        [Fact]
        public void lasFacturasDelPeriodoSeFiltranPorEstatusYLasPendientesCuentanDiasVencidos()
        {
            ReporteDTO filtro = new ReporteDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Today, estatusPagoLiquidacion = EstatusPagoLiquidacion.PENDIENTE };
            // The pending filter returns only F-1, the row with status 0, even though its invoice
            // date lies outside today's range.
            PagoLiquidacion pendiente = Assert.Single(modelo.listadoFacturas(filtro));
            Assert.Equal("F-1", pendiente.factura);
            // The description joins nombre, apellidoPaterno and apellidoMaterno with spaces.
            Assert.Equal("Aceros del Norte", pendiente.descripcionProveedor);
            // Days overdue count from the invoice date past its terms: 40 days since the invoice
            // minus 30 days of credit gives 10.
            Assert.Equal(10, pendiente.dias);
            filtro.estatusPagoLiquidacion = EstatusPagoLiquidacion.TODAS;
            // TODAS drops the status filter, so both invoices come back.
            Assert.Equal(2, modelo.listadoFacturas(filtro).Count);
        }
    }
}
