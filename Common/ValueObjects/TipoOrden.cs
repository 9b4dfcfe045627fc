/*
 * TODAS (-1) lies outside the two stored values; every other name is an alias of 0 or 1.
 */
namespace Common.ValueObjects
{
    /// <summary>Stored in orden.tipoOrden: 0 purchase order, 1 transfer order (ConsultaReporte.reporteOrdenes).</summary>
    public enum TipoOrden
    {
        TODAS = -1,
        ORDEN_COMPRA = 0,
        COMPRA = ORDEN_COMPRA,
        Pedido = ORDEN_COMPRA,
        ORDEN_TRASPASO = 1,
        OrdenTraspaso = ORDEN_TRASPASO,
        Traspaso = ORDEN_TRASPASO,
        TRASLADO = ORDEN_TRASPASO,
        /// <summary>
        /// SERVICIO also equals ORDEN_COMPRA (0); it is not a value of its own.
        /// </summary>
        SERVICIO = ORDEN_COMPRA
    }
}
