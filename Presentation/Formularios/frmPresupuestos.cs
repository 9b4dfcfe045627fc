/*
 * Lists quotations and remissions for the chosen date range, loading once when the form opens and
 * again on each Consultar. A double-click opens the row in a modal frmRemision and fills the
 * quotation field when the row has no consecutive, or the consecutive field otherwise. The list
 * reloads when that dialog returns.
 */
using Common.Listados;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Quotations and remissions created between two dates; a double-click opens the selected one in
    /// frmRemision (a quotation by its number, a remission by its consecutive).
    /// </summary>
    public class frmPresupuestos : frmReporteBase
    {
        private RemisionModelo remisionModelo = new RemisionModelo();

        public frmPresupuestos() : base("Presupuestos")
        {
            agregarBoton("btnConsultar", "&Consultar", btnConsultar_Click);
            dgvReporte.MultiSelect = false;
            dgvReporte.CellDoubleClick += dgvPresupuestos_CellDoubleClick;
            // Load reuses the button handler so that the first listing matches a manual query.
            Load += btnConsultar_Click;
        }

        private void cargarPresupuestos()
        {
            // Every query passes only the two truncated dates and the status NoIdentificado.
            RemisionDTO remisionDTO = new RemisionDTO { fechaInicio = txtFechaInicio.Value.Date, fechaFin = txtFechaFin.Value.Date, estatus = EstatusVentas.NoIdentificado };
            dgvReporte.DataSource = new List<ListadoPresupuestoRemision>(remisionModelo.listaPresupuestosRemisiones(remisionDTO));
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            cargarPresupuestos();
        }

        private void dgvPresupuestos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the header give RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            ListadoPresupuestoRemision presupuesto = (ListadoPresupuestoRemision)dgvReporte.Rows[e.RowIndex].DataBoundItem;
            frmRemision frmRemision = new frmRemision();
            frmRemision.vieneDePresupuestos = true;
            // A consecutive of 0 sends the quotation number instead, so a row with consecutivo 0
            // and numeroCotizacion 15 fills txtCotizacion with 15.
            if (presupuesto.consecutivo == 0)
                frmRemision.txtCotizacion.Text = presupuesto.numeroCotizacion.ToString();
            else
                frmRemision.txtConsecutivo.Text = presupuesto.consecutivo.ToString();
            frmRemision.ShowDialog(this);
            // Reloads after the dialog closes, whatever the user did in it.
            cargarPresupuestos();
        }
    }
}
