using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// An employee's purchases (picked in frmEmpleados), newest first, and the products of the
    /// selected one.
    /// </summary>
    public class frmAdquisicionEmpleado : frmReporteBase
    {
        private DataGridView dgvProductos;
        private AdquisicionModelo adquisicionModelo = new AdquisicionModelo();

        public frmAdquisicionEmpleado() : base("Adquisiciones de Empleados", false)
        {
            agregarBoton("btnEmpleado", "&Empleado", btnEmpleado_Click);
            dgvReporte.Size = new Size(776, 220);
            dgvReporte.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvReporte.MultiSelect = false;
            dgvReporte.SelectionChanged += dgvAdquisiciones_SelectionChanged;
            dgvProductos = new DataGridView { Name = "dgvProductos", Location = new Point(12, 275), Size = new Size(776, 163), TabIndex = dgvReporte.TabIndex + 1 };
            dgvProductos.AllowUserToAddRows = false;
            dgvProductos.AllowUserToDeleteRows = false;
            dgvProductos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvProductos.ReadOnly = true;
            Controls.Add(dgvProductos);
        }

        private void btnEmpleado_Click(object sender, EventArgs e)
        {
            string idEmpleado = new frmEmpleados().seleccionarEmpleado(true, this);
            if (idEmpleado.Trim().Length > 0)
            {
                dgvReporte.DataSource = adquisicionModelo.adquisicionesEmpleado(long.Parse(idEmpleado));
            }
        }

        private void dgvAdquisiciones_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvReporte.CurrentRow == null) return;
            dgvProductos.DataSource = adquisicionModelo.productosAdquisicion(long.Parse(dgvReporte.CurrentRow.Cells["idAdquisicionEmpleado"].Value.ToString()));
        }
    }
}
