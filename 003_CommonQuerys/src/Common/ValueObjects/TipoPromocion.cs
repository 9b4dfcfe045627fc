namespace Common.ValueObjects
{
    // The name given each number stands where Enum.ToString's binary search lands (see FlujoPedido).
    public enum TipoPromocion
    {
        PRECIO_FIJO = 0,
        DESCUENTO = 1,
        PORCENTAJE_EN_COMPRA = PROCENTAJE,
        PROCENTAJE = 2,
        PORCENTAJE_2X1 = 3,
        PORCENTAJE_MAX_MIN = 4,
        COMPRA_X_TE_DAMOS_Y = 5,
        REGALAME_BASE = 6
    }
}
