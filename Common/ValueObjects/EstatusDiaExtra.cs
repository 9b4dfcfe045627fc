/*
 * Four separate values, SOLICITUD through NOMINA, numbered 0 to 3, with no aliases.
 */
namespace Common.ValueObjects
{
    public enum EstatusDiaExtra
    {
        SOLICITUD = 0,
        AUTORIZADO = 1,
        RECHAZADO = 2,
        NOMINA = 3
    }
}
