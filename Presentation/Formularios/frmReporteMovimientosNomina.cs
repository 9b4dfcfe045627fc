using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Movimientos de Nómina: payroll movements of a concept and employee
    /// (reporteMovimientosNomina), shown in a grid.
    /// </summary>
    public class frmReporteMovimientosNomina : frmReporteBase
    {
        private TextBox txtCodigoConcepto;
        private TextBox txtIdEmpleado;
        private CheckBox chkPercepciones;

        public frmReporteMovimientosNomina() : base("Reporte de Movimientos de Nómina")
        {
            txtCodigoConcepto = agregar(new TextBox { Name = "txtCodigoConcepto" }, 80);
            txtIdEmpleado = agregar(new TextBox { Name = "txtIdEmpleado" }, 80);
            chkPercepciones = agregar(new CheckBox { Name = "chkPercepciones", Text = "Percepciones" }, 100);
            agregarConsultar(() => reporteModelo.reporteMovimientosNomina(filtros(), txtCodigoConcepto.Text.Trim(), numero(txtIdEmpleado), chkPercepciones.Checked));
        }
    }
}
