namespace Common.ValueObjects
{
    public enum EstatusMovimientoPrestamo
    {
        PENDIENTE = 0,
        ACTIVO = PENDIENTE,
        PROCESADO = 2,
        OMITIDO = 3
    }
}
