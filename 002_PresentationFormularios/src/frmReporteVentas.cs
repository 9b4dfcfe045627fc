namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Ventas: sales of tickets and remisiones between two dates (reporteVentas) and the
    /// daily sales print (reporteImpresionVentaDiaria), shown in a grid.
    /// </summary>
    public class frmReporteVentas : frmReporteBase
    {
        public frmReporteVentas() : base("Reporte de Ventas")
        {
            agregarConsultar(() => reporteModelo.reporteVentas(filtros()));
            agregarBoton("btnVentaDiaria", "Venta &Diaria", () => reporteModelo.reporteImpresionVentaDiaria(filtros()));
        }
    }
}
