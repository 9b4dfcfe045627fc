namespace Presentation.Formularios
{
    /// <summary>
    /// Auditoría: audit entries between two dates (reporteAuditoria), shown in a grid.
    /// </summary>
    public class frmAuditoria : frmReporteBase
    {
        public frmAuditoria() : base("Auditoría")
        {
            agregarConsultar(() => reporteModelo.reporteAuditoria(filtros()));
        }
    }
}
