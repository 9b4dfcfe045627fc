namespace Common.ValueObjects
{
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
        INTERNET = 1,
        MIGRAR = 2,
        SUCURSAL = 3,
        DESCARGA_CENTRAL = SUCURSAL
    }
}
