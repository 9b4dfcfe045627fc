using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte de Pedidos por Cliente y Producto: products of a customer's remisiones between two dates
    /// (reporteRemisionesPorClienteProducto), shown in a grid.
    /// </summary>
    public class frmReportePedidosClienteProducto : frmReporteBase
    {
        private TextBox txtIdCliente;

        public frmReportePedidosClienteProducto() : base("Reporte de Pedidos por Cliente y Producto")
        {
            txtIdCliente = agregar(new TextBox { Name = "txtIdCliente" }, 80);
            agregarConsultar(() => reporteModelo.reporteRemisionesPorClienteProducto(filtros(), numero(txtIdCliente), 0));
        }
    }
}
