/*
 * Four values: 0 INSERTAR, 1 ACTUALIZACION, 2 BAJA, 3 IMAGEN; every other name is an alias of 0 or
 * 1.
 */
namespace Common.ValueObjects
{
    public enum TipoMovimiento
    {
        INSERTAR = 0,
        ALTA = INSERTAR,
        Local = INSERTAR,
        ACTUALIZACION = 1,
        ACTUALIZAR_REGISTRO = ACTUALIZACION,
        EDITAR = ACTUALIZACION,
        MODIFICACION = ACTUALIZACION,
        Sincronizar = ACTUALIZACION,
        BAJA = 2,
        IMAGEN = 3
    }
}
