namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Material Dañado: damaged material between two dates (reporteMaterialDaniado), shown
    /// in a grid.
    /// </summary>
    public class frmReporteMaterialDaniado : frmReporteBase
    {
        public frmReporteMaterialDaniado() : base("Reporte de Material Dañado")
        {
            agregarConsultar(() => reporteModelo.reporteMaterialDaniado(filtros()));
        }
    }
}
