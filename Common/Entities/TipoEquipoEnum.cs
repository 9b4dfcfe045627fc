/*
 * Named machine type ids; only 2 and 3 have names.
 */
namespace Common.Entities
{
    public enum TipoEquipoEnum
    {
        PuntoVenta = 2,
        PuntoDual = 3
    }
}
