/*
 * Digital stamp data declared as its own XML root in the stamp namespace, so an XmlSerializer can
 * read it straight from a TimbreFiscalDigital element, such as one kept in Complemento.Any.
 */
using System.Xml.Serialization;

namespace Common.Facturacion40
{
    [XmlRoot("TimbreFiscalDigital", Namespace = "http://www.sat.gob.mx/TimbreFiscalDigital")]
    public class TimbreFiscalDigital40
    {
        [XmlAttribute] public string Version { get; set; }
        [XmlAttribute] public string UUID { get; set; }
        [XmlAttribute] public string FechaTimbrado { get; set; }
        [XmlAttribute] public string RfcProvCertif { get; set; }
        [XmlAttribute] public string SelloCFD { get; set; }
        [XmlAttribute] public string NoCertificadoSAT { get; set; }
        [XmlAttribute] public string SelloSAT { get; set; }
    }
}
