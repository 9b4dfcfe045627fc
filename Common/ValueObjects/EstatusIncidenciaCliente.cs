/*
 * Three separate values, 0 to 2; a default 0 reads as GENERADA.
 */
namespace Common.ValueObjects
{
    public enum EstatusIncidenciaCliente
    {
        GENERADA = 0,
        APLICADA = 1,
        CANCELADA = 2
    }
}
