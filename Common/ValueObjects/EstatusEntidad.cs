/*
 * INACTIVO is 0, so an unset value reads as inactive.
 */
namespace Common.ValueObjects
{
    public enum EstatusEntidad
    {
        INACTIVO = 0,
        ACTIVO = 1
    }
}
