/*
 * Adds a location-key box and two check boxes to the report form and hands their values, with the
 * base filters, to reporteCalendarioConteo whenever the query runs.
 */
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Calendario de Conteo: products to count in a location (reporteCalendarioConteo), shown in a
    /// grid.
    /// </summary>
    public class frmCalendarioConteo : frmReporteBase
    {
        private TextBox txtClaveUbicacion;
        private CheckBox chkExistencia;
        private CheckBox chkReferenciados;

        public frmCalendarioConteo() : base("Calendario de Conteo")
        {
            txtClaveUbicacion = agregar(new TextBox { Name = "txtClaveUbicacion" }, 80);
            chkExistencia = agregar(new CheckBox { Name = "chkExistencia", Text = "Mostrar existencia" }, 130);
            chkReferenciados = agregar(new CheckBox { Name = "chkReferenciados", Text = "Referenciados" }, 110);
            // The lambda reads the controls each time it runs, so the query uses what is on screen
            // at that moment, with the location key trimmed.
            agregarConsultar(() => reporteModelo.reporteCalendarioConteo(filtros(), chkExistencia.Checked, chkReferenciados.Checked, txtClaveUbicacion.Text.Trim()));
        }
    }
}
