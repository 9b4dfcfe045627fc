namespace Common.Contracts
{
    /// <summary>A form that receives the product chosen in the product catalog.</summary>
    public interface IOpenerRegresoProducto
    {
        void buscarProducto(string codigoInterno, bool vieneDeRegreso);
    }
}
