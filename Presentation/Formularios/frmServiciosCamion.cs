/*
 * Maintains one truck's service records and the spare parts linked to each service. inicializar
 * loads the truck by id, fills the upper grid with its services and shows the form modally.
 * Clicking a service row loads its parts into the lower grid, and double-clicking loads that
 * service into the text boxes for editing. The camionServicio field is the shared edit state: when
 * it is null, Guardar creates a record, and otherwise Guardar updates the loaded one. Parts are
 * added through frmRefacciones (button or F9), removed with Delete and re-quantified in place,
 * each change written through RefaccionModelo.
 */
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmServiciosCamion : Form
    {
        
        CamionModelo camionModelo = new CamionModelo();
        RefaccionModelo refaccionModelo = new RefaccionModelo();
        Camion camion = null;
        /// <summary>
        /// Service being edited; null means the next save inserts a new record, set only by a
        /// double-click on the services grid.
        /// </summary>
        CamionServicio camionServicio = null;
        /// <summary>
        /// Scratch holder for the parsed periodicity, written by validaciones and parsed again in
        /// btnGuardar_Click before it is stored.
        /// </summary>
        int validacionEntera = 0;
        public frmServiciosCamion()
        {
            InitializeComponent();
            // With auto-generation off, only the designer columns appear, each bound by its
            // DataPropertyName.
            this.dgvServicios.AutoGenerateColumns = false;
            this.dgvRefacciones.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Entry point to use instead of Show. If the truck is not found it alerts and closes
        /// without ever displaying. Otherwise it appends code and description to the title, loads
        /// the services and blocks in ShowDialog until the form closes.
        /// </summary>
        public void inicializar(long idCamion, IWin32Window owner)
        {
            this.camion = this.camionModelo.camionPorId(idCamion);
            if (this.camion != null)
            {
                this.Text = this.Text + " " + this.camion.codigoInterno + "-" + this.camion.descripcion;
                cargarServicios();
            }
            else
            {
                Mensajes.alert("No se encontró el camión, no se puede proceder.", this.Text);
                Close();
                return;
            }
            this.ShowDialog(owner);
        }

        private void cargarServicios()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The returned list is bound directly as the grid's data source.
            List<CamionServicio> servicios = this.camionModelo.serviciosCamion(this.camion.idCamion);
            this.dgvServicios.DataSource = servicios;
            Cursor.Current = Cursors.Default;
        }

        private void btnPartes_Click(object sender, EventArgs e)
        {
            if (this.dgvServicios.CurrentRow != null)
            {
                this.asignarRefacciones();
            }
        }

        /// <summary>
        /// Reuses camionServicio when a service was loaded by double-click, so only description,
        /// periodicity and modification audit change; a new record also gets creation audit and the
        /// truck id. On a positive result the form is cleared and the list reloaded; on failure
        /// camionServicio is kept so a retry saves the same object.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!this.validaciones()) { return; }
            if (this.camionServicio == null)
            {
                this.camionServicio = new CamionServicio();
                this.camionServicio.usuarioCreacion = UsuarioLoginCache.username;
                this.camionServicio.fechaCreacion = DateTime.Now;
                this.camionServicio.idCamion = this.camion.idCamion;
            }
            // validaciones already proved the text parses, so this parse always succeeds here.
            int.TryParse(this.txtPeriodicidad.Text.Trim(), out validacionEntera);
            // Stored trimmed and upper-cased, e.g. " cambio de aceite " becomes "CAMBIO DE
            // ACEITE".
            this.camionServicio.descripcion = this.txtDescripcion.Text.Trim().ToUpper();
            this.camionServicio.periodicidad = this.validacionEntera;
            this.camionServicio.usuarioModificacion = UsuarioLoginCache.username;
            this.camionServicio.fechaModificacion = DateTime.Now;
            long res = this.camionModelo.guardarServicioCamion(this.camionServicio);
            if (res > 0)
            {
                this.limpiarCampos();
                this.cargarServicios();
            }
            else
            {
                Mensajes.alert("No se pudo guardar el registro.\nFavor de intentarlo nuevamente.", this.Text);
            }
        }
        /// <summary>
        /// Gathers one line per missing item and shows them together in a single message.
        /// Periodicity must parse as an int, e.g. "90" passes and "" fails; the designer caps that
        /// box at four characters.
        /// </summary>
        private bool validaciones()
        {
            bool valido = true;
            StringBuilder errores = new StringBuilder();
            if (this.txtDescripcion.Text.Trim().Length == 0)
                errores.Append("==>La descripción del servicio\n");
            if (!int.TryParse(this.txtPeriodicidad.Text.Trim(), out this.validacionEntera))
                errores.Append("==>Una periodicidad válida\n");
            if (errores.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + errores.ToString(), this.Text);
                valido = false;
            }
            return valido;
        }

        /// <summary>
        /// Unlike limpiarServicio it also resets validacionEntera and puts focus back on the
        /// description box.
        /// </summary>
        private void limpiarCampos()
        {
            this.camionServicio = null;
            this.txtDescripcion.Text = "";
            this.validacionEntera = 0;
            this.txtPeriodicidad.Text = "";
            this.dgvRefacciones.DataSource = null;
            this.txtDescripcion.Focus();
        }

        private void txtPeriodicidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            this.limpiarServicio();
            this.cargarServicios();
        }

        private void frmServiciosCamion_KeyDown(object sender, KeyEventArgs e)
        {
            // F9 reaches this handler from any control because the form has KeyPreview enabled; it
            // only acts while a service row is current.
            if (this.dgvServicios.CurrentRow != null)
            {
                if (e.KeyData == Keys.F9)
                {
                    this.asignarRefacciones();
                }
            }
        }

        /// <summary>
        /// frmRefacciones returns the chosen part id, where a value above zero means one was
        /// picked. The new link starts at quantity 1 and takes the service id from the current row
        /// by column name. If validarRefaccionServicio returns true the link is reported as
        /// existing and nothing is saved; otherwise it is saved and the parts grid reloaded.
        /// </summary>
        private void asignarRefacciones()
        {
            frmRefacciones frm = new frmRefacciones();
            long idRefaccion = frm.inicializar(this);
            if (idRefaccion > 0)
            {
                RefaccionServicio refaccionServicio = new RefaccionServicio();
                refaccionServicio.idRefaccion = idRefaccion;
                refaccionServicio.cantidad = 1;
                refaccionServicio.idServicioCamion = long.Parse(this.dgvServicios.CurrentRow.Cells["colIdServicioCamion"].Value.ToString());
                if (this.refaccionModelo.validarRefaccionServicio(refaccionServicio))
                {
                    Mensajes.alert("La refacción ya está ligada al camión. No se puede continuar con el agregado", this.Text);
                    return;
                }
                long res = this.refaccionModelo.guardarRefaccionServicio(refaccionServicio);
                if (res > 0)
                {
                    this.cargarRefaccionesServicio(refaccionServicio.idServicioCamion);
                }
            }
        }

        private void dgvServicios_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Clicking any row discards a service loaded for editing, so Guardar would then create
            // a new one.
            this.limpiarServicio();
            if (this.dgvServicios.CurrentRow != null)
            {
                // Cell 0 is colIdServicioCamion, the first designer column.
                this.cargarRefaccionesServicio(long.Parse(this.dgvServicios.CurrentRow.Cells[0].Value.ToString()));
            }
            Cursor.Current = Cursors.Default;
        }

        private void cargarRefaccionesServicio(long idServicioCamion)
        {
            this.dgvRefacciones.DataSource = this.refaccionModelo.refaccionesServicio(idServicioCamion);
        }

        private void dgvRefacciones_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                this.eliminarRefaccionServicio();
            }
        }

        /// <summary>
        /// Cells 0, 1 and 2 follow the column order idRefaccionServicio, idServicioCamion,
        /// idRefaccion. The link is deleted without confirmation, and the grid reloads only on a
        /// positive result.
        /// </summary>
        private void eliminarRefaccionServicio()
        {
            DataGridViewRow row = this.dgvRefacciones.CurrentRow;
            if(row != null)
            {
                RefaccionServicio refaccion = new RefaccionServicio();
                refaccion.idRefaccionServicio = int.Parse(row.Cells[0].Value.ToString());
                refaccion.idServicioCamion = long.Parse(row.Cells[1].Value.ToString());
                refaccion.idRefaccion = long.Parse(row.Cells[2].Value.ToString());
                int res = this.refaccionModelo.eliminarServicioRefaccion(refaccion);
                if(res > 0)
                {
                    this.cargarRefaccionesServicio(long.Parse(row.Cells[1].Value.ToString()));
                }
            }
        }

        private void dgvRefacciones_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Keeps the pre-edit value in the cell's Tag so CellEndEdit can restore it.
            this.dgvRefacciones.CurrentCell.Tag = this.dgvRefacciones.CurrentCell.Value;
        }

        /// <summary>
        /// Only colCantidad (index 5) is not read-only, so this runs for quantity edits.
        /// </summary>
        private void dgvRefacciones_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            object valor = this.dgvRefacciones.CurrentCell.Value;
            double cantidad = double.Parse(this.dgvRefacciones.CurrentRow.Cells[2].Value.ToString());
            if (valor != null)
            {
                double tmpCantidad = 0;
                bool valido = double.TryParse(valor.ToString().Trim(), out tmpCantidad);
                // Reverts a parsed value of zero or less, e.g. "0" or "-1", and also text that
                // does not parse, e.g. "abc", because TryParse then leaves 0. A value such as
                // "2.5" is saved.
                if ((valido && tmpCantidad <= 0 && this.dgvRefacciones.CurrentCell.ColumnIndex == 5) || (!valido && tmpCantidad == 0))
                {
                    this.dgvRefacciones.CurrentCell.Value = this.dgvRefacciones.CurrentCell.Tag;
                    return;
                }
                else
                {
                    this.actualizarCantidadRefacciones(tmpCantidad);
                }
            }
            else
            {
                this.dgvRefacciones.CurrentCell.Value = this.dgvRefacciones.CurrentCell.Tag;
            }
        }

        /// <summary>
        /// Sends the row's hidden ids with the new quantity. The result is not checked and the grid
        /// is not reloaded, so the grid keeps showing the edited value.
        /// </summary>
        private void actualizarCantidadRefacciones(double tmpCantidad)
        {
            
            DataGridViewRow row = this.dgvRefacciones.CurrentRow;
            RefaccionServicio refaccionServicio = new RefaccionServicio();
            refaccionServicio.idRefaccionServicio = int.Parse(row.Cells[0].Value.ToString());
            refaccionServicio.idServicioCamion = long.Parse(row.Cells[1].Value.ToString());
            refaccionServicio.idRefaccion = long.Parse(row.Cells[2].Value.ToString());
            refaccionServicio.cantidad = tmpCantidad;
            this.refaccionModelo.actualizarCantidadServicioRefaccion(refaccionServicio);
        }

        private void dgvRefacciones_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid can hand back the same editing TextBox for different cells, so the filter
            // is detached first to avoid stacking handlers, then attached only for the quantity
            // column.
            e.Control.KeyPress -= new KeyPressEventHandler(Utils.soloNumerosDecimal);
            if (this.dgvRefacciones.CurrentCell.ColumnIndex == 5)
            {
                TextBox tex = e.Control as TextBox;
                if(tex != null)
                {
                    tex.KeyPress += new KeyPressEventHandler(Utils.soloNumerosDecimal);
                }
            }

        }

        private void dgvServicios_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.limpiarServicio();
            if (this.dgvServicios.CurrentRow != null)
            {
                // Loads the full record by the row's id so that Guardar updates it; if none is
                // found, the fields stay empty and camionServicio stays null.
                this.camionServicio = this.camionModelo.obtenerServicioCamion(long.Parse(this.dgvServicios.CurrentRow.Cells[0].Value.ToString()));
                if (this.camionServicio != null)
                {
                    this.txtDescripcion.Text = this.camionServicio.descripcion;
                    this.txtPeriodicidad.Text = this.camionServicio.periodicidad.ToString();
                }
            }
        }

        /// <summary>
        /// Resets the edit state and the parts grid without reloading the services list.
        /// </summary>
        private void limpiarServicio()
        {
            this.camionServicio = null;
            this.dgvRefacciones.DataSource = null;
            this.txtDescripcion.Text = "";
            this.txtPeriodicidad.Text = "";
        }
    }
}
