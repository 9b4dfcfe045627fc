namespace Common.ValueObjects
{
    public enum EstatusMovimientoFinanciero
    {
        EMITIDO = 0,
        Nuevo = EMITIDO
    }
}
