namespace Common.ValueObjects
{
    public enum EstatusRequisicion
    {
        GENERADA = 0,
        GENERADO = GENERADA,
        ENVIADO = 1,
        RECIBIDO = 2,
        SURTIDA = 3,
        SURTIDO = SURTIDA,
        CANCELADA = 4,
        Cancelada = CANCELADA
    }
}
