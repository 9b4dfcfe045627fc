namespace Common.ValueObjects
{
    /// <summary>
    /// Only -1 is named. default(MetodoSurtido) is 0, which is unnamed.
    /// </summary>
    public enum MetodoSurtido
    {
        TODOS = -1
    }
}
