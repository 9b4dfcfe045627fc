/*
 * Root of the object tree for a CFDI 4.0 invoice. Each child class maps one element (Emisor,
 * Receptor, Conceptos, Impuestos, Complemento), and scalar properties become attributes. On
 * serialization, null strings and null child objects produce no attribute or element, while
 * decimal attributes are always written.
 */
using Common.FacturacionCommon;
using Common.ValueObjects;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Common.Facturacion40
{
    /// <summary>CFDI 4.0 document; serialized with XmlSerializer into the SAT layout, the [XmlIgnore] members are kept only in the database.</summary>
    [XmlRoot("Comprobante", Namespace = "http://www.sat.gob.mx/cfd/4")]
    [XmlType(Namespace = "http://www.sat.gob.mx/cfd/4")]
    public class Comprobante40
    {
        /// <summary>
        /// Written in the XML Schema instance namespace as xsi:schemaLocation, pairing the CFDI
        /// namespace with its XSD.
        /// </summary>
        [XmlAttribute("schemaLocation", Namespace = XmlSchema.InstanceNamespace)]
        public string schemaLocation { get; set; } = "http://www.sat.gob.mx/cfd/4 http://www.sat.gob.mx/sitio_internet/cfd/4/cfdv40.xsd";

        [XmlElement("Emisor")]
        public ComprobanteEmisor40 Emisor { get; set; }
        [XmlElement("Receptor")]
        public ComprobanteReceptor40 Receptor { get; set; }
        /// <summary>
        /// Emits a Conceptos wrapper with one Concepto per array item; a null array leaves out the
        /// wrapper.
        /// </summary>
        [XmlArray("Conceptos")]
        [XmlArrayItem("Concepto")]
        public ComprobanteConcepto40[] Conceptos { get; set; }
        [XmlElement("Impuestos")]
        public ComprobanteImpuestos40 Impuestos { get; set; }
        [XmlElement("Complemento")]
        public ComprobanteComplemento40 Complemento { get; set; }

        /// <summary>
        /// Defaults to 4.0, matching the namespace declared on the class.
        /// </summary>
        [XmlAttribute] public string Version { get; set; } = "4.0";
        [XmlAttribute] public string Serie { get; set; }
        [XmlAttribute] public string Folio { get; set; }
        [XmlAttribute] public string Fecha { get; set; }
        [XmlAttribute] public string Sello { get; set; }
        [XmlAttribute] public string FormaPago { get; set; }
        [XmlAttribute] public string NoCertificado { get; set; }
        [XmlAttribute] public string Certificado { get; set; }
        /// <summary>
        /// XmlSerializer writes decimals in invariant culture, so a value of 0 still appears as
        /// SubTotal="0".
        /// </summary>
        [XmlAttribute] public decimal SubTotal { get; set; }
        [XmlAttribute] public decimal Descuento { get; set; }
        /// <summary>
        /// XmlSerializer reads this XxxSpecified property to decide whether Descuento is emitted: a
        /// Descuento of 0 is left out, and 12.50 is written. The empty setter discards what the
        /// serializer assigns when reading.
        /// </summary>
        [XmlIgnore] public bool DescuentoSpecified { get { return Descuento > 0; } set { } }
        [XmlAttribute] public string Moneda { get; set; }
        [XmlAttribute] public string TipoCambio { get; set; }
        [XmlAttribute] public decimal Total { get; set; }
        [XmlAttribute] public string TipoDeComprobante { get; set; }
        [XmlAttribute] public string Exportacion { get; set; }
        [XmlAttribute] public string MetodoPago { get; set; }
        [XmlAttribute] public string LugarExpedicion { get; set; }
        [XmlAttribute] public string Confirmacion { get; set; }

        [XmlIgnore] public string CODIGO_MODELO { get; set; } = "48";
        [XmlIgnore] public EstatusCfdi estatus { get; set; }
        [XmlIgnore] public CfdiDatosExtras extras { get; set; }
        [XmlIgnore] public long idComprobante { get; set; }
        [XmlIgnore] public long idRemision { get; set; }
        [XmlIgnore] public string QR { get; set; }
        [XmlIgnore] public TimbreFiscalDigital40 TimbreFiscalDigital { get; set; }
    }
}
