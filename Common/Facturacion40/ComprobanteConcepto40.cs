/*
 * One cfdi:Concepto line: product and unit keys, quantity, unit value, amount, optional discount
 * and tax object, with a nested Impuestos element for its transfer taxes.
 */
using System.Xml.Serialization;

namespace Common.Facturacion40
{
    [XmlType(Namespace = "http://www.sat.gob.mx/cfd/4")]
    public class ComprobanteConcepto40
    {
        [XmlElement("Impuestos")]
        public ComprobanteConceptoImpuestos40 Impuestos { get; set; }

        [XmlAttribute] public string ClaveProdServ { get; set; }
        [XmlAttribute] public string NoIdentificacion { get; set; }
        [XmlAttribute] public decimal Cantidad { get; set; }
        [XmlAttribute] public string ClaveUnidad { get; set; }
        [XmlAttribute] public string Unidad { get; set; }
        [XmlAttribute] public string Descripcion { get; set; }
        [XmlAttribute] public decimal ValorUnitario { get; set; }
        [XmlAttribute] public decimal Importe { get; set; }
        [XmlAttribute] public decimal Descuento { get; set; }
        /// <summary>
        /// Follows the same pattern as the header: a discount of 0 is left out of the XML, and any
        /// positive value is written.
        /// </summary>
        [XmlIgnore] public bool DescuentoSpecified { get { return Descuento > 0; } set { } }
        [XmlAttribute] public string ObjetoImp { get; set; }

        /// <summary>
        /// These ignored fields are never written. The serialized tax data comes only from
        /// Impuestos.Traslados, so setting Impuesto, TasaOCuota or TipoFactor here alone changes
        /// nothing in the XML.
        /// </summary>
        [XmlIgnore] public int consecutivo { get; set; }
        [XmlIgnore] public long idProducto { get; set; }
        [XmlIgnore] public long idRemision { get; set; }
        [XmlIgnore] public decimal montoImpuesto { get; set; }
        [XmlIgnore] public string Impuesto { get; set; }
        [XmlIgnore] public string TasaOCuota { get; set; }
        [XmlIgnore] public string TipoFactor { get; set; }
    }
}
