namespace Common.ValueObjects
{
    // The name given each number stands where Enum.ToString's binary search lands (see FlujoPedido).
    public enum OrigenMovimientoFinanciero
    {
        NA = 0,
        Ticket = TICKET,
        TICKET = 1,
        TICKET_VENTA = TICKET,
        SUCURSAL = REMISION,
        Remision = REMISION,
        REMISION = 2,
        Cotizacion = COTIZACION_VENTA,
        COTIZACION_VENTA = 3,
        ENVIO = 4,
        Devolucion = 5,
        PagoConsolidado = 6,
        INTERCAMBIO = 7,
        EXPEDIENTE = 8
    }
}
