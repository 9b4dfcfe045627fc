namespace Common.ValueObjects
{
    public enum EstatusPago
    {
        Pendiente = 0,
        VIGENTE = Pendiente,
        Pagado = 1
    }
}
