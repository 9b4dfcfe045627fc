namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Adquisiciones: employee acquisitions between two dates (reporteAdquisiciones), shown
    /// in a grid.
    /// </summary>
    public class frmReporteAdquisicion : frmReporteBase
    {
        public frmReporteAdquisicion() : base("Reporte de Adquisiciones")
        {
            agregarConsultar(() => reporteModelo.reporteAdquisiciones(filtros()));
        }
    }
}
