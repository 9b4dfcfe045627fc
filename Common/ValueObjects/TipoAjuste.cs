/*
 * ninguno is 0, the default; ENTRADA is 1 and SALIDA is 2.
 */
namespace Common.ValueObjects
{
    public enum TipoAjuste
    {
        ninguno = 0,
        ENTRADA = 1,
        SALIDA = 2
    }
}
