/*
 * Three separate values, 0 to 2; a default 0 reads as Informacion.
 */
namespace Common.ValueObjects
{
    public enum TipoNotificacion
    {
        Informacion = 0,
        Advertencia = 1,
        SUCURSAL = 2
    }
}
