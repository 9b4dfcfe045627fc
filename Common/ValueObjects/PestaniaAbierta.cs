/*
 * Ninguna and NULO equal NINGUNA (0), which is the default; six other values run from 1 to 6.
 */
namespace Common.ValueObjects
{
    public enum PestaniaAbierta
    {
        NINGUNA = 0,
        Ninguna = NINGUNA,
        NULO = NINGUNA,
        DASHBOARD = 1,
        FRENTES = 2,
        PAGOS = 3,
        REMISIONES_SUCURSAL = 4,
        TABLERO = 5,
        TICKETS = 6
    }
}
