using Common.Entities;

namespace Common.Contracts
{
    /// <summary>A form that receives the uniform chosen in the uniform catalog.</summary>
    public interface IOpenerRegresoUniforme
    {
        void buscarUniforme(Uniforme uniforme);
    }
}
