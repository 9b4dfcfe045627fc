/*
 * Four separate values, 0 to 3; a default 0 reads as POR_LIBERAR.
 */
namespace Common.ValueObjects
{
    public enum EstatusPromocion
    {
        POR_LIBERAR = 0,
        VIGENTE = 1,
        FINALIZADO = 2,
        CANCELADO = 3
    }
}
