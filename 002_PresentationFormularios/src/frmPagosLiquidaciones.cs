using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Supplier invoices created between two dates, pending, paid or all (the combo's index is the
    /// EstatusPagoLiquidacion value), with their days past due.
    /// </summary>
    public class frmPagosLiquidaciones : frmReporteBase
    {
        private ComboBox cboEstatus;
        private PagoLiquidacionModelo pagoLiquidacionModelo = new PagoLiquidacionModelo();

        public frmPagosLiquidaciones() : base("Pagos y Liquidaciones")
        {
            cboEstatus = agregar(new ComboBox { Name = "cboEstatus", DropDownStyle = ComboBoxStyle.DropDownList }, 130);
            cboEstatus.Items.AddRange(new object[] { "PENDIENTE", "PAGADA", "TODAS" });
            agregarBoton("btnConsultar", "&Consultar", btnConsultar_Click);
            dgvReporte.MultiSelect = false;
            Load += frmPagosLiquidaciones_Load;
        }

        private void frmPagosLiquidaciones_Load(object sender, EventArgs e)
        {
            cboEstatus.SelectedIndex = (int)EstatusPagoLiquidacion.PENDIENTE;
            btnConsultar_Click(sender, e);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            ReporteDTO reporteDTO = new ReporteDTO { fechaInicio = txtFechaInicio.Value.Date, fechaFin = txtFechaFin.Value.Date, estatusPagoLiquidacion = (EstatusPagoLiquidacion)cboEstatus.SelectedIndex };
            dgvReporte.DataSource = pagoLiquidacionModelo.listadoFacturas(reporteDTO);
        }
    }
}
