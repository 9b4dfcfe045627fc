using Common.Entities;
using Common.Facturacion40;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Xunit;

namespace Pruebas
{
    public class TimbradoTests
    {
        /// <summary>The request and the reading of the stamp as frmFacturacion (PostItem, facturar) do them.</summary>
        private static ResponseTimbrar timbrar(string urlServicio, string xml)
        {
            RestClient client = new RestClient(urlServicio + "/timbrar");
            RestRequest request = new RestRequest();
            request.Method = Method.Post;
            request.AddHeader("content-type", "application/json");
            request.AddParameter("application/json", JsonConvert.SerializeObject(new RequestTimbrar { apikey = "clave", xmlCFDI = xml }), ParameterType.RequestBody);
            return JsonConvert.DeserializeObject<ResponseTimbrar>(client.Execute(request).Content);
        }

        [Fact]
        public void elServicioTimbraElCfdiEnviadoYElCodigoLeeElTimbre()
        {
            Comprobante40 comprobante = new Comprobante40
            {
                Serie = "A", Folio = "7", Fecha = "2024-05-01T10:00:00", NoCertificado = "30001000000500003416", Sello = "U0VMTE8=", Certificado = "Q0VSVA==",
                SubTotal = 100, Total = 116, Moneda = "MXN", TipoDeComprobante = "I", Exportacion = "01", LugarExpedicion = "45000",
                Emisor = new ComprobanteEmisor40 { Rfc = "EKU9003173C9", Nombre = "EMISOR", RegimenFiscal = "601" },
                Receptor = new ComprobanteReceptor40 { Rfc = "XAXX010101000", Nombre = "PUBLICO", DomicilioFiscalReceptor = "45000", RegimenFiscalReceptor = "616", UsoCFDI = "S01" },
                Conceptos = new[] { new ComprobanteConcepto40 { ClaveProdServ = "30111601", Cantidad = 1, ClaveUnidad = "H87", Descripcion = "Cemento", ValorUnitario = 100, Importe = 100, ObjetoImp = "02" } }
            };
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cfdi", "http://www.sat.gob.mx/cfd/4");
            XmlSerializer serializer = new XmlSerializer(typeof(Comprobante40));
            string xml;
            using (var sww = new Common.Utils.StringWriterWithEncoding(Encoding.UTF8))
            using (XmlWriter writer = XmlWriter.Create(sww))
            {
                serializer.Serialize(writer, comprobante, ns);
                writer.Flush();
                xml = sww.ToString();
            }

            using (Servidor pac = new Servidor("timbrado"))
            {
                ResponseTimbrar respuesta = timbrar(pac.url, xml);
                Assert.Equal("200", respuesta.code);

                Comprobante40 timbrado = (Comprobante40)serializer.Deserialize(new StringReader(respuesta.data));
                XmlElement timbre = Assert.Single(timbrado.Complemento.Any);
                Assert.Contains("TimbreFiscalDigital", timbre.Name);
                TimbreFiscalDigital40 tfd = (TimbreFiscalDigital40)new XmlSerializer(typeof(TimbreFiscalDigital40)).Deserialize(new StringReader(timbre.OuterXml));
                Guid.Parse(tfd.UUID);
                Assert.Equal(comprobante.Sello, tfd.SelloCFD);
                Assert.Equal("Cemento", timbrado.Conceptos[0].Descripcion);

                ResponseTimbrar otraVez = timbrar(pac.url, xml);
                Assert.Equal("307", otraVez.code);
                Assert.Equal(respuesta.data, otraVez.data);
            }
        }
    }
}
