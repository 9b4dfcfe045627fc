namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Vales: vouchers and their amounts between two dates (reporteVales,
    /// reporteMontoVales), shown in a grid.
    /// </summary>
    public class frmReporteVales : frmReporteBase
    {
        public frmReporteVales() : base("Reporte de Vales")
        {
            agregarBoton("btnVales", "&Vales", () => reporteModelo.reporteVales(filtros()));
            agregarBoton("btnMontos", "&Montos", () => reporteModelo.reporteMontoVales(filtros()));
        }
    }
}
