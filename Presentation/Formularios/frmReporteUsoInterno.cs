namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Uso Interno: merchandise for internal use between two dates (reporteUsoInterno),
    /// shown in a grid.
    /// </summary>
    public class frmReporteUsoInterno : frmReporteBase
    {
        public frmReporteUsoInterno() : base("Reporte de Uso Interno")
        {
            agregarConsultar(() => reporteModelo.reporteUsoInterno(filtros()));
        }
    }
}
