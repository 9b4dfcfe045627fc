namespace Common.ValueObjects
{
    public enum EstatusPrestamo
    {
        CAPTURADO = 0,
        CREADO = CAPTURADO,
        ACTIVO = CAPTURADO,
        APROBADO = 1,
        PENDIENTE = APROBADO,
        AUTORIZADO = 2,
        PROCESO = AUTORIZADO,
        CANCELADO = 3
    }
}
