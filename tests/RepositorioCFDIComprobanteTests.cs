/*
 * Drives RepositorioCFDIComprobante and CFDIComprobanteModelo through the electronic-invoice cycle
 * against the branch database, and against the central one where TipoConexion.INTERNET is used.
 * The constructor clears every table involved and seeds remisiones 500 and 600 (consecutivos 31
 * and 32) for client 9, whose fiscal data is row 77. factura builds a two-concept comprobante for
 * a remision, and documento builds a minimal Documento. The tests cover saving and stamping
 * comprobantes, emisores and folio counters, configuration, programmed invoices, cancellation,
 * invoice codes and consolidated documents.
 */
using Common.Catalogs;
using Common.Contpaqi;
using Common.Entities;
using Common.Facturacion40;
using Common.FacturacionCommon;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Repositories;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioCFDIComprobanteTests
    {
        private readonly RepositorioCFDIComprobante repositorio = new RepositorioCFDIComprobante();
        private readonly CFDIComprobanteModelo modelo = new CFDIComprobanteModelo();

        public RepositorioCFDIComprobanteTests()
        {
            BaseDatos.Preparar("cfdicomprobante", "cfdicomprobanteconcepto", "cfdicomprobanteimpuestotraslado", "cfdicomprobanteemisor", "cfdicomprobantereceptor",
                "cfdimensajes", "cfdiemisor", "cfdifoliocomprobante", "contpaqiconfiguracion", "contpaqidocumento", "contpaqifolio", "cfdielementofactura",
                "programacionfactura", "codigofactura", "cfdicomprobantecancelacion", "remision", "cliente", "datosfiscales");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into remision (idRemision, consecutivo, idCliente, fechaCreacion) values (500, 31, 9, now()), (600, 32, 9, now())");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into cliente (idCliente) values (9)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into datosfiscales (idDatosFiscales, idCliente, nombreRazonSocial, correo) values (77, 9, 'Materiales Sur', 'sur@correo')");
        }

        /// <summary>
        /// Concept 1 carries one 16% transfer: 100.5 × 0.16 = 16.08, which added to the subtotal
        /// gives the 116.58 total. Concept 2 has no taxes. The receiver name has an apostrophe, so
        /// its storage is checked verbatim.
        /// </summary>
        private static Comprobante40 factura(long idRemision)
        {
            return new Comprobante40
            {
                idRemision = idRemision, Serie = "F", Folio = "1", Fecha = "2024-05-02T10:00:00", SubTotal = 100.5m, Total = 116.58m, Moneda = "MXN",
                estatus = EstatusCfdi.noTimbrada, Exportacion = "01",
                Emisor = new ComprobanteEmisor40 { idEmisor = 3, Rfc = "EKU9003173C9", Nombre = "Emisor", RegimenFiscal = "601" },
                Receptor = new ComprobanteReceptor40 { Rfc = "XAXX010101000", Nombre = "O'Brien", UsoCFDI = "G03", RegimenFiscalReceptor = "616" },
                Conceptos = new[]
                {
                    new ComprobanteConcepto40 { consecutivo = 1, ClaveProdServ = "30111601", Cantidad = 1.5m, ValorUnitario = 67m, Importe = 100.5m,
                        Impuestos = new ComprobanteConceptoImpuestos40 { Traslados = new[] { new ComprobanteConceptoImpuestosTraslado40 { consecutivo = 1, Base = 100.5m, Impuesto = "002", TipoFactor = "Tasa", TasaOCuota = 0.16m, Importe = 16.08m } } } },
                    new ComprobanteConcepto40 { consecutivo = 2, ClaveProdServ = "78101800", Cantidad = 1, ValorUnitario = 0, Importe = 0 }
                }
            };
        }

        [Fact]
        public void unaFacturaSeGuardaConSusConceptosSeEncuentraPorRemisionYGuardaUuidYMensajes()
        {
            long id = modelo.guardar(factura(500));

            // With no idComprobante set, guardar generates one of 18 digits starting with 48.
            Assert.Matches("^48[0-9]{16}$", id.ToString());
            // Both concepts are stored, even though only the first carries a tax row.
            Assert.Equal(2L, Convert.ToInt64(BaseDatos.Valor(BaseDatos.SUCURSAL, "select count(*) from cfdicomprobanteconcepto where idComprobante=@p0", id)));
            Assert.Equal(0.16m, Convert.ToDecimal(BaseDatos.Valor(BaseDatos.SUCURSAL, "select tasaCuota from cfdicomprobanteimpuestotraslado where idComprobante=@p0", id)));
            Assert.Equal("O'Brien", BaseDatos.Valor(BaseDatos.SUCURSAL, "select nombre from cfdicomprobantereceptor where idComprobante=@p0", id));
            Assert.Equal(id, modelo.obtenerComprobante(500, EstatusCfdi.noTimbrada).idComprobante);

            // Storing the UUID updates one row and moves the estatus to EXITO. After that, the
            // noTimbrada lookup for remision 500 finds nothing.
            Assert.Equal(1, modelo.actualizarUuidComprobante(id, "A1B2"));
            Assert.Null(modelo.obtenerComprobante(500, EstatusCfdi.noTimbrada));
            Comprobante40 timbrado = repositorio.obtenerComprobantePorId(id, TipoConexion.LOCAL);
            Assert.Equal("A1B2", timbrado.TimbreFiscalDigital.UUID);
            // comprobanteElemento returns the stamped UUIDs linked to the remision.
            Assert.Equal(new[] { "A1B2" }, modelo.comprobanteElemento(500, TipoElemento.Remision));
            Assert.Equal(EstatusCfdi.EXITO, timbrado.estatus);

            modelo.guardarMensaje(new CfdiMensajes { idComprobante = id, idRemision = 500, serie = "F", folio = 1, codigoMensaje = "200", mensaje = "Timbrado", fecha = DateTime.Now, usuario = "ana" });
            Assert.Equal("Timbrado", BaseDatos.Valor(BaseDatos.SUCURSAL, "select mensaje from cfdimensajes where idComprobante=@p0", id));

            // Today's listing ties the comprobante to its remision, reporting id 500, consecutivo
            // 31 and the UUID.
            CatalogoComprobantes listado = repositorio.obtenerComprobantes(new ReporteDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Today }, TipoConexion.LOCAL).Single();
            Assert.Equal(500, listado.idElemento);
            Assert.Equal(31, listado.consecutivoElemento);
            Assert.Equal("A1B2", listado.UUID);
        }

        [Fact]
        public void guardarYActualizarDevuelvenElIdQueSoloLaConexionLocalGenera()
        {
            Comprobante40 copia = factura(600);
            // A preset id is kept. The INTERNET save writes it to the central database and returns
            // it, and the local save returns it instead of generating one.
            copia.idComprobante = 481234;
            Assert.Equal(481234, new CFDIComprobanteModelo { tipoConexion = TipoConexion.INTERNET }.guardar(copia));
            Assert.Equal(1L, Convert.ToInt64(BaseDatos.Valor(BaseDatos.CENTRAL, "select count(*) from cfdicomprobante where idComprobante=481234")));
            Assert.Equal(481234, modelo.guardar(copia));

            copia.Receptor.UsoCFDI = "S01";
            // actualizar returns the id after rewriting the receiver's UsoCFDI, and returns 0 when
            // no comprobante has that id.
            Assert.Equal(481234, modelo.actualizar(copia));
            Assert.Equal("S01", BaseDatos.Valor(BaseDatos.SUCURSAL, "select usoCFDI from cfdicomprobantereceptor where idComprobante=481234"));
            copia.idComprobante = 9;
            Assert.Equal(0, modelo.actualizar(copia));
        }

        [Fact]
        public void elFolioFiscalSeTomaDelContadorDelEmisorYSinContadorEsCero()
        {
            // guardarEmisor reports one affected row for the new emisor.
            Assert.Equal(1, modelo.guardarEmisor(new CfdiEmisor { idSucursal = 1, rfc = "EKU9003173C9", serie = "F", fechaCreacion = DateTime.Now }));
            int idEmisor = Convert.ToInt32(BaseDatos.Valor(BaseDatos.SUCURSAL, "select idEmisor from cfdiemisor"));

            // F, the emisor's serie, yields 1 and then 2, so each call consumes a folio. G has no
            // counter and yields 0.
            Assert.Equal(1, modelo.obtenerFolioFiscal("F", idEmisor));
            Assert.Equal(2, modelo.obtenerFolioFiscal("F", idEmisor));
            Assert.Equal(0, modelo.obtenerFolioFiscal("G", idEmisor));
        }

        [Fact]
        public void elEmisorNuevoRecibeSuIdYSeActualizaSoloEnSuSucursal()
        {
            CfdiEmisor emisor = new CfdiEmisor { idSucursal = 1, rfc = "EKU9003173C9", nombre = "Materiales", serie = "F", fechaCreacion = DateTime.Now };
            modelo.guardarEmisor(emisor);
            // guardarEmisor writes the generated idEmisor back into the object, and the later
            // update depends on it.
            Assert.Equal(Convert.ToInt32(BaseDatos.Valor(BaseDatos.SUCURSAL, "select idEmisor from cfdiemisor")), emisor.idEmisor);

            emisor.nombre = "Materiales Norte";
            emisor.fechaModificacion = DateTime.Now;
            Assert.Equal(1, modelo.guardarEmisor(emisor));
            Assert.Equal("Materiales Norte", BaseDatos.Valor(BaseDatos.SUCURSAL, "select nombre from cfdiemisor"));
            // The update also matches idSucursal, so moving the object to branch 2 affects no row.
            emisor.idSucursal = 2;
            Assert.Equal(0, modelo.guardarEmisor(emisor));
        }

        [Fact]
        public void laConfiguracionContpaqiSeGuardaSeActualizaYSoloSeLeeActiva()
        {
            ConfiguracionContpaqi configuracion = new ConfiguracionContpaqi { sistema = "COMERCIAL", maquina = "CAJA1", idSucursal = 1, serie = "A", estatus = true, idEmpresaContpaq = 2, sistemaOrigen = 205 };
            Assert.Equal(1, modelo.guardarConfiguracionContpaq(configuracion));
            // The lookup is by sistema, maquina and branch, and returns the stored sistemaOrigen.
            ConfiguracionContpaqi leida = modelo.obtenerConfiguracionContpaqi("COMERCIAL", "CAJA1", 1);
            Assert.True(leida.estatus);
            Assert.Equal(205, leida.sistemaOrigen);

            leida.serie = "B";
            // Saving the object that was read back updates the row, as the reread serie B shows.
            Assert.Equal(1, modelo.guardarConfiguracionContpaq(leida));
            Assert.Equal("B", modelo.obtenerConfiguracionContpaqi("COMERCIAL", "CAJA1", 1).serie);

            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "update contpaqiconfiguracion set estatus=0");
            // With estatus 0 the lookup returns null, so only active configuration is read.
            Assert.Null(modelo.obtenerConfiguracionContpaqi("COMERCIAL", "CAJA1", 1));
        }

        [Fact]
        public void unaFacturaProgramadaSeRegistraSeValidaYSeLista()
        {
            ProgramacionFactura programacion = new ProgramacionFactura { elemento = TipoElemento.REMISION, idElemento = 500, idDatosFiscales = 77, idSucursal = 1, estatus = EstatusCfdi.noTimbrada, fechaCreacion = DateTime.Now, usoCfdi = "G03", moneda = 1 };
            // Registration returns the programación with its noTimbrada estatus kept.
            Assert.Equal(EstatusCfdi.noTimbrada, modelo.registrarProgramacionFactura(programacion).estatus);

            // The lookup by element fills in remision 500's consecutivo, 31. Remision 600 has no
            // programación and yields null.
            ProgramacionFactura registrada = modelo.validarElementoProgramacionFactura(TipoElemento.REMISION, 500);
            Assert.Equal(31, registrada.consecutivo);
            Assert.Null(modelo.validarElementoProgramacionFactura(TipoElemento.REMISION, 600));

            // excluirTimbradas hides stamped programaciones. The listed consecutivo is zero-padded
            // to seven digits (31 becomes 0000031), and the name comes from fiscal data 77.
            ReporteDTO filtro = new ReporteDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Today, excluirTimbradas = true };
            ProgramacionFactura listada = modelo.listadoProgramacion(filtro).Single();
            Assert.Equal("0000031", listada.consecutivoString);
            Assert.Equal("Materiales Sur", listada.nombreRazonSocial);

            registrada.estatus = EstatusCfdi.TIMBRADO;
            // Once marked TIMBRADO and updated, the programación drops out of the filtered list.
            modelo.actualizarProgramacionFactura(registrada);
            Assert.Empty(modelo.listadoProgramacion(filtro));
        }

        [Fact]
        public void unaFacturaCanceladaGuardaSuMotivo()
        {
            long id = modelo.guardar(factura(500));
            // Cancellation takes two calls: guardarCancelacion stores the motive and
            // cancelarComprobante changes the estatus. After both, the CANCELADO lookup by
            // remision finds the comprobante.
            Assert.Equal(1, repositorio.guardarCancelacion(new CfdiComprobanteCancelacion { idComprobante = id, motivoCancelacion = new CfdiMotivoCancelacion { claveMotivo = "02" }, usuarioCancelacion = "ana", fechaCancelacion = DateTime.Now }, TipoConexion.LOCAL));
            Assert.Equal(1, repositorio.cancelarComprobante(new Comprobante40 { idComprobante = id }, TipoConexion.LOCAL));

            Assert.Equal("02", repositorio.obtenerComprobanteCancelacion(id, TipoConexion.LOCAL).motivoCancelacion.claveMotivo);
            Assert.NotNull(modelo.obtenerComprobante(500, EstatusCfdi.CANCELADO));
        }

        [Fact]
        public void elCodigoDeFacturaGuardadoDevuelveSuIdYSinCodigoSeObtieneUnoVacio()
        {
            CodigoFactura guardado = repositorio.guardarCodigoFactura(new CodigoFactura { elemento = TipoElemento.REMISION, idElemento = 500, codigoFacturacion = "QX7", idSucursal = 1 }, TipoConexion.LOCAL);
            // The saved code receives a positive generated id. An unknown code returns an object
            // with id 0 instead of null.
            Assert.True(guardado.idCodigoFactura > 0);
            Assert.Equal(guardado.idCodigoFactura, repositorio.buscarCodigoFactura("QX7", TipoConexion.LOCAL).idCodigoFactura);
            Assert.Equal(0, repositorio.buscarCodigoFactura("NO", TipoConexion.LOCAL).idCodigoFactura);
        }

        private Documento documento(TipoElemento elemento, long idElemento)
        {
            // Fiscal data 77 is the row seeded in the constructor, and the listings use it for the
            // name.
            return new Documento { elemento = elemento, idElemento = idElemento, serie = "C", codigoConcepto = "4", idSucursal = 1, idEmpresaContpaq = 2, datosFiscales = new DatosFiscales { idDatosFiscales = 77 } };
        }

        [Fact]
        public void unDocumentoContpaqiTomaFolioUnaVezYSeReconoceTimbradoOConsolidado()
        {
            // The first registration takes folio 1 and an 18-digit id starting with 45.
            // Registering the same remision again returns folio 1 rather than taking folio 2.
            Documento propio = repositorio.registrarDocumentoContpaqi(documento(TipoElemento.REMISION, 500), TipoConexion.LOCAL);
            Assert.Equal(1, propio.folio);
            Assert.Matches("^45[0-9]{16}$", propio.idDocumentoContpaqi.ToString());
            Assert.Equal(1, repositorio.registrarDocumentoContpaqi(documento(TipoElemento.REMISION, 500), TipoConexion.LOCAL).folio);

            propio.timbrado = true;
            // Marking the document stamped makes comprobanteElemento return its single entry for
            // remision 500. It also makes the listing show timbrado as Si, with the name taken
            // from fiscal data 77.
            Assert.NotNull(repositorio.actualizarTimbradoDocumentoContpaqi(propio, TipoConexion.LOCAL));
            Assert.Equal(new[] { "C1##C#1" }, modelo.comprobanteElemento(500, TipoElemento.REMISION));
            CatalogoComprobantes listado = repositorio.obtenerComprobantesContpaq(new ReporteDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Today }, TipoConexion.LOCAL).Single();
            Assert.Equal("Materiales Sur", listado.nombre);
            Assert.Equal("Si", listado.timbrado);

            System.Threading.Thread.Sleep(15); // ids carry hundredths of a second
            Documento consolidado = documento(TipoElemento.CONSOLIDADO, 0);
            consolidado.elementos = new List<ElementoFactura> { new ElementoFactura { idElemento = 600, tipoElemento = TipoElemento.REMISION, fechaElemento = DateTime.Today, esPrincipal = 1 } };
            // A consolidated document starts with idElemento 0 and receives a generated 18-digit
            // idElemento starting with 85, plus the next folio of serie C, which is 2. Its element
            // list is stored and read back through that idElemento.
            consolidado = repositorio.registrarDocumentoContpaqi(consolidado, TipoConexion.LOCAL);
            Assert.Equal(2, consolidado.folio);
            Assert.Matches("^85[0-9]{16}$", consolidado.idElemento.ToString());
            Assert.Equal(600, repositorio.obtenerDocumentoContpaqi(documento(TipoElemento.CONSOLIDADO, consolidado.idElemento), TipoConexion.LOCAL).elementos.Single().idElemento);

            // Remision 500 is stamped on its own document. Remision 600 is only inside the
            // consolidated one, so it reports that document's idElemento and folio instead. A
            // mismatched element type yields null.
            ElementoFacturaDTO directo = repositorio.validarElementoExistenteTimbrado(500, TipoElemento.REMISION, TipoConexion.LOCAL);
            Assert.True(directo.timbrado);
            Assert.False(directo.consolidado);
            ElementoFacturaDTO incluido = repositorio.validarElementoExistenteTimbrado(600, TipoElemento.REMISION, TipoConexion.LOCAL);
            Assert.True(incluido.consolidado);
            Assert.False(incluido.timbrado);
            Assert.Equal(consolidado.idElemento, incluido.idElementoConsolidado);
            Assert.Equal(2, incluido.folio);
            Assert.Null(repositorio.validarElementoExistenteTimbrado(500, TipoElemento.TICKET, TipoConexion.LOCAL));
        }

        [Fact]
        public void elListadoDeFacturasContpaqiEsElDeLasFechasElegidas()
        {
            repositorio.registrarDocumentoContpaqi(documento(TipoElemento.REMISION, 500), TipoConexion.LOCAL);
            // The listing is filtered by date, so a range starting tomorrow finds nothing.
            Assert.Equal(500, modelo.obtenerComprobantesContpaq(new ReporteDTO { fechaInicio = DateTime.Today, fechaFin = DateTime.Today }).Single().idElemento);
            Assert.Empty(modelo.obtenerComprobantesContpaq(new ReporteDTO { fechaInicio = DateTime.Today.AddDays(1), fechaFin = DateTime.Today.AddDays(2) }));
        }
    }
}
