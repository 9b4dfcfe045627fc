using Common.Catalogs;
using Common.Objetos;
using Domain.Models;
using System;
using System.Collections.Generic;

namespace Presentation.Formularios
{
    /// <summary>
    /// The CONTPAQi documents created between two dates (client, series and folio, stamped or not,
    /// the last message), newest first.
    /// </summary>
    public class frmListadoFacturasContpaqi : frmReporteBase
    {
        private CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();

        public frmListadoFacturasContpaqi() : base("Listado de Facturas Contpaqi")
        {
            agregarBoton("btnConsultar", "&Consultar", btnConsultar_Click);
            dgvReporte.MultiSelect = false;
            Load += btnConsultar_Click;
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            ReporteDTO reporteDTO = new ReporteDTO { fechaInicio = txtFechaInicio.Value.Date, fechaFin = txtFechaFin.Value.Date };
            dgvReporte.DataSource = new List<CatalogoComprobantes>(cFDIComprobanteModelo.obtenerComprobantesContpaq(reporteDTO));
        }
    }
}
