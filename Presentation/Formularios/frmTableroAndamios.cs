using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Tablero de Andamios: board of scaffold rentals (reporteAndamiosTablero), shown in a grid.
    /// </summary>
    public class frmTableroAndamios : frmReporteBase
    {
        public frmTableroAndamios() : base("Tablero de Andamios")
        {
            agregarConsultar(() => reporteModelo.reporteAndamiosTablero(filtros()));
            this.FormBorderStyle = FormBorderStyle.None;
        }
    }
}
