using Common.ValueObjects;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Incidencias: customer incidents, per customer or in general
    /// (reporteIncidenciasCliente, reporteIncidenciasGeneral), shown in a grid.
    /// </summary>
    public class frmReporteIncidencias : frmReporteBase
    {
        private CheckBox chkSoloGeneradas;

        public frmReporteIncidencias() : base("Reporte de Incidencias")
        {
            chkSoloGeneradas = agregar(new CheckBox { Name = "chkSoloGeneradas", Text = "Solo generadas" }, 120);
            agregarBoton("btnPorCliente", "Por &Cliente", () => reporteModelo.reporteIncidenciasCliente(filtros(), chkSoloGeneradas.Checked));
            agregarBoton("btnGeneral", "&General", () => reporteModelo.reporteIncidenciasGeneral(filtros(), chkSoloGeneradas.Checked ? (int)EstatusIncidenciaCliente.GENERADA : (int)EstatusIncidenciaCliente.APLICADA));
        }
    }
}
