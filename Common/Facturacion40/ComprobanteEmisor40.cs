/*
 * Issuer element with RFC, name and tax regime attributes; idEmisor is kept in code only and is
 * never serialized.
 */
using System.Xml.Serialization;

namespace Common.Facturacion40
{
    [XmlType(Namespace = "http://www.sat.gob.mx/cfd/4")]
    public class ComprobanteEmisor40
    {
        [XmlAttribute] public string Rfc { get; set; }
        [XmlAttribute] public string Nombre { get; set; }
        [XmlAttribute] public string RegimenFiscal { get; set; }

        [XmlIgnore] public int idEmisor { get; set; }
    }
}
