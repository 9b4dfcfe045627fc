namespace Presentation.Formularios
{
    /// <summary>
    /// Devoluciones: returns between two dates (reporteDevoluciones), shown in a grid.
    /// </summary>
    public class frmDevolucion : frmReporteBase
    {
        public frmDevolucion() : base("Devoluciones")
        {
            agregarConsultar(() => reporteModelo.reporteDevoluciones(filtros()));
        }
    }
}
