namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Créditos: customer credits between two dates (reporteCreditos), shown in a grid.
    /// </summary>
    public class frmReporteCreditos : frmReporteBase
    {
        public frmReporteCreditos() : base("Reporte de Créditos")
        {
            agregarConsultar(() => reporteModelo.reporteCreditos(filtros()));
        }
    }
}
