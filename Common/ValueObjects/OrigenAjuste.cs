/*
 * One member, NINGUNO, equal to 0 and so the default value.
 */
namespace Common.ValueObjects
{
    public enum OrigenAjuste
    {
        NINGUNO = 0
    }
}
