// Stand-in for the accounting program's local SDK (the invoicing library of a host program that is
// not rebuilt here), only the calls FacturaModelo makes. A company is a folder: Documentos holds each
// document as a CFDI 4.0 named by its serie and folio, stamped with a TimbreFiscalDigital (new UUID)
// when emitted, and delivering it writes its XML and a PDF of it to XML_SDK.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace SdkLocal
{
    public class Empresa
    {
        private const string CFDI = "http://www.sat.gob.mx/cfd/4", TFD = "http://www.sat.gob.mx/TimbreFiscalDigital";
        private readonly string documentos, entregados;

        /// <summary>Message of the last refused call.</summary>
        public string error { get; private set; }

        public Empresa(string rutaEmpresa)
        {
            documentos = Path.Combine(rutaEmpresa, "Documentos");
            entregados = Path.Combine(rutaEmpresa, "XML_SDK");
        }

        /// <summary>Creates the document with its receptor and lines (code, quantity, amount); returns its id, 0 when refused.</summary>
        public int altaDocumento(string serie, int folio, string formaPago, string metodoPago, int moneda, string rfc, string nombre, string codigoPostal, string regimenFiscal, string usoCfdi, List<Tuple<string, double, double>> movimientos)
        {
            error = string.IsNullOrWhiteSpace(rfc) ? "El receptor no tiene RFC." : movimientos == null || movimientos.Count == 0 ? "El documento no tiene movimientos."
                : File.Exists(archivo(serie, folio)) ? string.Format("El folio {0}{1} ya existe.", serie, folio) : null;
            if (error != null)
                return 0;
            string total = importe(movimientos.Sum(m => m.Item3));
            XmlDocument xml = new XmlDocument();
            XmlElement comprobante = elemento(xml, xml, CFDI, "Comprobante", "Version", "4.0", "Serie", serie, "Folio", folio, "Fecha", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"), "FormaPago", formaPago,
                "SubTotal", total, "Moneda", moneda == 1 ? "MXN" : "USD", "Total", total, "TipoDeComprobante", "I", "Exportacion", "01", "MetodoPago", metodoPago);
            elemento(xml, comprobante, CFDI, "Receptor", "Rfc", rfc, "Nombre", nombre, "DomicilioFiscalReceptor", codigoPostal, "RegimenFiscalReceptor", regimenFiscal, "UsoCFDI", usoCfdi);
            XmlElement conceptos = elemento(xml, comprobante, CFDI, "Conceptos");
            foreach (Tuple<string, double, double> movimiento in movimientos)
                elemento(xml, conceptos, CFDI, "Concepto", "NoIdentificacion", movimiento.Item1, "Cantidad", movimiento.Item2, "ValorUnitario", importe(movimiento.Item3 / movimiento.Item2), "Importe", importe(movimiento.Item3));
            Directory.CreateDirectory(documentos);
            xml.Save(archivo(serie, folio));
            return Directory.GetFiles(documentos, "*.xml").Length;
        }

        /// <summary>Seals and stamps the document with the password of the issuer's certificate.</summary>
        public bool timbrarDocumento(string serie, int folio, string password)
        {
            XmlDocument xml = cargar(serie, folio);
            error = xml == null ? string.Format("No existe el documento {0}{1}.", serie, folio) : string.IsNullOrEmpty(password) ? "No se especificó la contraseña del certificado del emisor." : null;
            if (error != null)
                return false;
            if (xml.GetElementsByTagName("TimbreFiscalDigital", TFD).Count == 0)
            {
                elemento(xml, elemento(xml, xml.DocumentElement, CFDI, "Complemento"), TFD, "TimbreFiscalDigital", "Version", "1.1", "UUID", Guid.NewGuid().ToString().ToUpperInvariant(), "FechaTimbrado", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
                xml.Save(archivo(serie, folio));
            }
            return true;
        }

        /// <summary>Writes the stamped document's XML and a PDF of it to XML_SDK as {serie}{folio}.xml/.pdf.</summary>
        public bool entregarDocumento(string serie, int folio)
        {
            XmlDocument xml = cargar(serie, folio);
            error = xml == null || xml.GetElementsByTagName("TimbreFiscalDigital", TFD).Count == 0 ? string.Format("El documento {0}{1} no está timbrado.", serie, folio) : null;
            if (error != null)
                return false;
            Directory.CreateDirectory(entregados);
            string destino = Path.Combine(entregados, serie + folio);
            xml.Save(destino + ".xml");
            DataSet datos = new DataSet("Factura");
            datos.ReadXml(destino + ".xml");
            using (Factura factura = new Factura())
            {
                factura.SetDataSource(datos);
                factura.ExportToDisk(ExportFormatType.PortableDocFormat, destino + ".pdf");
            }
            return true;
        }

        private string archivo(string serie, int folio)
        {
            return Path.Combine(documentos, serie + folio + ".xml");
        }

        private XmlDocument cargar(string serie, int folio)
        {
            if (!File.Exists(archivo(serie, folio)))
                return null;
            XmlDocument xml = new XmlDocument();
            xml.Load(archivo(serie, folio));
            return xml;
        }

        private static string importe(double valor)
        {
            return valor.ToString("0.00", CultureInfo.InvariantCulture);
        }

        private static XmlElement elemento(XmlDocument xml, XmlNode padre, string espacio, string nombre, params object[] atributos)
        {
            XmlElement nuevo = xml.CreateElement(espacio == TFD ? "tfd" : "cfdi", nombre, espacio);
            for (int i = 0; i < atributos.Length; i += 2)
                nuevo.SetAttribute((string)atributos[i], Convert.ToString(atributos[i + 1], CultureInfo.InvariantCulture));
            padre.AppendChild(nuevo);
            return nuevo;
        }

        /// <summary>The PDF's title.</summary>
        private class Factura : ReportClass
        {
        }
    }
}
