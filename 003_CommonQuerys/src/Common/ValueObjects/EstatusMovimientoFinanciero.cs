namespace Common.ValueObjects
{
    public enum EstatusMovimientoFinanciero
    {
        EMITIDO = 0,
        Nuevo = EMITIDO,
        UTILIZADO = 2,
        CANCELADO = 3
    }
}
