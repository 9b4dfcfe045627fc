/*
 * Names two payment-method ids with fixed numeric values.
 */
namespace Common.Entities
{
    public enum FormasPagoEnum
    {
        Efectivo = 1,
        Vale = 9
    }
}
