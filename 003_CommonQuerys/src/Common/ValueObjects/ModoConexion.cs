namespace Common.ValueObjects
{
    public enum ModoConexion
    {
        LOCAL = 0,
        INTERNET = 1
    }
}
