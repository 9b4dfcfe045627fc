namespace Common.ValueObjects
{
    /// <summary>
    /// A branch movement is recorded by the screens in the branch's mode (every name equal to LOCAL),
    /// which frmBatch.migrar lists as SUCURSAL and the query builder as MIGRAR (pending, own branch);
    /// once uploaded it is INTERNET, which frmBatch.descargar lists in the central database.
    /// </summary>
    public enum ModoMovimiento
    {
        LOCAL = 0,
        Local = LOCAL,
        NORMAL = LOCAL,
        Captura = LOCAL,
        NUEVO = LOCAL,
        LOCAL_REMOTO = LOCAL,
        AUTOMATICO = LOCAL,
        Automatico = LOCAL,
        MIGRAR = LOCAL,
        SUCURSAL = LOCAL,
        INTERNET = 1,
        DESCARGA_CENTRAL = 3
    }
}
