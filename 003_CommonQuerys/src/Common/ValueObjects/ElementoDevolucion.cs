namespace Common.ValueObjects
{
    public enum ElementoDevolucion
    {
        Ticket = 0,
        REMISION = 1,
        Remision = REMISION
    }
}
