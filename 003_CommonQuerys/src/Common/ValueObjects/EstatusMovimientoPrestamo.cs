namespace Common.ValueObjects
{
    public enum EstatusMovimientoPrestamo
    {
        PENDIENTE = 0,
        ACTIVO = 1,
        PROCESADO = 2,
        OMITIDO = 3
    }
}
