using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Pedidos por Cliente: remisiones of a customer between two dates
    /// (reporteRemisionesPorCliente), shown in a grid.
    /// </summary>
    public class frmReportePedidosCliente : frmReporteBase
    {
        private TextBox txtIdCliente;

        public frmReportePedidosCliente() : base("Reporte de Pedidos por Cliente")
        {
            txtIdCliente = agregar(new TextBox { Name = "txtIdCliente" }, 80);
            agregarConsultar(() => reporteModelo.reporteRemisionesPorCliente(filtros(), numero(txtIdCliente), 0));
        }
    }
}
