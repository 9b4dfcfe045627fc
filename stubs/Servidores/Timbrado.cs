// Stands in for the e-invoice stamping service (PAC): POST /timbrar with {apikey, xmlCFDI}.
// It adds a tfd:TimbreFiscalDigital complement (new UUID, FechaTimbrado, SelloCFD taken from the
// CFDI, a SelloSAT signed with this server's own key) and answers {code, message, data}; a CFDI
// already stamped (same Sello) gets code 307 and its earlier stamped XML.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Servidores
{
    public class Timbrado
    {
        private const string CFDI = "http://www.sat.gob.mx/cfd/4", TFD = "http://www.sat.gob.mx/TimbreFiscalDigital";
        private const string RFC_PROVEEDOR = "AAA010101AAA", CERTIFICADO_SAT = "00001000000509846663";
        private readonly string carpeta;
        private readonly RSACryptoServiceProvider llave = new RSACryptoServiceProvider(2048);

        public Timbrado(string carpeta)
        {
            this.carpeta = carpeta;
        }

        public Tuple<int, string> atender(string metodo, string ruta, string cuerpo)
        {
            if (metodo != "POST" || !ruta.TrimEnd('/').EndsWith("/timbrar"))
                return Tuple.Create(404, respuesta("404", "Recurso no encontrado", null));
            JObject solicitud = JObject.Parse(cuerpo);
            if (string.IsNullOrWhiteSpace((string)solicitud["apikey"]))
                return Tuple.Create(200, respuesta("300", "La apikey es requerida", null));
            XmlDocument xml = new XmlDocument { PreserveWhitespace = true };
            try
            {
                xml.LoadXml(((string)solicitud["xmlCFDI"] ?? "").Trim());
            }
            catch (XmlException ex)
            {
                return Tuple.Create(200, respuesta("301", "XML mal formado: " + ex.Message, null));
            }
            XmlElement comprobante = xml.DocumentElement;
            if (comprobante.LocalName != "Comprobante" || comprobante.NamespaceURI != CFDI || comprobante.GetAttribute("Version") != "4.0")
                return Tuple.Create(200, respuesta("301", "El documento no es un CFDI 4.0", null));
            string sello = comprobante.GetAttribute("Sello");
            // Only the presence of Sello and Certificado is checked; a real PAC also checks the
            // seal against the certificate and the CFDI's contents and refuses the CFDI when they
            // do not match.
            if (sello.Length == 0 || comprobante.GetAttribute("Certificado").Length == 0)
                return Tuple.Create(200, respuesta("302", "El CFDI no tiene Sello o Certificado", null));
            string archivo = Path.Combine(carpeta, huella(sello) + ".xml");
            if (File.Exists(archivo))
                return Tuple.Create(200, respuesta("307", "El CFDI ya fue timbrado previamente", File.ReadAllText(archivo)));

            string uuid = Guid.NewGuid().ToString().ToUpperInvariant();
            string fecha = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            string cadena = string.Format("||1.1|{0}|{1}|{2}|{3}|{4}||", uuid, fecha, RFC_PROVEEDOR, sello, CERTIFICADO_SAT);
            // SelloSAT is signed with a key made anew each time the server starts, so no SAT
            // certificate verifies it, unlike a real stamp.
            string selloSat = Convert.ToBase64String(llave.SignData(Encoding.UTF8.GetBytes(cadena), "SHA256"));

            XmlElement complemento = null;
            foreach (XmlNode nodo in comprobante.ChildNodes)
                if (nodo.LocalName == "Complemento" && nodo.NamespaceURI == CFDI)
                    complemento = (XmlElement)nodo;
            if (complemento == null)
                complemento = (XmlElement)comprobante.AppendChild(xml.CreateElement(comprobante.Prefix, "Complemento", CFDI));
            XmlElement timbre = xml.CreateElement("tfd", "TimbreFiscalDigital", TFD);
            timbre.SetAttribute("xmlns:tfd", TFD);
            timbre.SetAttribute("Version", "1.1");
            timbre.SetAttribute("UUID", uuid);
            timbre.SetAttribute("FechaTimbrado", fecha);
            timbre.SetAttribute("RfcProvCertif", RFC_PROVEEDOR);
            timbre.SetAttribute("SelloCFD", sello);
            timbre.SetAttribute("NoCertificadoSAT", CERTIFICADO_SAT);
            timbre.SetAttribute("SelloSAT", selloSat);
            complemento.AppendChild(timbre);
            string timbrado = xml.OuterXml;
            File.WriteAllText(archivo, timbrado);
            Console.WriteLine("timbrado " + uuid);
            return Tuple.Create(200, respuesta("200", "Timbrado correcto", timbrado));
        }

        private static string huella(string texto)
        {
            using (SHA1 sha = SHA1.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(texto))).Replace("-", "");
        }

        private static string respuesta(string codigo, string mensaje, string datos)
        {
            return JsonConvert.SerializeObject(new { code = codigo, message = mensaje, data = datos });
        }
    }
}
