/*
 * A process-wide static flag, false at start and shared by all callers.
 */
namespace Common.Entities
{
    public static class Procesos
    {
        public static bool procesandoBatch;
    }
}
