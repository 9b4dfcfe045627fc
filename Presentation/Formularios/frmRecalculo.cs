namespace Presentation.Formularios
{
    /// <summary>
    /// Recálculo: products of the branch with their reference product's stock (reporteRecalculo), shown
    /// in a grid.
    /// </summary>
    public class frmRecalculo : frmReporteBase
    {
        public frmRecalculo() : base("Recálculo")
        {
            agregarConsultar(() => reporteModelo.reporteRecalculo(filtros()));
        }
    }
}
