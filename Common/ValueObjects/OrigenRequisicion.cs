/*
 * DEFAULT is 0, the value an unset field takes; TRASPASO is 1.
 */
namespace Common.ValueObjects
{
    public enum OrigenRequisicion
    {
        DEFAULT = 0,
        TRASPASO = 1
    }
}
