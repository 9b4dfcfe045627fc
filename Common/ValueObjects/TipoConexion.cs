namespace Common.ValueObjects
{
    /// <summary>
    /// Which database a call goes to. The files name the same two connections in many ways:
    /// every name below equal to LOCAL is the branch database (idSucursal), every name equal to
    /// INTERNET is the central database (idSucursalInternet).
    /// </summary>
    public enum TipoConexion
    {
        LOCAL = 0,
        Local = LOCAL,
        Default = LOCAL,
        Catalogo = LOCAL,
        MariaDB = LOCAL,
        SQL = LOCAL,
        NO_TRANSACCIONAL = LOCAL,
        SISTEMA = LOCAL,
        PRODUCCION = LOCAL,

        INTERNET = 1,
        internet = INTERNET,
        NUBE = INTERNET,
        SERVIDOR = INTERNET,
        Remoto = INTERNET,
        REMOTA = INTERNET,
        Externa = INTERNET,
        CENTRAL = INTERNET,
        BASEDATOSSERVIDOR = INTERNET,
        SyratraSucursalDestino = INTERNET,
        Soap = INTERNET,
        sqlServer = INTERNET,
        DataBase = INTERNET,

        /// <summary>A shipment's trips (frmNumeroViajes passes Remoto): RepositorioRemision writes the envio table instead of the flow tables.</summary>
        Sucursal = INTERNET
    }
}
