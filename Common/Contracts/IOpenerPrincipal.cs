using System.Windows.Forms;

namespace Common.Contracts
{
    /// <summary>The main window, as the forms it hosts see it.</summary>
    public interface IOpenerPrincipal
    {
        void seleccionarControl(Control control);
        void activarControl(Control control);
        void desactivarControl(Control control);
    }
}
