/*
 * TODAS takes 2, after PENDIENTE (0) and PAGADA (1), as a third value.
 */
namespace Common.ValueObjects
{
    public enum EstatusPagoLiquidacion
    {
        PENDIENTE = 0,
        PAGADA = 1,
        TODAS = 2
    }
}
