/*
 * Shipment action codes with explicit values: 0 for no action and 1 for saving.
 */
namespace Common.Entities
{
    public enum AccionesEnvio
    {
        Ninguna = 0,
        GUARDAR = 1
    }
}
