/*
 * Win32 constants: the WM_SYSCOMMAND message, the SC_MOVE command and the HTCAPTION hit-test code.
 */
namespace Common.ValueObjects
{
    public static class Constantes
    {
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
    }
}
