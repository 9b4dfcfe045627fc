using System.Windows.Forms;

namespace Common.Contracts
{
    /// <summary>The form hosted in the main window's sales tab (frmPrincipal.opener).</summary>
    public interface IOpener
    {
        void activarControlesInicioSesion(TextBox codigo, Label mensaje);
        void buscarProducto(string codigo, bool vieneDeRegreso, bool vieneDePaquete);
        void limpiarControlesCerrarSesion();
    }
}
