/*
 * Shows the payment schedule of one loan or one consumption as a read-only grid and lets the user
 * skip one processed payment, which pushes that payment and every later one a week forward. The
 * inicializar overload that is called binds the grid to the caller's list, sets esPrestamo, and
 * opens the form modally. Omitting works on clones kept in the "Ajustar" lists, so the caller's
 * list stays unchanged until Refrescar rebinds it or Guardar sends the flagged clones to the
 * model. Refrescar and Guardar start disabled and are enabled only once an omission has been
 * applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;

namespace Presentation.Formularios
{
    public partial class frmAmortizacion : System.Windows.Forms.Form
    {
        /// <summary>
        /// Chooses between the loan and consumption paths in every handler; only the loan overload
        /// of inicializar sets it to true.
        /// </summary>
        bool esPrestamo = false;
        List<Common.Entities.MovimientoConsumo> movimientosConsumo = null;
        List<Common.Entities.MovimientoPrestamo> movimientosPrestamo = null;
        PrestamoModelo prestamoModelo = new PrestamoModelo();
        ConsumoModelo consumoModelo = new ConsumoModelo();
        /// <summary>
        /// Rebuilt from scratch on each omission and bound to the grid, so a second omission starts
        /// again from the original list rather than stacking on the first.
        /// </summary>
        List<Common.Entities.MovimientoConsumo> movimientosConsumoAjustar = new List<Common.Entities.MovimientoConsumo>();
        List<Common.Entities.MovimientoPrestamo> movimientosPrestamoAjustar = new List<Common.Entities.MovimientoPrestamo>();
        /// <summary>
        /// Parent id sent with the save; each pass of omitirMovimiento overwrites it, so it ends
        /// holding the parent id of the last movement in the list.
        /// </summary>
        long idEntidad = 0;
        // -------------------------------------------------------------------------------------------------------------
        public frmAmortizacion()
        {
            InitializeComponent();
        }
        // -------------------------------------------------------------------------------------------------------------
        public void inicializar(List<Common.Entities.MovimientoPrestamo> movimientosPrestamo, System.Windows.Forms.IWin32Window owner)
        {
            // AutoGenerateColumns is turned off so only the designer's columns, matched by
            // DataPropertyName, are shown.
            this.movimientosPrestamo = movimientosPrestamo;
            this.esPrestamo = true;
            this.dgvMovimientos.AutoGenerateColumns = false;
            this.dgvMovimientos.DataSource = movimientosPrestamo;

            // ShowDialog blocks the caller until the form closes, after a save or on Escape.
            this.ShowDialog(owner);
        }
        // -------------------------------------------------------------------------------------------------------------
        public void inicializar(List<Common.Entities.MovimientoConsumo> movimientosConsumo, System.Windows.Forms.IWin32Window owner)
        {
            // esPrestamo is left at its false default, which routes the handlers to the
            // consumption lists and consumoModelo.
            this.movimientosConsumo = movimientosConsumo;
            this.dgvMovimientos.AutoGenerateColumns = false;
            this.dgvMovimientos.DataSource = movimientosConsumo;

            this.ShowDialog(owner);
        }
        // -------------------------------------------------------------------------------------------------------------
        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }
        // -------------------------------------------------------------------------------------------------------------
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        // -------------------------------------------------------------------------------------------------------------
        private void panelControlBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            moverVentana();
        }
        // -------------------------------------------------------------------------------------------------------------
        void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(this.Handle, 0x112, 0xf012, 0x0);
        }
        // -------------------------------------------------------------------------------------------------------------
        private void frmAmortizacion_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The form's KeyPreview is on, so Escape reaches this handler even while the grid has
            // focus.
            if (e.KeyData == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }
        // -------------------------------------------------------------------------------------------------------------
        private void btnOmitir_Click(object sender, EventArgs e)
        {
            // With no selected row there is nothing to omit.
            if (dgvMovimientos.CurrentRow == null)
                return;

            var estatus = Utils.ParseEnum<EstatusMovimientoPrestamo>(dgvMovimientos.CurrentRow.Cells["colEstatus"].Value.ToString());

            // Only a movement already in PROCESADO can be omitted; the consumption grid is checked
            // against the same loan status enum.
            if (estatus != EstatusMovimientoPrestamo.PROCESADO)
            {
                Mensajes.alert("El estatus del movimiento a Omitir debe de ser 'PROCESADO'.", this.Text);
                return;
            }

            if (System.Windows.Forms.MessageBox.Show("¿Confirma que desea OMITIR el Movimiento seleccionado en la actual Nómina?", this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                return;
            
            // The hidden colIdMovimientoPrestamo column holds the movement id for both loan and
            // consumption rows.
            var id = Convert.ToInt64(dgvMovimientos.CurrentRow.Cells["colIdMovimientoPrestamo"].Value.ToString());

            omitirMovimiento(id);
        }
        // -------------------------------------------------------------------------------------------------------------
        private void omitirMovimiento(long idMovimiento)
        {
            movimientosPrestamoAjustar.Clear();
            movimientosConsumoAjustar.Clear();

            bool omitio = false;
            // These hold the dates of the last row shifted, so each later row is placed one week
            // after the row before it.
            DateTime fechaInicial = DateTime.MinValue;
            DateTime fechaFinal = DateTime.MinValue;
            int modificado = 0;

            if (esPrestamo)
            {
                foreach (MovimientoPrestamo mov in movimientosPrestamo)
                {
                    modificado = 0;
                    // Cloning keeps the caller's list untouched so Refrescar can restore it.
                    MovimientoPrestamo movimiento = mov.Clone() as MovimientoPrestamo;
                    idEntidad = movimiento.idPrestamo;

                    if (!omitio)
                        omitio = false;

                    // Only rows in ACTIVO, PROCESADO or OMITIDO get modificar = 1, and only those
                    // are sent when saving.
                    if (movimiento.estatus == EstatusMovimientoPrestamo.ACTIVO || movimiento.estatus == EstatusMovimientoPrestamo.PROCESADO || movimiento.estatus == EstatusMovimientoPrestamo.OMITIDO)
                        modificado = 1;

                    if (movimiento.idMovimientoPrestamo == idMovimiento)
                    {
                        MovimientoPrestamo movNuevo = mov.Clone() as MovimientoPrestamo;
                        // Id 0 marks the OMITIDO copy as a new record. It keeps the skipped row's
                        // dates, charges nothing, and leaves the balance unchanged, so montoFinal
                        // equals montoInicial. It is added before the row it copies.
                        movNuevo.idMovimientoPrestamo = 0;
                        movNuevo.estatus = EstatusMovimientoPrestamo.OMITIDO;
                        movNuevo.descripcion += " - OMITIDO";
                        movNuevo.montoCobrar = 0;
                        movNuevo.montoFinal = movNuevo.montoInicial;
                        movNuevo.modificar = modificado;

                        movimientosPrestamoAjustar.Add(movNuevo);

                        fechaInicial = movNuevo.fechaInicial;
                        fechaFinal = movNuevo.fechaFinal;

                        omitio = true;
                    }

                    // From the matched row onward every row is moved. With rows A, B (selected)
                    // and C, where B starts on day D, the result is A unchanged, B's OMITIDO copy
                    // on D, B as ACTIVO on D+7, and C on D+14. C's new dates come from B's, not
                    // from C's own.
                    if (omitio)
                    {
                        fechaInicial = fechaInicial.AddDays(7);
                        fechaFinal = fechaFinal.AddDays(7);

                        movimiento.estatus = EstatusMovimientoPrestamo.ACTIVO;
                        movimiento.fechaInicial = fechaInicial;
                        movimiento.fechaFinal = fechaFinal;
                        movimiento.modificar = modificado;

                        // Enables Refrescar and Guardar only when a matching row was found;
                        // otherwise the list is rebuilt unchanged and the buttons stay as they
                        // were.
                        activaDesactivaBotones(true);
                    }

                    movimientosPrestamoAjustar.Add(movimiento);
                }

                // The grid now shows the adjusted clones, including the new OMITIDO row.
                this.dgvMovimientos.DataSource = movimientosPrestamoAjustar;
            }
            else
            {
                foreach (MovimientoConsumo mov in movimientosConsumo)
                {
                    modificado = 0;
                    MovimientoConsumo movimiento = mov.Clone() as MovimientoConsumo;
                    idEntidad = movimiento.idConsumo;

                    if (!omitio)
                        omitio = false;

                    if (movimiento.estatus == EstatusMovimientoPrestamo.ACTIVO || movimiento.estatus == EstatusMovimientoPrestamo.PROCESADO || movimiento.estatus == EstatusMovimientoPrestamo.OMITIDO)
                        modificado = 1;

                    if (movimiento.idMovimientoConsumo == idMovimiento)
                    {
                        MovimientoConsumo movNuevo = mov.Clone() as MovimientoConsumo;
                        movNuevo.idMovimientoConsumo = 0;
                        movNuevo.estatus = EstatusMovimientoPrestamo.OMITIDO;
                        movNuevo.descripcion += " - OMITIDO";
                        movNuevo.montoCobrar = 0;
                        movNuevo.montoFinal = movNuevo.montoInicial;
                        movNuevo.modificar = modificado;

                        movimientosConsumoAjustar.Add(movNuevo);

                        fechaInicial = movNuevo.fechaInicial;
                        fechaFinal = movNuevo.fechaFinal;

                        omitio = true;
                    }

                    if (omitio)
                    {
                        fechaInicial = fechaInicial.AddDays(7);
                        fechaFinal = fechaFinal.AddDays(7);

                        movimiento.estatus = EstatusMovimientoPrestamo.ACTIVO;
                        movimiento.fechaInicial = fechaInicial;
                        movimiento.fechaFinal = fechaFinal;
                        movimiento.modificar = modificado;

                        activaDesactivaBotones(true);
                   }

                    movimientosConsumoAjustar.Add(movimiento);
                }

                this.dgvMovimientos.DataSource = movimientosConsumoAjustar;
            }
        }
        // -------------------------------------------------------------------------------------------------------------
        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            if (esPrestamo)
            {
                // Rebinding to the untouched original list discards the displayed omission. The
                // adjusted list is only rebuilt by the next omission.
                this.dgvMovimientos.DataSource = movimientosPrestamo;
            }
            else
            {
                this.dgvMovimientos.DataSource = movimientosConsumo;
            }

            activaDesactivaBotones(false);
        }
        // -------------------------------------------------------------------------------------------------------------
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("¿Confirma que desea guardar los cambios realizados?", this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                return;

            bool guardo = false;
            // This leaves both buttons enabled, so after a failed save the user can retry or
            // refresh.
            activaDesactivaBotones(true);

            if (esPrestamo)
            {
                Common.Entities.Prestamo entidad = new Common.Entities.Prestamo();
                entidad.idPrestamo = idEntidad;
                // Only rows flagged modificar == 1 are sent, together with the parent id and the
                // omitirMovimientos flag.
                entidad.movimientos = movimientosPrestamoAjustar.Where(x => x.modificar == 1).ToList();
                entidad.omitirMovimientos = true;

                guardo = prestamoModelo.guardarMovimientos(entidad);
            }
            else
            {
                Common.Entities.Consumo entidad = new Common.Entities.Consumo();
                entidad.idConsumo = idEntidad;
                entidad.movimientos = this.movimientosConsumoAjustar.Where(x => x.modificar == 1).ToList();
                entidad.omitirMovimientos = true;

                guardo = consumoModelo.guardarMovimientos(entidad);
            }

            // On success the buttons are disabled and the form closes. On failure the form stays
            // open with the adjusted list intact.
            if (guardo)
            {
                this.btnGuardar.Enabled = false;
                this.btnOmitir.Enabled = false;
                this.Close();
            }
        }
        // -------------------------------------------------------------------------------------------------------------
        void activaDesactivaBotones(bool activar)
        {
            // Refrescar and Guardar are always toggled together; Omitir is never touched here.
            this.btnRefrescar.Enabled = activar;
            this.btnGuardar.Enabled = activar;
        }
    }
}
