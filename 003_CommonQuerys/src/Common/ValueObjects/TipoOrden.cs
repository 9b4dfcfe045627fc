namespace Common.ValueObjects
{
    public enum TipoOrden
    {
        TODAS = 0,
        ORDEN_COMPRA = 1,
        COMPRA = ORDEN_COMPRA,
        Pedido = ORDEN_COMPRA,
        ORDEN_TRASPASO = 2,
        OrdenTraspaso = ORDEN_TRASPASO,
        Traspaso = ORDEN_TRASPASO,
        TRASLADO = ORDEN_TRASPASO,
        SERVICIO = 3
    }
}
