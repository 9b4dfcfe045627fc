namespace Presentation.Formularios
{
    /// <summary>
    /// Calendario de Compras: products of the branch at or below their reorder point (reporteReorden),
    /// shown in a grid.
    /// </summary>
    public class frmCalendarioCompras : frmReporteBase
    {
        public frmCalendarioCompras() : base("Calendario de Compras")
        {
            agregarConsultar(() => reporteModelo.reporteReorden(filtros()));
        }
    }
}
