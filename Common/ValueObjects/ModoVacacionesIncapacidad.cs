/*
 * One member, ESPECIFICO, equal to 0 and so the default value.
 */
namespace Common.ValueObjects
{
    public enum ModoVacacionesIncapacidad
    {
        ESPECIFICO = 0
    }
}
