/*
 * Status names held as string constants; each value equals its own name.
 */
namespace Common.ValueObjects
{
    public static class EstatusEmpleado
    {
        public const string BAJA = "BAJA";
        public const string INACTIVO = "INACTIVO";
    }
}
