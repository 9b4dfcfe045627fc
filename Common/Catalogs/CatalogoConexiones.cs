namespace Common.Catalogs
{
    /// <summary>
    /// One entry of the connection catalog: a branch id and its MySQL connection string.
    /// </summary>
    public class CatalogoConexiones
    {
        public long idSucursal { get; set; }
        public string valor { get; set; }
    }
}
