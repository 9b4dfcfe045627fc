/*
 * Values start at 1, so a default 0 has no name; Remision is an alias of REMISION.
 */
namespace Common.ValueObjects
{
    public enum ElementoDevolucion
    {
        Ticket = 1,
        REMISION = 2,
        Remision = REMISION
    }
}
