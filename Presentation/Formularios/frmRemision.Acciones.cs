using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Squirrel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes
    {
        /// <summary>
        /// Incidence rows are the grid rows whose code cell reads 999999999. eliminarIncidencia
        /// runs first and may remove them after asking, so the ids collected below are only those
        /// of incidence rows the user chose to keep. If the user answered yes, the list reaches the
        /// dialog empty.
        /// </summary>
        private void btnIncidencias_Click(object sender, EventArgs e)
        {
            eliminarIncidencia();
            // Each id is parsed from the colIdIncidenciaCliente cell. A row with code 999999999
            // whose id cell is not a whole number makes long.Parse throw.
            List<long> idsIncidencias = new List<long>();
            foreach (DataGridViewRow fila in dgvProductos.Rows)
            {
                if (fila.Cells["colCodigo"].Value.ToString() == "999999999")
                {
                    idsIncidencias.Add(long.Parse(fila.Cells["colIdIncidenciaCliente"].Value.ToString()));
                }
            }

            // The dialog gets this form as opener, and regresarIncidencia receives each incidence
            // chosen there.
            frmIncidenciaCliente frm = new frmIncidenciaCliente();
            frm.btnRegresar.Visible = true;
            frm.opener = this;
            frm.inicializar(cliente.idCliente, this.txtCliente.Text, true, idsIncidencias, this);
        }
        /// <summary>
        /// Callback from the incidence dialog. The incidence is added as product 999999999 through
        /// buscarProducto, and the totals are recalculated from the grid.
        /// </summary>
        public void regresarIncidencia(IncidenciaCliente incidenciaCliente)
        {
            buscarProducto("999999999", false, true, incidenciaCliente);
            Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13); //CALCULAMOS 
            // Shipping lines are validated again because the totals changed.
            validarEnvios(false);
        }
        /// <summary>
        /// Counts the incidence rows first so the prompt can state how many there are. With zero
        /// rows nothing is asked. Answering No leaves every row in place.
        /// </summary>
        private void eliminarIncidencia()
        {
            int numeroIncidencias = 0;
            foreach (DataGridViewRow fila in dgvProductos.Rows)
            {
                if (fila.Cells["colCodigo"].Value.ToString() == "999999999")
                {
                    numeroIncidencias++;
                }
            }
            if (numeroIncidencias > 0)
            {
                if (MessageBox.Show(string.Format("Existen {0} incidencias agregadas ¿desea eliminarlas?.", numeroIncidencias), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;

                // The loop runs over a copy of the rows, so removing one doesn't change what it
                // enumerates.
                foreach (DataGridViewRow fila in dgvProductos.Rows.Cast<DataGridViewRow>().ToList())
                {
                    // Every row with the incidence code is removed, not just the first one.
                    if (fila.Cells["colCodigo"].Value.ToString() == "999999999")
                    {
                        eliminarFila(fila);
                    }
                }
            }
        }
        /// <summary>
        /// Stops at the first incidence row, so the grid is scanned in full only when none exists.
        /// </summary>
        private bool existenIncidencias()
        {
            foreach (DataGridViewRow fila in dgvProductos.Rows)
            {
                if (fila.Cells["colCodigo"].Value.ToString() == "999999999")
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Generating the fiscal receipt needs an elevated process. Without elevation the app
        /// restarts itself through the runas verb and then exits.
        /// </summary>
        private void btnCfdi_Click(object sender, EventArgs e)
        {
            if (!Utils.IsRunAsAdministrator())
            {
                MessageBox.Show("Ésta acción requiere permisos de Administrador.", Text);
                ProcessStartInfo proceso = new ProcessStartInfo();
                proceso.UseShellExecute = true;
                proceso.WorkingDirectory = Environment.CurrentDirectory;
                proceso.FileName = Application.ExecutablePath;
                proceso.Verb = "runas";

                try
                {
                    // If the elevated start fails, for example because the elevation prompt is
                    // declined, the catch shows the message again and the current instance keeps
                    // running.
                    var proc = Process.Start(proceso);
                    // The flag is raised before Application.Exit so the cache records that the
                    // exit comes from the relaunch.
                    UsuarioLoginCache.actualizandoAplicacion = true;
                    Application.Exit();
                }
                catch
                {
                    MessageBox.Show("Ésta acción requiere permisos de Administrador.", Text);
                }
            }
            else
            {
                // A remission with a return is blocked before any receipt lookup is made.
                bool existeDevolucion = new DevolucionModelo().existeDevolucion(ElementoDevolucion.Remision, remision.idRemision);
                if (existeDevolucion)
                {
                    Mensajes.alert("La remisión tiene una devolución, no se puede continuar con la generación del comprobante Fiscal.", Text);
                    return;
                }

                var comprobantes = new CFDIComprobanteModelo().comprobanteElemento(remision.idRemision, TipoElemento.Remision);
                // With no receipt list and a non-cancelled remission, or with a non-empty list and
                // a non-cancelled remission, the billing form opens. A null list on a cancelled
                // remission gets the alert below. An empty list, or a list on a cancelled
                // remission, shows nothing.
                if (!(comprobantes != null || remision.estatus == EstatusVentas.Cancelado) || ((comprobantes != null && comprobantes.Count() > 0) && (remision.estatus != EstatusVentas.Cancelado)))
                {
                    frmFacturacionContpaqi frm = new frmFacturacionContpaqi();
                    frm.inicializar(remision, this);
                }
                else if ((comprobantes == null && remision.estatus == EstatusVentas.Cancelado))
                {
                    Mensajes.alert("La remisión está cancelada, no se puede continuar con la generación del comprobante Fiscal.", Text);
                }
            }
        }
        /// <summary>
        /// The printout is produced in e-mail mode, and its returned path is what gets attached. An
        /// empty path means no file was produced.
        /// </summary>
        private void btnEnviarPorCorreo_Click(object sender, EventArgs e)
        {
            string nombreArchivo = imprimir(vista: true, imprimirConMontosAceros: chkMontosCeros.Checked, imprimirPaquete: false, esCorreo: true);
            if (nombreArchivo.Trim().Length == 0)
            {
                Mensajes.alert("No se pudo generar el archivo a enviar. Favor de validar o reportarlo.", Text);
                return;
            }
            // The empty-address check runs only when both the remission and its client are loaded.
            if (remision != null && remision.cliente != null && remision.cliente.correo.Trim().Length == 0)
            {
                Mensajes.alert("No se tiene un correo para el cliente [" + txtCliente.Text + "].", Text);
                return;
            }

            if (MessageBox.Show("¿Confirma que desea enviar la remisión al correo [" + remision.cliente.correo.Trim() + "]?.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

            enviarCorreo(nombreArchivo);
        }
        /// <summary>
        /// The mail settings are read under code 002, and sending stops if they are missing or the
        /// PDF is not on disk.
        /// </summary>
        private void enviarCorreo(string nombreArchivo)
        {
            var configuracionCorreo = new ConfiguracionModelo().configuracionCorreo("002");
            if (configuracionCorreo == null)
            {
                Mensajes.alert("No se ha cargado la configuración del correo favor de validar el codigo '002'.", Text);
                return;
            }

            if (!File.Exists(nombreArchivo))
            {
                Mensajes.alert("No se encontró el archivo pdf para enviar.", Text);
                return;
            }

            List<string> lstrutas = new List<string>() { nombreArchivo };
            // The consecutive is padded to five digits, for example 42 becomes 00042.
            var asunto = "Remisión " + remision.consecutivo.ToString("00000");
            // A consecutive of 0 means the record is still a quotation, so the subject carries the
            // quotation number instead.
            if (remision.consecutivo == 0)
                asunto = "Cotización " + remision.numeroCotizacion.ToString("00000");

            Utils.enviarCorreo(asunto, "Se comparte la" + asunto, remision.cliente.correo, lstrutas, configuracionCorreo, true, true, false);
        }
        private void btnNumeroViajes_Click(object sender, EventArgs e)
        {
            // The trip data is taken from the form's current text fields and shipment state, not
            // from the stored remission.
            DatosViajeDTO datosViajeDTO = new DatosViajeDTO()
            {
                tipoRemision = cboTipoRemision.Text,
                cliente = txtCliente.Text,
                direccion = txtDireccion.Text,
                entrecalles = txtEntrecalles.Text,
                referencias = txtReferencias.Text,
                leyendaModoEnvio = envioDTO.leyendaModoEnvio,
                domicilio = this.domicilio,
                vieneDeEnvio = vieneDeEnvio,
                envio = envio
            };
            // When the form was opened from a shipment, a missing flow is registered on the spot
            // so the trips dialog has one to work with.
            if (vieneDeEnvio)
            {
                if (remision.flujo == null)
                {
                    remisionModelo = new RemisionModelo();
                    remision.flujo = remisionModelo.registrarFlujo(remision, true);
                }
            }
            else
            {
                // Otherwise trips are allowed only after the remission has been printed and when
                // no shipment is already attached. validarEnvioExistente(false).Item1 reports that
                // shipment.
                if (remision.flujo.estatus == FlujoPedido.SinImprimir)
                {
                    Mensajes.alert("Es necesario imprimir la remisión para poder asignar el numero de viajes.", Text);
                    return;
                }
                if (validarEnvioExistente(false).Item1)
                {
                    Mensajes.alert("No se pueden agregar mas viajes a un pedido con FRENTE.", Text);
                    return;
                }
            }
            frmNumeroViajes frm = new frmNumeroViajes();
            frm.inicializar(remision, datosViajeDTO, this);
        }


        private void dgvProductos_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //Evento para mostrar imagen
            if (dgvProductos.SelectedRows.Count > 0 && e.ColumnIndex == 3) //picturebox de imagen
            {
                frmImagenProducto frm = new frmImagenProducto();
                frm.iOpenerImagenes = this;
                frm.inicializar(true, long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()), "", "", "", dgvProductos.Rows.Count, e.RowIndex, this);
            }
            //Evento para Promociones
            else if (dgvProductos.SelectedRows.Count > 0 && e.ColumnIndex == 14 && int.Parse(dgvProductos.CurrentRow.Cells[11].Value.ToString()) > 0) //BOTON PROMOCIONES
            {
                var frm = new frmSeleccionarPromocion();
                frm.inicializar(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()), dgvProductos.CurrentRow.Cells[3].Value.ToString(), true, 0d, this);
            }
        }

        private void btnSaldoFavor_Click(object sender, EventArgs e)
        {
            var frm = new frmSaldoFavor();
            frm.inicializar(cliente.idCliente, txtCliente.Text, true, this);
        }

        private void chkTransferencia_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox is tinted while checked so the transfer option stands out.
            chkTransferencia.BackColor = chkTransferencia.Checked ? Color.DarkCyan : Color.Transparent;

            // The delivery-day text is recomputed only for remissions not opened from a shipment,
            // and not while a search is filling the form.
            if (!vieneDeEnvio && !buscando)
                Utils.diaSemanaString(txtFechaEntrega.Value, true, chkEnvioExpress.Checked, chkTransferencia.Checked, txtComentarios, ref diaEntregaRemision, limpiandoDatos);
        }

        private void dgvProductos_Leave(object sender, EventArgs e)
        {
            dgvProductos.ClearSelection();
        }

        /// <summary>
        /// Copying drops the reference to the saved remission, so the data on screen is treated as
        /// a new unsaved record. Because remission is now null, confirmar will warn on close.
        /// </summary>
        private void btnCopiar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Confirma que desea copiar la remisión/cotización actual?.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

            remision = null;
            activaDesactivaControlesModificar(true);
        }

        /// <summary>
        /// Reopens the form for editing. With esReplicar false an existing quotation is being
        /// modified. With esReplicar true the form becomes a fresh copy that can be saved as a new
        /// remission or quotation.
        /// </summary>
        private void activaDesactivaControlesModificar(bool esReplicar)
        {
            btnCotizar.Enabled = true;
            btnCotizar.Visible = true;

            txtCodigo.Enabled = true;
            dgvProductos.ReadOnly = false;
            cboTipoRemision.Enabled = true;
            txtFechaEntrega.Enabled = true;

            // Any shipment attached to the current record is dropped in both modes.
            eliminarEnvioActual();

            if (!esReplicar)
            {
                // This flag makes confirmar warn about unsaved changes even though a remission is
                // loaded.
                modificandoCotizacion = true;
                btnCopiar.Enabled = false;
            }

            btnModificar.Enabled = false;
            btnModificar.Visible = false;

            btnImprimir.Enabled = false;
            btnImpresionAlternativa.Enabled = false;
            // Visibility follows the Enabled value set just above, so the alternative print button
            // is hidden.
            btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
            btnComentarios.Visible = false;

            btnPdf.Enabled = false;
            btnGenerarRemision.Enabled = false;

            txtAtiende.Enabled = true;

            // A copy clears the folio fields, resets the flow to unprinted and hides every action
            // that needs a saved record.
            if (esReplicar)
            {
                procesarTiposRemision(); //SE BUSCA Y CARGA LA INFORMACIÓN DEL TIPO DE REMISIÓN
                txtAtiende.Enabled = true;
                btnGenerarRemision.Enabled = true;
                btnGenerarRemision.Visible = true;

                btnCotizar.Visible = true;
                btnCotizar.Enabled = true;
                btnCotizar.Text = "Gen. &Cotización";
                btnCopiar.Enabled = false;
                btnCambiarDatos.Visible = false;
                btnImprimeCeros.Enabled = false;

                btnEnviar.Enabled = false;
                btnEnviar.Visible = false;

                btnEnviarPorCorreo.Enabled = false;
                btnEnviarPorCorreo.Visible = false;

                btnNumeroViajes.Visible = false;
                btnNumeroViajes.Enabled = false;
                btnPagar.Enabled = false;

                btnPagar.Text = "&Pagar";

                btnPdf.Enabled = false;

                btnCancelar.Enabled = false;

                btnCfdi.Enabled = false;
                btnCfdi.Visible = false;

                txtCotizacion.Text = "";
                txtConsecutivo.Text = "";
                txtAtiende.Text = UsuarioLoginCache.atiende;
                txtRecibe.ReadOnly = false;
                txtComentarios.ReadOnly = false;

                btnFolioRojo.Visible = false;

                lblCintaVacia.Visible = false;

                cargarFlujo(FlujoPedido.SinImprimir);

                imgEstatus.Enabled = false;

                Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);
                Mensajes.mostrarOcultarMensaje(false, lblEstatus, "", Color.DarkRed);

                // The shipment state is cleared before validarEnvios(true) so shipping lines are
                // evaluated as for a new record.
                contieneEnvio = false;
                validarEnvios(true);
            }
        }


        /// <summary>
        /// The prompt is answered here, so the FormClosing handler is unhooked first to stop Close
        /// from asking again.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            if (!confirmar())
                return;
            // Confirmed here, so closing does not ask a second time.
            FormClosing -= frmRemision_FormClosing;
            Close();
            // The opener receives the form's Tag as the key of the tab to close, so Tag must be
            // set before this runs.
            iOpenerPrincipalRemision.cerrarPestania(this.Tag.ToString());
        }

        private void frmRemision_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!confirmar())
                e.Cancel = true;
        }
        /// <summary>
        /// A warning is needed when products or a client are on screen with no saved remission, or
        /// when a quotation is being modified. In every other case closing goes ahead without a
        /// prompt.
        /// </summary>
        private bool confirmar()
        {
            //SI REALIZO ALGÚN MOVIMIENTO EN REMISION
            if (((dgvProductos.Rows.Count > 0 && remision == null) || (cliente != null && remision == null)) || modificandoCotizacion)
                if (MessageBox.Show("Existe información sin guardar y se perderá.\n¿Desea continuar?.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return false;

            return true;
        }

        private void btnFolioRojo_Click(object sender, EventArgs e)
        {
            if(remision == null)
                return;

            // Red folios are skipped for internal shipments.
            if (vieneDeEnvio && envio.tipo == TipoEnvio.Interno)
                return;

            procesarFoliosRojos();
        }

        /// <summary>
        /// The element type follows where the form was opened from, and the dialog's result is
        /// passed back to the caller.
        /// </summary>
        private bool procesarFoliosRojos(bool vieneDePago = false)
        {
            Elemento elemento = vieneDeEnvio ? Elemento.Envio : Elemento.Remision;
            frmFolioRojo frmFolioRojo = new frmFolioRojo();
            return frmFolioRojo.inicializar(remision.idRemision, elemento, "VEN_REM_F_ROJO", this, vieneDePago);
        }

        private void dgvProductos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            lblNumeroProductos.Text = dgvProductos.Rows.Count.ToString(); //MUESTRO EL NUMERO TOTAL DE PRODUCTOS
            // The button's visibility is refreshed on every added row and depends on whether the
            // user holds the VEN_REM_VAL_PRE permission.
            btnValidarPrecios.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_VAL_PRE");
        }

        private void dgvProductos_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            lblNumeroProductos.Text = dgvProductos.Rows.Count.ToString();
        }

        private void frmRemision_Shown(object sender, EventArgs e)
        {
            // An empty grid gets a forced layout pass when the form first appears.
            if(dgvProductos.Rows.Count == 0)
                dgvProductos.PerformLayout();
        }

        /// <summary>
        /// Lets other forms move the selected row of this grid. The adelante and atras controls are
        /// passed through to the shared helper.
        /// </summary>
        public long seleccionarRegistroGrid(bool esDerecha, Control adelante, Control atras)
        {
            return Utils.seleccionarRegistroGrid(dgvProductos, esDerecha, adelante, atras);
        }

        /// <summary>
        /// Only new remissions react, and only to a value that parses as a number above zero. Zero,
        /// negative or non-numeric text does nothing.
        /// </summary>
        private void txtParametro_TextChanged(object sender, EventArgs e)
        {
            double parametro = 0;
            if (remision == null)
            {
                if (double.TryParse(txtParametro.Text, out parametro))
                {
                    if (parametro > 0)
                        validarEnvios(true);
                }
            }
        }

        private void txtComentarios_Leave(object sender, EventArgs e)
        {
            // Applies to new records and to quotations (consecutive 0), except when the selected
            // remission type value is 4.
            if ((remision == null) || (remision != null && remision.consecutivo == 0))
                if (!cboTipoRemision.SelectedValue.ToString().Equals("4"))
                    Utils.diaSemanaString(txtFechaEntrega.Value, true, chkEnvioExpress.Checked, chkTransferencia.Checked, txtComentarios, ref diaEntregaRemision, false);

        }

        private void btnImpresionAlternativa_Click(object sender, EventArgs e)
        {
            impresionAlternativa();
        }

        private void impresionAlternativa()
        {
            if(remision != null)
            {
                frmImpresionAlternativa frm = new frmImpresionAlternativa();
                // The dialog returns the remission object, and that return value replaces the
                // form's field. The dialog is disposed right after.
                this.remision = frm.inicializar(remision, txtCliente.Text, txtDireccion.Text, txtEntrecalles.Text, txtReferencias.Text, envio, vieneDeEnvio, envioDTO, this);
                frm.Dispose();
            }
            else
                Mensajes.alert("No se tiene una remisión válida", Text);
        }

        private void btnCambiarDatos_Click(object sender, EventArgs e)
        {
            // Data can change only on a current remission that was never printed (impreso false
            // and zero print count) and that already has a consecutive.
            if(remision != null && (remision.estatus == EstatusVentas.Vigente && remision.impreso == false && remision.numeroImpresion == 0 && remision.consecutivo > 0))
            {
                frmCambioDatos frm = new frmCambioDatos();
                bool modificado = frm.inicializar(remision.consecutivo, this);
                // When the dialog reports a change, the remission is searched again so the screen
                // shows the stored values.
                if (modificado)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    busquedaRemision();
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void btnValidarPrecios_Click(object sender, EventArgs e)
        {
            bool diferencias = false;
            int numeroDiferencias = 0;
            string mensaje = "No se encontraron diferencias en los precios.";
            if (dgvProductos.Rows.Count == 0)
                return;

            List<string> idProductos = new List<string>();
            // Every row is reset before the confirmation, so highlighting from an earlier check is
            // cleared even if the user then declines. Cells 4 and 17 take back the colour of cell
            // 5.
            foreach(DataGridViewRow fila in dgvProductos.Rows)
            {                
                //AL QUITAR LOS COLORES DE LAS CELDAS LOS VOLVEMOS A SU COLOR ORIGINAL
                fila.Cells[4].Style.BackColor = fila.Cells[5].Style.BackColor;
                fila.Cells[17].Style.BackColor = fila.Cells[5].Style.BackColor;

                //LIMPIAMOS EL MENSAJE EN EM PUNTERO DEL MOUSE
                fila.Cells[4].ToolTipText = null;

                // Rows whose code (cell 1) is in the shipping-products list are never
                // price-checked.
                if (!Listas.productosEnvio().Contains(fila.Cells[1].Value.ToString()))
                    idProductos.Add(fila.Cells[0].Value.ToString());
            }

            if (MessageBox.Show("¿Confirma que desea validar el cambio de precios?.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

            if(idProductos.Count() > 0)
            {
                var productosCatalogo = productoModelo.validacionPrecios(idProductos);
                double ventaActual = 0, precioNuevo = 0;
                foreach (DataGridViewRow fila in dgvProductos.Rows)
                {
                    if (!Listas.productosEnvio().Contains(fila.Cells[1].Value.ToString()))
                    {
                        ventaActual = double.Parse(fila.Cells[4].Value.ToString());
                        // Each row's price in cell 4 is compared exactly with the catalog sale
                        // price for the product id in cell 0. A row with no catalog match makes
                        // FirstOrDefault return null.
                        precioNuevo = productosCatalogo.Where(x => x.idProducto.ToString() == fila.Cells[0].Value.ToString()).FirstOrDefault().precioVenta;
                        if (ventaActual != precioNuevo)
                        {
                            numeroDiferencias++;
                            // Mismatched rows are marked red in cells 4 and 17, and the tooltip
                            // shows the catalog price in currency format.
                            fila.Cells[4].Style.BackColor = Color.Red;
                            fila.Cells[17].Style.BackColor = Color.Red;
                            fila.Cells[4].ToolTipText = "Precio actual: " + precioNuevo.ToString("C2");
                            diferencias = true;
                        }
                    }
                }
            }
            if (diferencias)
            {
                mensaje = string.Format("Se encontraron {0} diferencias en los precios", numeroDiferencias);
                // The message is singular for exactly one difference. With 3 differences it reads
                // "Se encontraron 3 diferencias en los precios".
                if (numeroDiferencias == 1)
                    mensaje = string.Format("Se encontró {0} diferencia en los precios", numeroDiferencias);
            }

            Mensajes.alert(mensaje, Text);
        }

        private void dgvProductos_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvProductos.CurrentRow != null)
            {
                //Cuando este seleccionado el renglon de la fila, dejar en ese color el precio
                dgvProductos.CurrentRow.Cells[4].Style.SelectionBackColor = dgvProductos.CurrentRow.Cells[17].Style.BackColor;
            }
        }

        private void txtAtiende_Leave(object sender, EventArgs e)
        {
            txtAtiende.Text = txtAtiende.Text.Trim().ToUpper();
        }

        private void btnComentarios_Click(object sender, EventArgs e)
        {
            var frm = new frmComentarioRemision();
            frm.inicializar(remision.idRemision, vieneDeEnvio?Elemento.Envio:Elemento.Remision, this);
        }

        private void txtTelefono_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter triggers a lookup only when the phone field has text.
            if (e.KeyData == Keys.Enter && txtTelefono.Text.Trim().Length > 0)
            {
                var clientes = clienteModelo.clientePorTelefono(txtTelefono.Text.Trim());
                if (clientes != null && clientes.Count() > 0)
                {
                    // A single match loads that client with the first of its addresses. Two or
                    // more matches only show an alert and leave the form unchanged.
                    if (clientes.Count() == 1)
                    {
                        Cliente cliente = clientes.First();
                        regresarCliente(cliente, cliente.persona.domicilios.First(), true);
                    }
                    else
                        Mensajes.alert("Existen dos clientes con el número especificado.\nFavor de usar F7.", Text);
                }
                else
                {
                    Mensajes.alert("No se encontró cliente con el número telefónico.", Text);
                }
            }
        }

        /// <summary>
        /// Releases the designer's component container when disposing, then lets the base Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
