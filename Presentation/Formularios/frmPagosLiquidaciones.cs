/*
 * Lists supplier invoices for a date range and payment status in the base report grid. The list
 * loads when the form opens, with PENDIENTE preselected, and again after each saved edit. One
 * ReporteDTO builder feeds both the listing, with supplier id 0, and the statement print, with the
 * selected invoice's supplier. The grid allows a single selection, and both row actions start from
 * the current row's bound PagoLiquidacion.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Informes;
using Presentation.Reportes;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Supplier invoices created between two dates, pending, paid or all (the combo's index is the
    /// EstatusPagoLiquidacion value), with their days past due; the selected one is opened to change
    /// it (frmPagoLiquidacion) and its supplier's listed invoices are printed as a statement.
    /// </summary>
    public class frmPagosLiquidaciones : frmReporteBase
    {
        private ComboBox cboEstatus;
        private PagoLiquidacionModelo pagoLiquidacionModelo = new PagoLiquidacionModelo();

        public frmPagosLiquidaciones() : base("Pagos y Liquidaciones")
        {
            cboEstatus = agregar(new ComboBox { Name = "cboEstatus", DropDownStyle = ComboBoxStyle.DropDownList }, 130);
            // The selected index is cast directly to EstatusPagoLiquidacion, so these items must
            // keep the enum's order.
            cboEstatus.Items.AddRange(new object[] { "PENDIENTE", "PAGADA", "TODAS" });
            agregarBoton("btnConsultar", "&Consultar", btnConsultar_Click);
            agregarBoton("btnAbrir", "&Abrir", btnAbrir_Click);
            agregarBoton("btnImprimir", "&Imprimir", btnImprimir_Click);
            dgvReporte.MultiSelect = false;
            Load += frmPagosLiquidaciones_Load;
        }

        private void frmPagosLiquidaciones_Load(object sender, EventArgs e)
        {
            cboEstatus.SelectedIndex = (int)EstatusPagoLiquidacion.PENDIENTE;
            // The status is set before the first query so that the initial listing holds only
            // pending invoices.
            btnConsultar_Click(sender, e);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            dgvReporte.DataSource = pagoLiquidacionModelo.listadoFacturas(filtro(0));
        }

        private ReporteDTO filtro(long idProveedor)
        {
            // Both dates are truncated to midnight, and the listing passes idProveedor 0.
            return new ReporteDTO { fechaInicio = txtFechaInicio.Value.Date, fechaFin = txtFechaFin.Value.Date, estatusPagoLiquidacion = (EstatusPagoLiquidacion)cboEstatus.SelectedIndex, idProveedor = idProveedor };
        }

        private PagoLiquidacion seleccionada()
        {
            if (dgvReporte.CurrentRow == null) { Mensajes.alert("Favor de seleccionar la factura", Text); return null; }
            // The cast assumes the grid's data source holds PagoLiquidacion items.
            return (PagoLiquidacion)dgvReporte.CurrentRow.DataBoundItem;
        }

        private void btnAbrir_Click(object sender, EventArgs e)
        {
            PagoLiquidacion factura = seleccionada();
            // Short-circuits, so no dialog opens without a selection, and the list reloads only
            // when the dialog reports a save.
            if (factura != null && new frmPagoLiquidacion().editar(factura.idPagoLiquidacion, this) == DialogResult.OK)
            {
                btnConsultar_Click(sender, e);
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            PagoLiquidacion factura = seleccionada();
            if (factura == null) return;
            // The invoice is loaded again by its id to obtain its idProveedor.
            long idProveedor = pagoLiquidacionModelo.buscarPagoLiquidacionPorId(factura.idPagoLiquidacion).idProveedor;
            // The statement reuses the on-screen date range and status, narrowed to that supplier.
            ImpresionReporte.imprimir(new ImpresionEstadoCuentaProveedor(), Impresiones.informacionProveedorFacturas(pagoLiquidacionModelo.listadoFacturas(filtro(idProveedor))), Text);
        }
    }
}
