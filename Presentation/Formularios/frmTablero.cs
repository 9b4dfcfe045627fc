using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Tablero: board of pending orders and transfers of the branch (reportePedidosTablero,
    /// reporteTraspasosTablero), shown in a grid.
    /// </summary>
    public class frmTablero : frmReporteBase
    {
        public frmTablero() : base("Tablero")
        {
            agregarBoton("btnPedidos", "&Pedidos", () => reporteModelo.reportePedidosTablero(filtros()));
            agregarBoton("btnTraspasos", "&Traspasos", () => reporteModelo.reporteTraspasosTablero(filtros()));
            this.FormBorderStyle = FormBorderStyle.None;
        }
    }
}
