/*
 * Document-level Impuestos element: a Traslados list plus the TotalImpuestosTrasladados attribute,
 * which is stored as given and not summed here.
 */
using System.Xml.Serialization;

namespace Common.Facturacion40
{
    [XmlType(Namespace = "http://www.sat.gob.mx/cfd/4")]
    public class ComprobanteImpuestos40
    {
        [XmlArray("Traslados")]
        [XmlArrayItem("Traslado")]
        public ComprobanteImpuestosTraslado40[] Traslados { get; set; }

        [XmlAttribute] public decimal TotalImpuestosTrasladados { get; set; }
    }
}
