namespace Common.ValueObjects
{
    // The name given each number stands where Enum.ToString's binary search lands (see FlujoPedido).
    public enum EstatusMovimientoPrestamo
    {
        ACTIVO = PENDIENTE,
        PENDIENTE = 0,
        PROCESADO = 2,
        OMITIDO = 3
    }
}
