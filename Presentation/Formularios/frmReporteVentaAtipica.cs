using Common.ValueObjects;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Venta Atípica: atypical sales of remisiones or tickets between two dates
    /// (reporteVentaAtipica), shown in a grid.
    /// </summary>
    public class frmReporteVentaAtipica : frmReporteBase
    {
        public frmReporteVentaAtipica() : base("Reporte de Venta Atípica")
        {
            agregarBoton("btnRemisiones", "&Remisiones", () => reporteModelo.reporteVentaAtipica(filtros(), Elemento.Remision));
            agregarBoton("btnTickets", "&Tickets", () => reporteModelo.reporteVentaAtipica(filtros(), Elemento.Ticket));
        }
    }
}
