namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Retiros: cash withdrawals between two dates (reporteRetiros), shown in a grid.
    /// </summary>
    public class frmReporteRetiros : frmReporteBase
    {
        public frmReporteRetiros() : base("Reporte de Retiros")
        {
            agregarConsultar(() => reporteModelo.reporteRetiros(filtros()));
        }
    }
}
