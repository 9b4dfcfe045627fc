namespace Common.ValueObjects
{
    // The name given each number stands where Enum.ToString's binary search lands (see FlujoPedido).
    // As the promotions report reads tipoPromocion: 0 DOS_POR_UNO, 1 PORCENTAJE, 2 PRODUCTO_GRATIS; frmPromociones
    // saves under the names it shows, frmRemision applies under the others.
    public enum TipoPromocion
    {
        PORCENTAJE_2X1 = COMPRA_X_TE_DAMOS_Y,
        COMPRA_X_TE_DAMOS_Y = 0,
        PROCENTAJE = 1,
        PORCENTAJE_EN_COMPRA = PROCENTAJE,
        PORCENTAJE_MAX_MIN = REGALAME_BASE,
        REGALAME_BASE = 2,
        DESCUENTO = 3,
        PRECIO_FIJO = DESCUENTO
    }
}
