namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Órdenes: purchase and transfer orders between two dates (reporteOrdenes), shown in a
    /// grid; the transfers that left the branch by driver (reporteTraspasoChofer) in the same grid.
    /// </summary>
    public class frmReporteOrdenes : frmReporteBase
    {
        public frmReporteOrdenes() : base("Reporte de Órdenes")
        {
            agregarConsultar(() => reporteModelo.reporteOrdenes(filtros()));
            agregarBoton("btnTraspasosChofer", "&Traspasos chofer", () => reporteModelo.reporteTraspasoChofer(filtros()));
        }
    }
}
