/*
 * Employee catalog in a grid with a live text filter, which can also serve as a picker. Load
 * fetches the catalog once into empleados, and each keystroke reruns filtrar over that list in
 * memory. seleccionarEmpleado resets idEmpleado, shows Regresar only when asked and opens the
 * window modally. It returns what Regresar or a double-click stored, or an empty string when
 * nothing was picked. Áreas opens the selected employee's areas.
 */
using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Employee catalog. seleccionarEmpleado makes it a picker that returns the chosen employee's id as
    /// text (empty when none); the areas of the selected employee open in frmEmpleadoArea.
    /// </summary>
    public class frmEmpleados : frmReporteBase
    {
        private TextBox txtFiltro;
        private Button btnRegresar;
        private EmpleadoModelo empleadoModelo = new EmpleadoModelo();
        /// <summary>
        /// Loaded once on Load; filtering works on this list and does not query the model again.
        /// </summary>
        private List<Empleado> empleados = new List<Empleado>();
        /// <summary>
        /// Result of the picker; an empty string means nothing was chosen.
        /// </summary>
        private string idEmpleado = "";

        public frmEmpleados() : base("Catálogo de Empleados", false)
        {
            txtFiltro = agregar(new TextBox { Name = "txtFiltro" }, 300);
            txtFiltro.TextChanged += txtFiltro_TextChanged;
            agregarBoton("btnAreas", "Á&reas", btnAreas_Click);
            btnRegresar = agregarBoton("btnRegresar", "Re&gresar", btnRegresar_Click);
            // Hidden by default, so the form is a plain catalog unless seleccionarEmpleado asks
            // for the return button.
            btnRegresar.Visible = false;
            dgvReporte.MultiSelect = false;
            dgvReporte.CellDoubleClick += dgvEmpleados_CellDoubleClick;
            Load += frmEmpleados_Load;
        }

        private void frmEmpleados_Load(object sender, EventArgs e)
        {
            empleados = empleadoModelo.catalogo(false).ToList();
            filtrar();
        }

        public string seleccionarEmpleado(bool permiteRegreso, IWin32Window owner)
        {
            idEmpleado = "";
            btnRegresar.Visible = permiteRegreso;
            ShowDialog(owner);
            return idEmpleado;
        }

        private void filtrar()
        {
            string filtro = txtFiltro.Text.Trim().ToUpper();
            // The filter is compared in upper case anywhere inside the code and the three name
            // parts joined by spaces. For example, "JUAN PER" finds "12 Juan Perez Lopez". An
            // empty filter shows everyone, and an employee without persona matches only by code.
            // The projected idEmpleado property is the column that seleccionado reads by name.
            dgvReporte.DataSource = empleados.Where(x => filtro.Length == 0 || string.Format("{0} {1} {2} {3}", x.codigo, x.persona == null ? "" : x.persona.nombre, x.persona == null ? "" : x.persona.apellidoPaterno, x.persona == null ? "" : x.persona.apellidoMaterno).ToUpper().Contains(filtro))
                .Select(x => new { x.idEmpleado, x.codigo, nombre = x.persona == null ? "" : string.Format("{0} {1} {2}", x.persona.nombre, x.persona.apellidoPaterno, x.persona.apellidoMaterno), x.estatus }).ToList();
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrar();
        }

        private long seleccionado()
        {
            // 0 stands for no current row; otherwise the id is parsed from the text of the
            // idEmpleado cell.
            return dgvReporte.CurrentRow == null ? 0 : long.Parse(dgvReporte.CurrentRow.Cells["idEmpleado"].Value.ToString());
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            if (seleccionado() == 0) { return; }
            idEmpleado = seleccionado().ToString();
            Close();
        }

        private void dgvEmpleados_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click picks only in picker mode, and it ignores the header row, whose index
            // is -1.
            if (btnRegresar.Visible && e.RowIndex >= 0)
            {
                btnRegresar_Click(sender, e);
            }
        }

        private void btnAreas_Click(object sender, EventArgs e)
        {
            if (seleccionado() == 0) { Mensajes.alert("Favor de seleccionar un empleado", Text); return; }
            new frmEmpleadoArea().inicializar(empleadoModelo.empleadoPorId(seleccionado()), this);
        }
    }
}
