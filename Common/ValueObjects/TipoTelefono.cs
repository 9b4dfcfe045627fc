/*
 * Four separate values, 0 to 3; a default 0 reads as CASA.
 */
namespace Common.ValueObjects
{
    public enum TipoTelefono
    {
        CASA = 0,
        CELULAR = 1,
        TRABAJO = 2,
        OTRO = 3
    }
}
