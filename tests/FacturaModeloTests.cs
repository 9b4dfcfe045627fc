/*
 * Runs FacturaModelo against a web service whose address it reads from a configuration row stored
 * for this machine. One test points it at a local Servidor and checks that customers, products and
 * documents round-trip through it. The other test points it at an address that gives no answer.
 */
using Common.Entities;
using Common.Response;
using Domain.Models;
using Newtonsoft.Json;
using System;
using System.IO;
using Xunit;

namespace Pruebas
{
    public class FacturaModeloTests
    {
        /// <summary>
        /// The "FAC" and 1 given here match the sistema that configurar writes and the FAC/1 folder
        /// where the saved customer is expected.
        /// </summary>
        private readonly FacturaModelo modelo = new FacturaModelo("FAC", 1);

        public FacturaModeloTests()
        {
            BaseDatos.Preparar("contpaqiconfiguracion");
        }

        private static void configurar(string tipo, string url)
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into contpaqiconfiguracion (maquina, idSucursal, tipo, sistema, url, estatus) values (@p0,1,@p1,'FAC',@p2,1)", Environment.MachineName, tipo, url);
        }

        [Fact]
        public void conServicioWebGuardaClienteYProductoYGeneraElDocumentoTimbrado()
        {
            using (Servidor contpaqi = new Servidor("contpaqi"))
            {
                configurar("WS", contpaqi.url);
                Respuesta cliente = modelo.GuardarCliente(new Cliente { datosFiscales = new DatosFiscales { rfc = "AAA010101AAA" } });
                Assert.Equal(1, cliente.Exito);
                Assert.True(File.Exists(Path.Combine(contpaqi.carpeta, "FAC", "1", "clientes", "AAA010101AAA.json")));
                // A customer with no RFC returns Exito 0 instead of being stored.
                Assert.Equal(0, modelo.GuardarCliente(new Cliente { datosFiscales = new DatosFiscales() }).Exito);
                Assert.Equal(1, modelo.GuardarProducto(new Producto { codigoInterno = "P-1" }).Exito);

                Respuesta respuesta = modelo.GenerarDocumento(new Documento { serie = "A", usoCfdi = "G03" });
                // A generated document reports Exito 2 and carries the stamped Documento as JSON
                // in Data; the second call on the same series gets folio 2, so folios advance with
                // each call.
                Assert.Equal(2, respuesta.Exito);
                Documento documento = JsonConvert.DeserializeObject<Documento>(respuesta.Data.ToString());
                Assert.Equal(new object[] { 1, true, "G03" }, new object[] { documento.folio, documento.timbrado, documento.usoCfdi });
                Assert.Equal(2, JsonConvert.DeserializeObject<Documento>(modelo.GenerarDocumento(new Documento { serie = "A" }).Data.ToString()).folio);
            }
        }

        [Fact]
        public void sinRespuestaDelServicioDevuelveNulo()
        {
            configurar("WS", "http://127.0.0.1:9");
            // When the service does not answer, GuardarProducto returns null rather than a
            // Respuesta with an error code.
            Assert.Null(modelo.GuardarProducto(new Producto { codigoInterno = "P-1" }));
        }
    }
}
