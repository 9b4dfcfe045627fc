using Common.ValueObjects;

namespace Common.Contracts
{
    /// <summary>The main window's tabs, as a remission opened in one of them sees them.</summary>
    public interface IOpenerPrincipalRemision
    {
        void cerrarPestania(string nombrePestania);
        void setTabName(string nombrePestania, AccionesRemision accionesRemision, string texto);
    }
}
