/*
 * Five separate values, 0 to 4; a default 0 reads as CAPTURADO.
 */
namespace Common.ValueObjects
{
    public enum EstatusVacacionesIncapacidades
    {
        CAPTURADO = 0,
        AUTORIZADO = 1,
        CONFIRMADO = 2,
        REINCORPORADO = 3,
        CANCELADO = 4
    }
}
