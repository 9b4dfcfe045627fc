namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Cancelaciones: cancelled tickets, remisiones, or both, between two dates
    /// (reporteTicketsCancelados, reporteRemisionesCanceladas, reporteTicketsRemisionesCancelaciones),
    /// shown in a grid.
    /// </summary>
    public class frmReporteCancelaciones : frmReporteBase
    {
        public frmReporteCancelaciones() : base("Reporte de Cancelaciones")
        {
            agregarBoton("btnTickets", "&Tickets", () => reporteModelo.reporteTicketsCancelados(filtros()));
            agregarBoton("btnRemisiones", "&Remisiones", () => reporteModelo.reporteRemisionesCanceladas(filtros()));
            agregarBoton("btnAmbas", "&Ambas", () => reporteModelo.reporteTicketsRemisionesCancelaciones(filtros()));
        }
    }
}
