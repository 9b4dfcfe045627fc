using Common.Entities;
using Common.Objetos;
using Domain.Models;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Reporte por Producto: sales of a product in remisiones, tickets, both, or for accounting
    /// (reportePorProductoRemisiones, reportePorProductoTickets, reportePorProductoAmbas,
    /// reportePorProductoContabilizar), shown in a grid.
    /// </summary>
    public class frmReportePorProducto : frmReporteBase
    {
        private TextBox txtCodigo;

        public frmReportePorProducto() : base("Reporte por Producto")
        {
            txtCodigo = agregar(new TextBox { Name = "txtCodigo" }, 100);
            agregarBoton("btnRemisiones", "&Remisiones", () => reporteModelo.reportePorProductoRemisiones(filtroProducto(), 0));
            agregarBoton("btnTickets", "&Tickets", () => reporteModelo.reportePorProductoTickets(filtroProducto(), 0));
            agregarBoton("btnAmbas", "&Ambas", () => reporteModelo.reportePorProductoAmbas(filtroProducto(), 0));
            agregarBoton("btnContabilizar", "C&ontabilizar", () => reporteModelo.reportePorProductoContabilizar(filtroProducto(), -1));
        }

        /// <summary>
        /// The product is found by its internal code; an unknown code reports on product 0.
        /// </summary>
        private ReporteDTO filtroProducto()
        {
            ReporteDTO reporteDTO = filtros();
            ProductoVenta producto = txtCodigo.Text.Trim().Length > 0 ? new ProductoModelo().productoVenta(txtCodigo.Text.Trim().ToUpper()) : null;
            reporteDTO.idProducto = producto != null ? producto.idProducto : 0;
            return reporteDTO;
        }
    }
}
