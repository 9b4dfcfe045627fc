/*
 * Two values; a default 0 reads as ENVIADO, never as RECIBIDO.
 */
namespace Common.ValueObjects
{
    public enum EstatusNotificacion
    {
        ENVIADO = 0,
        RECIBIDO = 1
    }
}
