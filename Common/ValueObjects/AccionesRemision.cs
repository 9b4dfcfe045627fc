namespace Common.ValueObjects
{
    public enum AccionesRemision
    {
        NINGUNA = 0,
        GUARDAR = 1,
        RegistrarRemision = GUARDAR,
        Guardando = GUARDAR,
        COTIZA = 2,
        COTIZACION = COTIZA,
        // The main window names a tab "REM n" for these two: a remission saved and one opened by its number.
        EDICION = GUARDAR,
        EDICION_COTIZACION_ORIGINAL = BUSCARREMISION,
        // Saving a quotation (Gen./Act. Cotización): the repository updates one that already has an id.
        ActualizarCotizacion = COTIZA,
        BUSCARREMISION = 6,
        Buscando = BUSCARREMISION,
        BUSCARCOTIZACION = 7,
        // frmRemision opens a listed quotation by its number with it.
        Editando = BUSCARCOTIZACION,
        BUSCAR_POR_CONSECUTIVO = 8,
        NO_PERMITIR = 9
    }
}
