namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Órdenes: purchase and transfer orders between two dates (reporteOrdenes), shown in a
    /// grid.
    /// </summary>
    public class frmReporteOrdenes : frmReporteBase
    {
        public frmReporteOrdenes() : base("Reporte de Órdenes")
        {
            agregarConsultar(() => reporteModelo.reporteOrdenes(filtros()));
        }
    }
}
