/*
 * Runs frmBatch's private scheduled-invoice processing by reflection against a seeded remission.
 * The constructor seeds remission 500 (consecutive 31) for client 9, with one product line of 2
 * units totaling 250, fiscal data 77 and its location rows. It then registers a REMISION
 * programming for that remission through CFDIComprobanteModelo. procesar inserts a CONTPAQi
 * configuration for this machine, calls inicializar once and then calls procesarFacturas the
 * requested number of times on the same form. The tests check the programacionfactura and
 * contpaqidocumento rows and the files left behind.
 */
using Common.Cache;
using Common.Entities;
using Common.FacturacionCommon;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace Pruebas
{
    /// <summary>frmBatch processes the scheduled invoice of a remission (procesarFacturas, as its timer and button do).</summary>
    public class FacturasProgramadasTests
    {
        /// <summary>
        /// A folder for each instance, used as the SDK company path; its repositorio subfolder is
        /// passed as SdkRutaComprobantes.
        /// </summary>
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "sdk_" + Guid.NewGuid().ToString("N"));

        public FacturasProgramadasTests()
        {
            BaseDatos.Preparar("remision", "productoremision", "producto", "cliente", "datosfiscales", "programacionfactura", "contpaqiconfiguracion", "contpaqidocumento", "contpaqifolio", "pais", "estado", "municipio", "ciudad");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into remision (idRemision, consecutivo, idCliente, idSucursal, fechaCreacion) values (500, 31, 9, 1, now()); insert into cliente (idCliente) values (9);" +
                "insert into producto (idProducto, codigoInterno, descripcion) values (7, 'A7', 'cemento'); insert into productoremision (idRemision, idProducto, cantidad, total) values (500, 7, 2, 250);" +
                "insert into datosfiscales (idDatosFiscales, idCliente, nombreRazonSocial, rfc, codigoPostal, idPais, idEstado, idMunicipio, idCiudad) values (77, 9, 'Materiales Sur', 'MSU010101AB1', '45000', 1, 1, 1, 1);" +
                "insert into pais (idPais) values (1); insert into estado (idEstado) values (1); insert into municipio (idMunicipio) values (1); insert into ciudad (idCiudad) values (1)");
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "ANA";
            // Matches the sistema 'FAC' that the configuration row is inserted with.
            UsuarioLoginCache.sistema = "FAC";
            // The single scheduled invoice that every test processes, pointing at remission 500
            // and fiscal data 77.
            new CFDIComprobanteModelo().registrarProgramacionFactura(new ProgramacionFactura { elemento = TipoElemento.REMISION, idElemento = 500, idDatosFiscales = 77, idSucursal = 1, fechaCreacion = DateTime.Now, usoCfdi = "G03", metodoPago = "PUE", formaPago = "01", moneda = 1 });
        }

        private void procesar(string tipo, string url, int veces)
        {
            // Keyed by Environment.MachineName and branch 1 with estatus 1. It uses serie FA, and
            // SdkRutaComprobantes ends in a slash.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into contpaqiconfiguracion (maquina, idSucursal, tipo, sistema, url, serie, codigoConcepto, SdkRutaEmpresa, SdkRutaComprobantes, passwordEmisor, estatus) values (@p0,1,@p1,'FAC',@p2,'FA','4',@p3,@p4,'clave',1)",
                Environment.MachineName, tipo, url, carpeta, Path.Combine(carpeta, "repositorio") + "/");
            using (frmBatch batch = new frmBatch())
            {
                // inicializar runs once, then procesarFacturas runs veces times on the same
                // instance, so a repeated run sees what the first one left.
                typeof(frmBatch).GetMethod("inicializar", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(batch, null);
                for (int i = 0; i < veces; i++)
                    typeof(frmBatch).GetMethod("procesarFacturas", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(batch, null);
            }
        }

        [Fact]
        public void conServicioWebDosCorridasHacenUnaFacturaYLaProgramacionQuedaTimbrada()
        {
            using (Servidor contpaqi = new Servidor("contpaqi"))
            {
                // Two runs against the web-service Servidor.
                procesar("WS", contpaqi.url, 2);
                // A single file under FAC/1/documentos shows that the second run created no second
                // document.
                Assert.Single(Directory.GetFiles(Path.Combine(contpaqi.carpeta, "FAC", "1", "documentos")));
            }
            // After both runs: estatus 1, one attempt, and document id 1.
            Assert.Equal("1|1|1", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat(estatus,'|',intentos,'|',idDocumentoContpaq) from programacionfactura"));
        }

        [Fact]
        public void conElSdkLocalSeRegistraElDocumentoSeMuevenSusArchivosYLaProgramacionQuedaTimbrada()
        {
            // Created up front, because procesar passes this folder as SdkRutaComprobantes.
            Directory.CreateDirectory(Path.Combine(carpeta, "repositorio"));
            procesar("LOCAL", "", 2);
            // Serie FA, folio 1, stamped, documents generated, with the success message.
            Assert.Equal("FA|1|1|1|Documento generado correctamente", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat(serie,'|',folio,'|',timbrado,'|',documentosGenerados,'|',mensaje) from contpaqidocumento where idElemento=500 and idDocumento=1"));
            Assert.Equal("1|1", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat(A.estatus,'|',A.intentos) from programacionfactura A inner join contpaqidocumento B on (A.idDocumentoContpaq=B.idDocumentoContpaqi)"));
            // Both delivered files are named FA1, serie plus folio. The XML carries the stamp and
            // the PDF begins with its header.
            Assert.Contains("TimbreFiscalDigital", File.ReadAllText(Path.Combine(carpeta, "repositorio", "FA1.xml")));
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(carpeta, "repositorio", "FA1.pdf")));
            // Reached only when every assertion passed, since a failed assertion throws first.
            Directory.Delete(carpeta, true);
        }

        /// <summary>
        /// Without a CONTPAQi configuration, procesar (the timer and Actualizar) leaves the scheduled invoice as it
        /// was and goes on with the migration, whose end frees the batch for the next run.
        /// </summary>
        [Fact]
        public void sinConfiguracionProcesarDejaLaFacturaYElBatchQuedaLibre()
        {
            // Only this parameter is active, and no configuration row is inserted in this test.
            UsuarioLoginCache.parametrosActivos = new List<string> { Parametros.PROCESAR_FACTURAS_PROGRAMADAS };
            using (frmBatch batch = new frmBatch())
            {
                typeof(frmBatch).GetMethod("procesar", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(batch, null);
                // Waits up to 100 polls of 100 ms, about 10 seconds, for procesandoBatch to clear.
                for (int i = 0; i < 100 && Procesos.procesandoBatch; i++)
                    Thread.Sleep(100);
            }
            Assert.False(Procesos.procesandoBatch);
            // Estatus and attempts are still 0, so the scheduled invoice was left as it was.
            Assert.Equal("0|0", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat(estatus,'|',intentos) from programacionfactura"));
        }
    }
}
