/*
 * Tests CFDI stamping end to end by driving private members of frmFacturacion through reflection
 * against a Servidor started as "timbrado". The form's emisor is pointed at that server, generaXml
 * writes the invoice, and PostItem sends it and rewrites the file. The test then deserializes the
 * stamp from that file, and a second send of the same XML must return the same data.
 * cerrandoAvisos keeps modal dialogs from blocking these calls.
 */
using Common.Entities;
using Common.Facturacion40;
using Common.FacturacionCommon;
using Presentation.Formularios;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Xunit;

namespace Pruebas
{
    public class TimbradoTests
    {
        /// <summary>
        /// Flags that reach the form's private instance fields and methods.
        /// </summary>
        private const BindingFlags Privado = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// frmFacturacion writes the XML (generaXml) and sends it (PostItem) to the stamping
        /// stand-in; the stamp is read back from the file PostItem rewrote, as facturar reads it.
        /// </summary>
        [Fact]
        public void elServicioTimbraElCfdiQueEnviaLaFormaYSeLeeElTimbre()
        {
            // The Sello set here is checked later against the stamp's SelloCFD.
            Comprobante40 comprobante = new Comprobante40
            {
                Serie = "A", Folio = "7", Fecha = "2024-05-01T10:00:00", NoCertificado = "30001000000500003416", Sello = "U0VMTE8=", Certificado = "Q0VSVA==",
                SubTotal = 100, Total = 116, Moneda = "MXN", TipoDeComprobante = "I", Exportacion = "01", LugarExpedicion = "45000",
                Emisor = new ComprobanteEmisor40 { Rfc = "EKU9003173C9", Nombre = "EMISOR", RegimenFiscal = "601" },
                Receptor = new ComprobanteReceptor40 { Rfc = "XAXX010101000", Nombre = "PUBLICO", DomicilioFiscalReceptor = "45000", RegimenFiscalReceptor = "616", UsoCFDI = "S01" },
                Conceptos = new[] { new ComprobanteConcepto40 { ClaveProdServ = "30111601", Cantidad = 1, ClaveUnidad = "H87", Descripcion = "Cemento", ValorUnitario = 100, Importe = 100, ObjetoImp = "02" } }
            };
            // Each run gets a unique file name. PostItem overwrites this same path with the
            // stamped XML, and it is deleted after the server and form are disposed.
            string pathXml = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");

            using (Servidor pac = new Servidor("timbrado"))
            using (frmFacturacion forma = new frmFacturacion())
            {
                // Puts the local server's url into the form's private emisorComprobante field
                // before anything is sent.
                typeof(frmFacturacion).GetField("emisorComprobante", Privado).SetValue(forma, new CfdiEmisor { urlServicio = pac.url, apiKey = "clave" });
                MethodInfo postItem = typeof(frmFacturacion).GetMethod("PostItem", Privado);
                // The XML text written here is the body passed to PostItem.
                typeof(frmFacturacion).GetMethod("generaXml", Privado).Invoke(forma, new object[] { comprobante, pathXml });
                string data = File.ReadAllText(pathXml);

                ResponseTimbrar respuesta = null;
                // Exactly one modal form must appear during the first send. cerrandoAvisos closes
                // it so Invoke can return.
                Assert.Equal(1, cerrandoAvisos(() => respuesta = (ResponseTimbrar)postItem.Invoke(forma, new object[] { data, pathXml })));
                Assert.Equal("200", respuesta.code);
                Assert.True(respuesta.correcto);

                Comprobante40 timbrado;
                // The file is read after PostItem, so these checks see the version it rewrote.
                using (StreamReader reader = new StreamReader(pathXml))
                    timbrado = (Comprobante40)new XmlSerializer(typeof(Comprobante40)).Deserialize(reader);
                XmlElement timbre = Assert.Single(timbrado.Complemento.Any);
                Assert.Contains("TimbreFiscalDigital", timbre.Name);
                // The element's OuterXml is parsed on its own as a TimbreFiscalDigital40.
                TimbreFiscalDigital40 tfd = (TimbreFiscalDigital40)new XmlSerializer(typeof(TimbreFiscalDigital40)).Deserialize(new StringReader(timbre.OuterXml));
                // Throws FormatException, failing the test, unless UUID is a GUID.
                Guid.Parse(tfd.UUID);
                Assert.Equal(comprobante.Sello, tfd.SelloCFD);
                Assert.Equal("Cemento", timbrado.Conceptos[0].Descripcion);

                // The same XML again: the service answers 307 with the stamp it gave, which PostItem also takes.
                ResponseTimbrar otraVez = null;
                // The number of modal forms closed is not checked on this second send.
                cerrandoAvisos(() => otraVez = (ResponseTimbrar)postItem.Invoke(forma, new object[] { data, pathXml }));
                Assert.Equal("307", otraVez.code);
                Assert.True(otraVez.correcto);
                Assert.Equal(respuesta.data, otraVez.data);
            }
            File.Delete(pathXml);
        }

        /// <summary>Runs the action, closing each message box it shows; returns how many were shown.</summary>
        private static int cerrandoAvisos(Action accion)
        {
            int cerrados = 0;
            // This is a Windows Forms timer. Its Tick runs through the UI message loop, which a
            // modal form keeps pumping while accion waits inside it.
            using (Timer reloj = new Timer { Interval = 200 })
            {
                reloj.Tick += (s, e) =>
                {
                    // Works on a copy, because closing forms changes Application.OpenForms while
                    // it is being iterated.
                    foreach (Form forma in new List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        if (forma.Modal)
                        {
                            forma.Close();
                            cerrados++;
                        }
                    }
                };
                reloj.Start();
                accion();
            }
            // Read after the timer is disposed, so no later tick can change the count.
            return cerrados;
        }
    }
}
