namespace Common.ValueObjects
{
    public enum EstatusPrestamo
    {
        CAPTURADO = 0,
        CREADO = CAPTURADO,
        PENDIENTE = CAPTURADO,
        AUTORIZADO = 1,
        APROBADO = AUTORIZADO,
        ACTIVO = 2,
        PROCESO = ACTIVO,
        CANCELADO = 3
    }
}
