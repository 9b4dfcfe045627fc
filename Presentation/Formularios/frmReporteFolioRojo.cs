using Common.Objetos;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Folios Rojos: red folios, of one remisión when a consecutivo is given
    /// (reporteFolioRojo), shown in a grid.
    /// </summary>
    public class frmReporteFolioRojo : frmReporteBase
    {
        private TextBox txtConsecutivo;

        public frmReporteFolioRojo() : base("Reporte de Folios Rojos")
        {
            txtConsecutivo = agregar(new TextBox { Name = "txtConsecutivo" }, 80);
            agregarConsultar(() => reporteModelo.reporteFolioRojo(filtroConsecutivo()));
        }

        private ReporteDTO filtroConsecutivo()
        {
            ReporteDTO reporteDTO = filtros();
            int consecutivo = 0;
            int.TryParse(txtConsecutivo.Text.Trim(), out consecutivo);
            reporteDTO.consecutivo = consecutivo;
            return reporteDTO;
        }
    }
}
