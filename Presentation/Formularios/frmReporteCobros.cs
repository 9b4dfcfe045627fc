using Common.Utils;
using Presentation.Reportes;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Cobros: the payments collected by each user between two dates (reporteCobros),
    /// shown in a grid and printed as the collections by user report (informacionCobros).
    /// </summary>
    public class frmReporteCobros : frmReporteBase
    {
        public frmReporteCobros() : base("Reporte de Cobros")
        {
            agregarConsultar(() => reporteModelo.reporteCobros(filtros()));
            agregarImprimir(() => reporteModelo.reporteCobros(filtros()), cobros => Impresiones.informacionCobros(cobros, txtFechaInicio.Value, txtFechaFin.Value), new ImpresionCobroUsuario());
        }
    }
}
