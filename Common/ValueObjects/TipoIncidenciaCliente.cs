/*
 * One member, SALDO_FAVOR, equal to 0 and so the default value.
 */
namespace Common.ValueObjects
{
    public enum TipoIncidenciaCliente
    {
        SALDO_FAVOR = 0
    }
}
