/*
 * Each value is its own count, 1 to 3; a default 0 has no name.
 */
namespace Common.ValueObjects
{
    public enum NumeroCopias
    {
        UNA = 1,
        DOS = 2,
        TRES = 3
    }
}
