/*
 * NO_VALIDO is -1, so a default 0 is MONTO, whose alias is ESPECIFICO.
 */
namespace Common.ValueObjects
{
    public enum TipoDescuentoPrestamo
    {
        NO_VALIDO = -1,
        MONTO = 0,
        ESPECIFICO = MONTO,
        PORCENTAJE = 1,
        DESC_X_PERIODO_SEMANAL = 2
    }
}
