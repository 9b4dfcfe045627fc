/*
 * Lists the out-of-stock reports of the current branch by status. On Load the combo is set to its
 * first entry and the query runs once. Each Consultar click runs it again with the chosen status.
 */
using Common.Cache;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Out-of-stock reports of the current branch, filtered by status (the combo's index is the
    /// status ConsultaFaltantes takes: 0 created, 1 attended, 2 cancelled, 3 all).
    /// </summary>
    public class frmFaltantes : frmReporteBase
    {
        private ComboBox cboEstatus;
        private FaltanteModelo faltanteModelo = new FaltanteModelo();

        public frmFaltantes() : base("Faltantes", false)
        {
            cboEstatus = agregar(new ComboBox { Name = "cboEstatus", DropDownStyle = ComboBoxStyle.DropDownList }, 150);
            cboEstatus.Items.AddRange(new object[] { "CREADO", "ATENDIDO", "CANCELADO", "TODOS" });
            agregarBoton("btnConsultar", "&Consultar", btnConsultar_Click);
            dgvReporte.MultiSelect = false;
            Load += frmFaltantes_Load;
        }

        private void frmFaltantes_Load(object sender, EventArgs e)
        {
            // The index is set before the first query; an unselected combo would send "-1" as the
            // status.
            cboEstatus.SelectedIndex = 0;
            btnConsultar_Click(sender, e);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            dgvReporte.DataSource = faltanteModelo.buscarFaltantes(cboEstatus.SelectedIndex.ToString(), UsuarioLoginCache.sucursalActual.idSucursal);
        }
    }
}
