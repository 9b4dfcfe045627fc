namespace Common.ValueObjects
{
    // The name given each number stands where Enum.ToString's binary search lands (see FlujoPedido).
    public enum EstatusNomina
    {
        SIN_PROCESAR = GENERADA,
        GENERADA = 0,
        PROCESADO = PROCESADA,
        PROCESADA = 1,
        AUTORIZADA = 2,
        TERMINADA = CERRADA,
        CERRADO = CERRADA,
        CERRADA = 3,
        TERMINADO = CERRADA,
        PAGADA = 4,
        TIMBRADA = 5,
        DESCARGADA = 6,
        MIGRADO = 7,
        PROCESO_MIGRADO = 8,
        CANCELADO = 9
    }
}
