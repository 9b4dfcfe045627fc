/*
 * Document-level transfer tax entry with the same attributes as the per-line Traslado, but no
 * consecutivo field. Every decimal here is always written.
 */
using System.Xml.Serialization;

namespace Common.Facturacion40
{
    [XmlType(Namespace = "http://www.sat.gob.mx/cfd/4")]
    public class ComprobanteImpuestosTraslado40
    {
        [XmlAttribute] public decimal Base { get; set; }
        [XmlAttribute] public string Impuesto { get; set; }
        [XmlAttribute] public string TipoFactor { get; set; }
        [XmlAttribute] public decimal TasaOCuota { get; set; }
        [XmlAttribute] public decimal Importe { get; set; }
    }
}
