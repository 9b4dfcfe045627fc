/*
 * Wide mutable data holder whose only behavior is a shallow Clone. It carries a Cliente, a
 * Domicilio, two Sucursal references, productosRemision and conceptosFacturacion as IEnumerable
 * sequences, amounts as doubles, many bool flags, and fechaCreacion, fechaEntrega, fechaPago and
 * fechaCancelacion with their user strings. Its settable CODIGO_MODELO is initialized to "42".
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.ValueObjects;
using Common.Objetos;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Entities
{
    public class Remision
    {
        public AccionesRemision accion { get; set; }
        public string atiende { get; set; }
        public Cliente cliente { get; set; }
        public string CODIGO_MODELO { get; set; } = "42";
        public string comentarios { get; set; }
        public IEnumerable<ComprobanteConcepto40> conceptosFacturacion { get; set; }
        public int consecutivo { get; set; }
        public double descuento { get; set; }
        public Domicilio domicilio { get; set; }
        public DateTime entrega { get; set; }
        public double envio { get; set; }
        public bool envioCredito { get; set; }
        public double envioDomingo { get; set; }
        public bool envioExpress { get; set; }
        public bool esFrente { get; set; }
        public EstatusVentas estatus { get; set; }
        public bool esTransferencia { get; set; }
        public DateTime fechaCancelacion { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaEntrega { get; set; }
        public DateTime fechaPago { get; set; }
        public bool fleteDomingo { get; set; }
        public FlujoRemision flujo { get; set; }
        public long idRemision { get; set; }
        public bool impreso { get; set; }
        public double iva { get; set; }
        public string llaveComprobante { get; set; }
        public bool mejoravit { get; set; }
        public double monto { get; set; }
        public bool montosCeros { get; set; }
        public string motivoCancelacion { get; set; }
        public int numeroCotizacion { get; set; }
        public int numeroImpresion { get; set; }
        public bool pagado { get; set; }
        public double parametro { get; set; }
        /// <summary>
        /// Typed as IEnumerable, so it may hold a lazily evaluated sequence that runs again on each
        /// enumeration; materializing it first avoids repeated work when it is read more than once.
        /// </summary>
        public IEnumerable<ProductoRemision> productosRemision { get; set; }
        public string recibe { get; set; }
        public Sucursal sucursal { get; set; }
        public Sucursal sucursalPago { get; set; }
        public CatalogoTipoRemision tipo { get; set; }
        public double total { get; set; }
        public string usuarioCancelacion { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioPago { get; set; }

        /// <summary>
        /// MemberwiseClone copies each field as it is. Value-typed ones such as total, consecutivo
        /// and the flags become independent in the clone, but cliente, sucursal, domicilio and both
        /// IEnumerable properties still point to the same objects, so a change made through either
        /// copy shows in both.
        /// </summary>
        public Remision Clone()
        {
            return (Remision)MemberwiseClone();
        }
    }
}
