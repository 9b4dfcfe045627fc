namespace Common.ValueObjects
{
    // The name given each number stands where Enum.ToString's binary search lands (see FlujoPedido).
    public enum EstatusRequisicion
    {
        GENERADO = GENERADA,
        GENERADA = 0,
        ENVIADO = 1,
        RECIBIDO = 2,
        SURTIDO = SURTIDA,
        SURTIDA = 3,
        CANCELADA = 4,
        Cancelada = CANCELADA
    }
}
