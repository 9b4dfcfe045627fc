namespace Common.ValueObjects
{
    // As the reports' SQL reads remision, ticket and renta: 0 GUARDADO, 1 CANCELADO, 2 COTIZACION, 3 PAGADO, 4 PAGADO PARCIAL.
    // A partial payment is the one status pagar leaves unpaid (Pendiente), and the one frmEnvios takes as paid in part (Remisionado).
    public enum EstatusVentas
    {
        Vigente = 0,
        POR_CONFIRMAR = Vigente,
        REMISION = Vigente,
        CANCELADO = 1,
        Cancelado = CANCELADO,
        CANCELADA = CANCELADO,
        Cancelada = CANCELADO,
        PAGADO = 3,
        Pagado = PAGADO,
        LIQUIDADO = PAGADO,
        Pendiente = PagadoParcial,
        PagadoParcial = 4,
        Remisionado = PagadoParcial,
        CONFIRMADO = 5,
        MATERIAL_FINANCIADO = 6,
        NoIdentificado = -1
    }
}
