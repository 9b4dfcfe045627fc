/*
 * A static class with no members, so nothing can create an instance of it.
 */
namespace Common.ValueObjects
{
    public static class Vo
    {
    }
}
