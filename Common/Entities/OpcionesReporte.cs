/*
 * Two-value enum; an unset field of this type reads as general (0).
 */
namespace Common.Entities
{
    public enum OpcionesReporte
    {
        general = 0,
        detallado = 1
    }
}
