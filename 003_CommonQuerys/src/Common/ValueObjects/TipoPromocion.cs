namespace Common.ValueObjects
{
    public enum TipoPromocion
    {
        PRECIO_FIJO = 0,
        DESCUENTO = 1,
        PROCENTAJE = 2,
        PORCENTAJE_EN_COMPRA = PROCENTAJE,
        PORCENTAJE_2X1 = 3,
        PORCENTAJE_MAX_MIN = 4,
        COMPRA_X_TE_DAMOS_Y = 5,
        REGALAME_BASE = 6
    }
}
