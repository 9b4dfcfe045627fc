/*
 * CFDI stamping status; timbrada and EXITO are aliases of TIMBRADO (1).
 */
namespace Common.ValueObjects
{
    public enum EstatusCfdi
    {
        noTimbrada = 0,
        TIMBRADO = 1,
        timbrada = TIMBRADO,
        EXITO = TIMBRADO,
        CANCELADO = 2,
        ERROR = 3
    }
}
