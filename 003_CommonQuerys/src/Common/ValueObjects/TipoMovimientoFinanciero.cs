namespace Common.ValueObjects
{
    public enum TipoMovimientoFinanciero
    {
        CARGO = 0,
        Cargo = CARGO,
        Credito = CARGO,
        ABONO = 1,
        Abono = ABONO
    }
}
