using System.Windows.Forms;

namespace Common.Contracts
{
    /// <summary>A form whose product grid the image viewer steps through.</summary>
    public interface IOpenerImagenes
    {
        long seleccionarRegistroGrid(bool esDerecha, Control adelante, Control atras);
    }
}
