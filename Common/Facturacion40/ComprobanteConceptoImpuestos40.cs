/*
 * Per-line Impuestos element holding a Traslados wrapper with one Traslado per array item.
 */
using System.Xml.Serialization;

namespace Common.Facturacion40
{
    [XmlType(Namespace = "http://www.sat.gob.mx/cfd/4")]
    public class ComprobanteConceptoImpuestos40
    {
        [XmlArray("Traslados")]
        [XmlArrayItem("Traslado")]
        public ComprobanteConceptoImpuestosTraslado40[] Traslados { get; set; }
    }
}
