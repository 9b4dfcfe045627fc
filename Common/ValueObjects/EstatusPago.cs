namespace Common.ValueObjects
{
    public enum EstatusPago
    {
        // frmPagar marks the rows it has not saved yet with 0, so no stored payment is 0.
        Pendiente = 2,
        VIGENTE = Pendiente,
        Pagado = 1
    }
}
