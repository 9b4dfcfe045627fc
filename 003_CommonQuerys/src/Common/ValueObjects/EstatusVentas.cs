namespace Common.ValueObjects
{
    public enum EstatusVentas
    {
        Pendiente = 0,
        Vigente = Pendiente,
        POR_CONFIRMAR = Pendiente,
        CANCELADO = 1,
        Cancelado = CANCELADO,
        CANCELADA = CANCELADO,
        Cancelada = CANCELADO,
        PAGADO = 2,
        Pagado = PAGADO,
        LIQUIDADO = PAGADO,
        PagadoParcial = 3,
        REMISION = 4,
        Remisionado = REMISION,
        CONFIRMADO = 5,
        MATERIAL_FINANCIADO = 6,
        NoIdentificado = -1
    }
}
