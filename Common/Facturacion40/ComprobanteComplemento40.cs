using System.Xml;
using System.Xml.Serialization;

namespace Common.Facturacion40
{
    /// <summary>cfdi:Complemento: the stamp (TimbreFiscalDigital) arrives here as a raw element.</summary>
    [XmlType(Namespace = "http://www.sat.gob.mx/cfd/4")]
    public class ComprobanteComplemento40
    {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }
}
