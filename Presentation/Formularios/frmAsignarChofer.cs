/*
 * Lets the user choose an employee from the catalog for puesto 4 and writes that choice into the
 * requisition passed to inicializar. inicializar returns that same object after the modal dialog
 * closes.
 */
using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Picks the driver of a requisition: inicializar returns the requisition with the chosen driver in
    /// chofer (unchanged when cancelled).
    /// </summary>
    public class frmAsignarChofer : frmDialogo
    {
        private ComboBox cboChofer;
        private Requisicion requisicion;

        public frmAsignarChofer() : base("Asignar Chofer", 380, 105)
        {
            InitializeComponent();
        }

        public Requisicion inicializar(Requisicion requisicion, IWin32Window owner)
        {
            this.requisicion = requisicion;
            // Display and value members are set before DataSource, so the binding uses chofer and
            // idEmpleado from the start.
            cboChofer.DisplayMember = "chofer";
            cboChofer.ValueMember = "idEmpleado";
            cboChofer.DataSource = new EmpleadoModelo().catalogoEmpleadosPorPuesto(new Puesto { idPuesto = 4 }, true);
            ShowDialog(owner);
            return this.requisicion;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            long idEmpleado = 0;
            // Rejects no selection, a value that is not a long, and an id of zero or less.
            if (cboChofer.SelectedValue == null || !long.TryParse(cboChofer.SelectedValue.ToString(), out idEmpleado) || idEmpleado <= 0)
            {
                Mensajes.alert("Favor de seleccionar un chofer", Text);
                return;
            }
            // Only the id is filled in; the caller's requisition object is changed in place, so
            // the caller sees the choice through its own reference too.
            requisicion.chofer = new Empleado { idEmpleado = idEmpleado };
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Cancelling leaves requisicion.chofer as it was.
            Close();
        }

        private void InitializeComponent()
        {
            agregarEtiqueta("lblChofer", "Chofer");
            this.cboChofer = agregarCampo(new ComboBox { Name = "cboChofer", DropDownStyle = ComboBoxStyle.DropDownList }, 125, 235);
            this.AcceptButton = agregarBoton("btnAceptar", "&Aceptar", 150, 60, this.btnAceptar_Click);
            this.CancelButton = agregarBoton("btnCancelar", "&Cancelar", 260, 60, this.btnCancelar_Click);
        }
    }
}
