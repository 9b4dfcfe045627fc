/*
 * Shows the colonias of one municipality, chosen through two cascading lists: loading the form
 * fills the states, a state change refills the municipalities, and a municipality change refills
 * the grid. inicializarRegresoColonia opens the form as a modal dialog and returns the picked
 * colonia with the state and municipality selected at that moment attached. The pick is made with
 * Regresar or, while that button is visible, a double-click.
 */
using Common.Entities;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Colonias by state and municipality. inicializarRegresoColonia makes it a picker that returns the
    /// chosen colonia with its state and municipality.
    /// </summary>
    public class frmColonias : frmReporteBase
    {
        private ComboBox cboEstado;
        private ComboBox cboMunicipio;
        public Button btnRegresar;
        /// <summary>
        /// Result of the picker; regresar sets it and inicializarRegresoColonia resets and returns
        /// it.
        /// </summary>
        private Colonia colonia;

        public frmColonias() : base("Catálogo de Colonias", false)
        {
            cboEstado = agregar(new ComboBox { Name = "cboEstado", DropDownStyle = ComboBoxStyle.DropDownList }, 250);
            cboEstado.SelectedIndexChanged += cboEstado_SelectedIndexChanged;
            cboMunicipio = agregar(new ComboBox { Name = "cboMunicipio", DropDownStyle = ComboBoxStyle.DropDownList }, 250);
            cboMunicipio.SelectedIndexChanged += cboMunicipio_SelectedIndexChanged;
            btnRegresar = agregarBoton("btnRegresar", "Re&gresar", btnRegresar_Click);
            // Hidden until a caller makes it visible; the double-click pick works only while it is
            // visible.
            btnRegresar.Visible = false;
            dgvReporte.MultiSelect = false;
            dgvReporte.CellDoubleClick += dgvColonias_CellDoubleClick;
            Load += frmColonias_Load;
        }

        private void frmColonias_Load(object sender, EventArgs e)
        {
            cboEstado.DisplayMember = "descripcion";
            cboEstado.ValueMember = "idEstado";
            // DisplayMember and ValueMember go in before DataSource; binding the list can select
            // its first state and so raise cboEstado_SelectedIndexChanged, which loads that
            // state's municipalities.
            cboEstado.DataSource = new EstadoModelo().catalogo(1, true);
        }

        /// <summary>
        /// Returns null when the window is closed without a choice.
        /// </summary>
        public Colonia inicializarRegresoColonia(IWin32Window owner)
        {
            // Cleared first so a pick from an earlier use of this same form is not returned again;
            // it stays null if the window closes without regresar.
            colonia = null;
            ShowDialog(owner);
            return colonia;
        }

        private void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            Estado estado = cboEstado.SelectedItem as Estado;
            // With no state selected the municipality list is left as it was.
            if (estado == null) { return; }
            cboMunicipio.DisplayMember = "descripcion";
            cboMunicipio.ValueMember = "idMunicipio";
            cboMunicipio.DataSource = new MunicipioModelo().catalogo(estado.idEstado, true);
        }

        private void cboMunicipio_SelectedIndexChanged(object sender, EventArgs e)
        {
            Municipio municipio = cboMunicipio.SelectedItem as Municipio;
            // With no municipality selected the grid is emptied rather than left showing another
            // municipality's colonias.
            dgvReporte.DataSource = municipio == null ? null : new ColoniaModelo().catalogo(municipio.idMunicipio, false);
        }

        private void regresar()
        {
            if (dgvReporte.CurrentRow == null) { return; }
            colonia = dgvReporte.CurrentRow.DataBoundItem as Colonia;
            colonia.estado = cboEstado.SelectedItem as Estado;
            colonia.municipio = cboMunicipio.SelectedItem as Municipio;
            Close();
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            regresar();
        }

        private void dgvColonias_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the column header, so a double-click there picks nothing.
            if (btnRegresar.Visible && e.RowIndex >= 0)
            {
                regresar();
            }
        }
    }
}
