using Common.Utils;
using Presentation.Reportes;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Ventas: sales of tickets and remisiones between two dates (reporteVentas) and the
    /// daily sales (reporteImpresionVentaDiaria), shown in a grid; the daily sales are printed
    /// (informacionVentaDiaria).
    /// </summary>
    public class frmReporteVentas : frmReporteBase
    {
        public frmReporteVentas() : base("Reporte de Ventas")
        {
            agregarConsultar(() => reporteModelo.reporteVentas(filtros()));
            agregarBoton("btnVentaDiaria", "Venta &Diaria", () => reporteModelo.reporteImpresionVentaDiaria(filtros()));
            agregarImprimir(() => reporteModelo.reporteImpresionVentaDiaria(filtros()), Impresiones.informacionVentaDiaria, new ImpresionVentaDiaria());
        }
    }
}
