namespace Common.ValueObjects
{
    // The name given each number stands where Enum.ToString's binary search lands (see FlujoPedido).
    public enum TipoMovimientoFinanciero
    {
        Credito = CARGO,
        Cargo = CARGO,
        CARGO = 0,
        ABONO = 1,
        Abono = ABONO
    }
}
