namespace Common.ValueObjects
{
    /// <summary>A business class whose connection can be chosen (frmRemision sets it on an EnvioModelo).</summary>
    public interface ModoConexion
    {
        TipoConexion tipoConexion { get; set; }
    }
}
