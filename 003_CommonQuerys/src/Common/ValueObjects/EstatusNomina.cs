namespace Common.ValueObjects
{
    public enum EstatusNomina
    {
        GENERADA = 0,
        SIN_PROCESAR = GENERADA,
        PROCESADA = 1,
        PROCESADO = PROCESADA,
        AUTORIZADA = 2,
        CERRADA = 3,
        CERRADO = CERRADA,
        TERMINADA = CERRADA,
        TERMINADO = CERRADA,
        PAGADA = 4,
        TIMBRADA = 5,
        DESCARGADA = 6,
        MIGRADO = 7,
        PROCESO_MIGRADO = 8,
        CANCELADO = 9
    }
}
