/*
 * Lets the user pick an employee, lists that employee's purchases in the upper grid and, as the
 * selection moves, shows the products of the current purchase in a second grid added below it.
 * Printing rebuilds an AdquisicionEmpleado from the current row's cells and a fresh product query.
 * It sends the result twice to the printer configured under impresoraNomina, once marked ORIGINAL
 * and once COPIA. The empleado field, set when an employee is picked, supplies the printed name.
 */
using Common.Cache;
using Common.Entities;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// An employee's purchases (picked in frmEmpleados), newest first, and the products of the
    /// selected one, which is printed on the payroll printer.
    /// </summary>
    public class frmAdquisicionEmpleado : frmReporteBase
    {
        private DataGridView dgvProductos;
        private AdquisicionModelo adquisicionModelo = new AdquisicionModelo();
        /// <summary>
        /// Set by btnEmpleado_Click and read by btnImprimir_Click for the name on the ticket.
        /// </summary>
        private Empleado empleado;

        public frmAdquisicionEmpleado() : base("Adquisiciones de Empleados", false)
        {
            agregarBoton("btnEmpleado", "&Empleado", btnEmpleado_Click);
            agregarBoton("btnImprimir", "&Imprimir", btnImprimir_Click);
            dgvReporte.Size = new Size(776, 220);
            dgvReporte.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // Single selection keeps CurrentRow the one purchase whose products are shown and
            // printed.
            dgvReporte.MultiSelect = false;
            dgvReporte.SelectionChanged += dgvAdquisiciones_SelectionChanged;
            // Sits under dgvReporte, which is 776x220 and anchored only top/left/right so its
            // height stays fixed; this grid anchors on all four sides and absorbs vertical
            // resizing, and it comes next in tab order.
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
            // A blank id leaves the previous employee and purchase list in place.
            if (idEmpleado.Trim().Length > 0)
            {
                empleado = new EmpleadoModelo().empleadoPorId(long.Parse(idEmpleado));
                dgvReporte.DataSource = adquisicionModelo.adquisicionesEmpleado(long.Parse(idEmpleado));
            }
        }

        private void dgvAdquisiciones_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null while the grid is empty, and reading its cells would then throw.
            if (dgvReporte.CurrentRow == null) return;
            dgvProductos.DataSource = adquisicionModelo.productosAdquisicion(long.Parse(dgvReporte.CurrentRow.Cells["idAdquisicionEmpleado"].Value.ToString()));
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (dgvReporte.CurrentRow == null) { Mensajes.alert("Favor de seleccionar la adquisición", Text); return; }
            // Searches the session's printer list for the entry whose elementoImpresion is
            // impresoraNomina; when several match, the first one wins.
            ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraNomina")).FirstOrDefault();
            if (impresora == null) { Mensajes.alert("No se ha configurado una impresora para las Adquisiciones de Empleados. Favor de validar.", Text); return; }
            DataGridViewCellCollection fila = dgvReporte.CurrentRow.Cells;
            // Every field comes from the selected row's columns except two: the employee name,
            // joined from the cached empleado's nombre and both surnames, and the branch, read by
            // idSucursal with a fallback to the session branch when that lookup returns null. The
            // products are queried again rather than read from dgvProductos.
            AdquisicionEmpleado adquisicion = new AdquisicionEmpleado
            {
                comentarios = fila["comentarios"].Value.ToString(),
                consecutivo = Convert.ToDecimal(fila["consecutivo"].Value),
                descripcionConcepto = fila["concepto"].Value.ToString(),
                descripcionEmpleado = string.Format("{0} {1} {2}", empleado.persona.nombre, empleado.persona.apellidoPaterno, empleado.persona.apellidoMaterno),
                fechaCreacion = Convert.ToDateTime(fila["fechaCreacion"].Value),
                monto = Convert.ToDecimal(fila["monto"].Value),
                periodos = Convert.ToInt32(fila["periodos"].Value),
                sucursal = new SucursalModelo().sucursalPorId(Convert.ToInt64(fila["idSucursal"].Value)) ?? UsuarioLoginCache.sucursalActual,
                usuarioCreacion = fila["usuarioCreacion"].Value.ToString(),
                productosAdquisicion = adquisicionModelo.productosAdquisicion(Convert.ToInt64(fila["idAdquisicionEmpleado"].Value)).Rows.Cast<DataRow>().Select(p => new ProductoAdquisicion
                {
                    codigoInterno = p["codigoInterno"].ToString(),
                    descripcion = p["descripcion"].ToString(),
                    cantidad = Convert.ToDouble(p["cantidad"]),
                    precio = Convert.ToDouble(p["precio"]),
                    importe = Convert.ToDouble(p["importe"])
                }).ToList()
            };
            // The two prints carry the same data and differ only in the ORIGINAL/COPIA label.
            ImpresionTicket.impresionAdquisicion(impresora, adquisicion, "ORIGINAL");
            ImpresionTicket.impresionAdquisicion(impresora, adquisicion, "COPIA");
        }
    }
}
