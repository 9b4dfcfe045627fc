namespace Common.ValueObjects
{
    // The name given each number stands where Enum.ToString's binary search lands (see FlujoPedido).
    public enum EstatusPrestamo
    {
        CREADO = CAPTURADO,
        CAPTURADO = 0,
        ACTIVO = CAPTURADO,
        APROBADO = 1,
        PENDIENTE = APROBADO,
        AUTORIZADO = 2,
        PROCESO = AUTORIZADO,
        CANCELADO = 3
    }
}
