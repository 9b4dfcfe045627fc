/*
 * Shows the red folio records of one element in a grid, lets users with the right permission edit
 * the folio number and comments inline, and saves each accepted edit along with an audit entry.
 * inicializar loads the records, binds them, shows the form modally and, once it closes, reports
 * whether any row still has folio 0. CellBeginEdit stores each cell's pre-edit value in its Tag.
 * CellEndEdit compares against that Tag to revert invalid input or skip unchanged values, and
 * DataError restores it.
 */
using Common.Cache;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Linq;
using System.Windows.Forms;
using Common.Utils;


namespace Presentation.Formularios
{
    public partial class frmFolioRojo : Form
    {
        private FolioRojoModelo folioRojoModelo = new FolioRojoModelo();
        private AuditoriaModelo auditoriaModelo = new AuditoriaModelo();

        /// <summary>
        /// Starts true and is only ever set to false, so once a row with folio 0 is found, later
        /// calls on the same instance also return false.
        /// </summary>
        private bool regreso = true;

        /// <summary>
        /// Bound to the grid; CellEndEdit edits the matching entity from this sequence before
        /// saving it.
        /// </summary>
        private System.Collections.Generic.IEnumerable<Common.Entities.FolioRojo> listaFolios;

        public frmFolioRojo()
        {
            InitializeComponent();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns false if any row's folio rojo is 0 after the dialog closes. If vieneDePago is
        /// set and no row is 0 (including an empty list), the dialog is never shown and the current
        /// regreso is returned.
        /// </summary>
        public bool inicializar(long idElemento, Elemento elemento, string permiso, IWin32Window owner, bool vieneDePago = false)
        {
            bool validaRegistrado = false;

            dgvFoliosRojos.AutoGenerateColumns = false;
            listaFolios = folioRojoModelo.obtenerFoliosRemision(idElemento, elemento);

            if (vieneDePago && listaFolios.Count() > 0)
            {
                // True when some record still lacks a folio; for example, folios {15, 0} give
                // true, so the dialog is shown.
                validaRegistrado = listaFolios.Where(x => x.folioRojo == 0).Count() > 0;
            }


            if (!validaRegistrado && vieneDePago)
            {
                regreso = true;
                Close();
            }
            else
            {
                dgvFoliosRojos.DataSource = listaFolios;
                dgvFoliosRojos.ReadOnly = !UsuarioLoginCache.permisos.Contains(permiso);
                ShowDialog(owner);
                int folioRojo = 0;
                // Column 3 is folioRojo; the first row that parses to 0 sets the result to false,
                // and values that don't parse are skipped.
                foreach (DataGridViewRow row in dgvFoliosRojos.Rows)
                {
                    if (int.TryParse(row.Cells[3].Value.ToString(), out folioRojo))
                    {
                        if (folioRojo == 0)
                        {
                            regreso = false;
                            break;
                        }
                    }
                }
            }
            return regreso;
        }

        private void dgvFoliosRojos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The handler is detached first because the grid can reuse the editing TextBox, so the
            // digits-only filter must not carry over to other columns or be attached twice.
            e.Control.KeyPress -= new KeyPressEventHandler(Common.Utils.Utils.soloNumeros);
            if (dgvFoliosRojos.CurrentCell.ColumnIndex == 3) //Folio Rojo
            {
                if (e.Control is TextBox textBox)
                {
                    textBox.KeyPress += new KeyPressEventHandler(Common.Utils.Utils.soloNumeros);
                }
            }
        }

        private void dgvFoliosRojos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The previous value is kept so CellEndEdit and DataError can compare against it or
            // restore it.
            dgvFoliosRojos.CurrentCell.Tag = dgvFoliosRojos.CurrentCell.Value;
        }

        private void dgvFoliosRojos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            object numeroSeleccionado = dgvFoliosRojos.CurrentCell.Value;
            bool isModificar = true;

            if (numeroSeleccionado != null)
            {
                if (e.ColumnIndex == 3) //Folio Rojo
                {
                    int numero = 0;
                    // Non-numeric input or 0 restores the previous value; for example, "0" or
                    // "abc" is not saved.
                    if (!int.TryParse(numeroSeleccionado.ToString().Trim(), out numero) || numero == 0)
                    {
                        dgvFoliosRojos.CurrentCell.Value = dgvFoliosRojos.CurrentCell.Tag;
                        isModificar = false;
                    }

                    // An unchanged number, such as 120 edited back to 120, is not saved.
                    if (int.Parse(numeroSeleccionado.ToString()) == int.Parse(dgvFoliosRojos.CurrentCell.Tag.ToString()))
                    {
                        isModificar = false;
                    }
                }

                if (e.ColumnIndex == 4) //Comentarios
                {
                    // Comments are compared as text; identical text means there is nothing to
                    // save.
                    if (numeroSeleccionado.ToString() == dgvFoliosRojos.CurrentCell.Tag.ToString())
                    {
                        isModificar = false;
                    }
                }
            }
            else
            {
                dgvFoliosRojos.CurrentCell.Value = dgvFoliosRojos.CurrentCell.Tag;
                isModificar = false;
            }

            if (isModificar)
            {
                //Folio rojo existente
                if (e.ColumnIndex == 3) //Folio Rojo
                {
                    // A count above zero means the number is already in use, so the user is
                    // alerted, the old value is restored, and the method returns without saving.
                    if (folioRojoModelo.validarFolioRojoExistente(int.Parse(numeroSeleccionado.ToString())) > 0)
                    {
                        Mensajes.alert(string.Format("El folio rojo {0} ya se ha registrado. Favor de validar." , numeroSeleccionado), this.Text);
                        dgvFoliosRojos_DataError(sender, new DataGridViewDataErrorEventArgs(new Exception("Folio Existente"), e.ColumnIndex, e.RowIndex, DataGridViewDataErrorContexts.LeaveControl));
                        return;
                    }
                }
                // Finds the entity by the hidden id in column 0; Single throws unless exactly one
                // record matches.
                Common.Entities.FolioRojo fe = listaFolios.Where(x=>x.idFolioRojo == int.Parse(dgvFoliosRojos.CurrentRow.Cells[0].Value.ToString())).Single();
                fe.folioRojo = int.Parse(dgvFoliosRojos.CurrentRow.Cells[3].Value.ToString());
                fe.comentarios = dgvFoliosRojos.CurrentRow.Cells[4].Value.ToString();
                fe.usuarioCaptura = UsuarioLoginCache.username;

                folioRojoModelo.guardar(fe);
                // The audit text records the previous value (from Tag) and the new cell value, and
                // column 5 then shows the capturing user.
                auditoriaModelo.guardar(null, "Asignación de folio rojo ID:" + dgvFoliosRojos.CurrentRow.Cells[0].Value.ToString() + ", Anterior:" + dgvFoliosRojos.CurrentCell.Tag.ToString() + ", Nuevo: " + dgvFoliosRojos.CurrentCell.Value.ToString() + ", Usuario: " + UsuarioLoginCache.username + ".", "");
                dgvFoliosRojos.CurrentRow.Cells[5].Value = fe.usuarioCaptura;
            }
        }


        private void dgvFoliosRojos_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Any grid data error puts back the value the cell had before the edit.
            dgvFoliosRojos.CurrentCell.Value = dgvFoliosRojos.CurrentCell.Tag;
            e.Cancel = false;
        }

        private void frmFolioRojo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
