namespace Common.ValueObjects
{
    // As the vouchers report reads estatus: 0 EMITIDO, 1 CANJEADO, 2 VENCIDO, 3 CANCELADO; a name stands where
    // Enum.ToString's binary search lands (see FlujoPedido).
    public enum EstatusMovimientoFinanciero
    {
        Nuevo = EMITIDO,
        EMITIDO = 0,
        UTILIZADO = 1,
        CANCELADO = 3
    }
}
