using Common.ValueObjects;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Promociones: promotions by status (reportePromociones), shown in a grid.
    /// </summary>
    public class frmReportePromociones : frmReporteBase
    {
        public frmReportePromociones() : base("Reporte de Promociones")
        {
            agregarBoton("btnVigentes", "&Vigentes", () => reporteModelo.reportePromociones(filtros(), (int)EstatusPromocion.VIGENTE));
            agregarBoton("btnFinalizadas", "&Finalizadas", () => reporteModelo.reportePromociones(filtros(), (int)EstatusPromocion.FINALIZADO));
        }
    }
}
