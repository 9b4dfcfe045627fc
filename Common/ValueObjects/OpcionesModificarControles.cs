/*
 * Three separate options, 0 to 2; a default 0 reads as MODIFICAR_MENSAJE.
 */
namespace Common.ValueObjects
{
    public enum OpcionesModificarControles
    {
        MODIFICAR_MENSAJE = 0,
        ACTIVAR_BOTON = 1,
        VISIBLE = 2
    }
}
