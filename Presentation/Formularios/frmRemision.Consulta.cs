/*
 * Loads a saved remision or quotation by number, fills the form from it, runs the payment dialog
 * and handles quantity and price edits in the product grid. txtConsecutivo_KeyDown and
 * txtCotizacion_KeyDown check the typed number and call nueva, which must return true before
 * buscarRemision runs. buscarRemision queries RemisionModelo and passes the result to
 * poblarInformacionRemision, which rebuilds the controls from the shared fields remision, envio,
 * vieneDeEnvio and the login cache. btnPagar_Click reads those same fields, so it relies on a
 * remision having been loaded first. The grid edit handlers work as a pair: the value before an
 * edit is kept in the cell Tag and put back when the new input is rejected.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.ValueObjects;
using Type = Common.ValueObjects.Type;
using Common.Objetos;
using Domain.Models;
using Common.Entities;
using Common.Utils;
using Common.Cache;
using Common.Contracts;
using CrystalDecisions.Shared;
using System.Printing;
using FontAwesome.Sharp;
using System.Management;
using System.IO.Compression;

namespace Presentation.Formularios
{
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes
    {
        /// <summary>
        /// Runs a chain of guards in order, and each can end the click with a message: the device
        /// type for confirmed unpaid remisions, an unprinted flow, red folios when blocking is
        /// active, and an existing envío. Only after all of them does it open frmPagar, either
        /// read-only for payments made at another branch or in pay mode. After a change to PAGADO
        /// or LIQUIDADO it updates the payment data, the status label and the buttons.
        /// </summary>
        private void btnPagar_Click(object sender, EventArgs e)
        {
            // Set when the remision's own branch confirms paying despite an envío; later decides
            // whether a notification is sent to the envío's branch.
            bool usoSucursalOrigen = false;
            // Set when another branch already paid and the server returned payment rows; it
            // switches frmPagar to verPagos instead of pagar.
            bool pagoDeOtraSucursal = false;
            // Holds those payment rows for frmPagar.verPagos and stays empty otherwise.
            DataTable pagosOtraSucursal = new DataTable();

            // Hides any message left by an earlier action before the checks run.
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);

            // On a device whose equipment type id is neither 2 nor 3, an unpaid remision is
            // stopped only when it is CONFIRMADO; other statuses fall through to the next checks.
            if (UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo != 2 && UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo != 3 && 
                    !remision.pagado)
            {
                if(remision.estatus == EstatusVentas.CONFIRMADO)
                {
                    Mensajes.alert("El equipo no está configurado para realizar pagos. Favor de validar.", "Pago de Remisiones");
                    return;
                }
                
            }


            // Outside the envío screen, a remision whose flow is still at INICIOESTATUSVENTA
            // cannot be paid. A null flow skips this check, because the null-conditional gives
            // null, which does not equal the enum value.
            if (!vieneDeEnvio && remision.flujo?.estatus == FlujoPedido.INICIOESTATUSVENTA)
            {
                Mensajes.alert("Es necesario imprimir la remisión para poder pagarla.", Text);
                return;
            }

            // With BLOQUEAR_PAGO_FOLIO_ROJO active, an unpaid remision past the initial flow state
            // must pass procesarFoliosRojos(true); a false result cancels the payment.
            if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.BLOQUEAR_PAGO_FOLIO_ROJO))
            {
                if (!vieneDeEnvio && remision.flujo?.estatus != FlujoPedido.INICIOESTATUSVENTA && !remision.pagado)
                {
                    //Si no contiene PAGADO
                    if (!lblEstatus.Text.Contains("PAGADO"))
                    {
                        if (!procesarFoliosRojos(true))
                        {
                            return;
                        }
                    }

                }
            }


            // The tuple is used as follows. Item1 says an envío exists. Item2 picks the
            // branch-side path. Item3 is the status quoted in messages. Item4 is the branch id
            // used as the notification destination. Item5 is a branch id as text, compared with
            // the remision's branch and the current branch. Outside the envío screen the type
            // passed is the cast value -1.
            var tupla =  validarEnvioExistente(false, vieneDeEnvio ? envio.tipo : (TipoEnvio)(-1),false);
            if (tupla.Item1)
            {
                if(tupla.Item2)//Saber si fue sucursal destino
                {
                    // Only the wording of the alert depends on this: it says Origen when Item5 is
                    // the remision's own branch and Destino otherwise.
                    string sucDestino = "Destino";
                    bool esDestino = false;
                    if (tupla.Item5 == remision.sucursal.idSucursal.ToString())
                    {
                        sucDestino = "Origen";
                    }

                    // The current branch may go on to pay when it is the branch in Item5, or when
                    // Item5 is the text "0".
                    if(UsuarioLoginCache.sucursalActual.idSucursal.ToString() == tupla.Item5 || tupla.Item5 == "0")
                    {
                        esDestino = true;
                    }


                    // Any other branch is told the envío was already paid elsewhere. If the server
                    // has payment rows for this remision, they are shown read-only; otherwise the
                    // click ends here.
                    if (!esDestino)
                    {
                        Mensajes.alert("El pedido contiene un Frente con estatus ["+tupla.Item3+"] y ya fué pagado en la sucursal "+ sucDestino + ".", Text);

                        // This lookup uses the server connection type, so the payments read are
                        // the ones recorded on the server.
                        pagosOtraSucursal = new PagoModelo() { tipoConexion = TipoConexion.BASEDATOSSERVIDOR }.pagosElemento(remision.idRemision);
                        if (pagosOtraSucursal != null && pagosOtraSucursal.Rows.Count > 0)
                        {
                            pagoDeOtraSucursal = true;
                        }
                        else
                        {
                            return;
                        }
                    }
                        
                }
                else
                {
                    // When Item2 is false, only the remision's own branch gets a yes/no prompt: No
                    // ends the click, Yes sets usoSucursalOrigen. Other branches go on to pay with
                    // no prompt.
                    if (remision.sucursal.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal)
                    {
                        if (MessageBox.Show("El pedido contiene un Frente con estatus [" + tupla.Item3 + "]. ¿Desea continuar con el pago?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            return;
                        }

                        usoSucursalOrigen = true;
                    }
                        
                }
                    

            }
            
            //Mostrar pantalla de pagos
            frmPagar frmPagar = new frmPagar();
            // The read-only path leaves remision untouched, so none of the status updates below
            // run.
            if (pagoDeOtraSucursal)
            {
                frmPagar.verPagos(remision,pagosOtraSucursal,this);
                frmPagar.Dispose();
            }
            else
            {
                // The status is saved so a change made inside frmPagar.pagar can be detected by
                // comparing against it afterwards.
                EstatusVentas estatusAnterior = remision.estatus;
                FlujoPedido flujoEnvioAnterior = FlujoPedido.INDEFINIDO;
                // For a MAST envío the envío's flow status is saved and put back after the dialog,
                // whatever frmPagar.pagar did with the envio object it received.
                if(envio != null && envio.tipo == TipoEnvio.MAST)
                {
                    flujoEnvioAnterior = envio.estatus;
                }

                // The remision returned by pagar replaces the form's field, so everything below
                // reads the post-payment state.
                remision = frmPagar.pagar(remision, envio, this);
                frmPagar.Dispose();

                if(envio != null && envio.tipo == TipoEnvio.MAST)
                {
                    envio.estatus = flujoEnvioAnterior;
                }


                // Form updates run only on a real transition into PAGADO or LIQUIDADO. A payment
                // that leaves the status unchanged, or moves it to another status, changes nothing
                // here.
                if (remision.estatus != estatusAnterior && (remision.estatus == EstatusVentas.PAGADO ||remision.estatus == EstatusVentas.LIQUIDADO ))
                {
                    // Payment date, user and branch are set locally from the clock and the login
                    // cache, so the form shows the payment without searching the remision again.
                    remision.fechaPago = DateTime.Now;
                    remision.usuarioPago = UsuarioLoginCache.username;
                    remision.sucursalPago = UsuarioLoginCache.sucursalActual;
                    Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso, false, "", null);
                    // Once paid, the pay button becomes Ver Pagos, still gated by VEN_REM_PAGAR,
                    // and CFDI becomes available under VEN_REM_CFDI.
                    btnPagar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                    btnPagar.Text = "&Ver Pagos";
                    btnCfdi.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_CFDI");
                    btnCfdi.Enabled = btnCfdi.Visible;
                    // A LIQUIDADO remision can no longer be cancelled from this form.
                    if (remision.estatus == EstatusVentas.LIQUIDADO)
                    {
                        btnCancelar.Enabled = false;
                    }

                    //Si el frente tenia un enviò en otra sucursal, mandara mensaje de notificacion, a la sucursal donde se encuentra el envío, de que se pagó el frente
                    if (tupla.Item1 && usoSucursalOrigen)
                    {
                        // Notifies the branch in Item4 that the frente was paid here. The
                        // consecutive is padded to six digits, so 42 appears as 000042. Start and
                        // end of validity are both set to the current time.
                        Common.Entities.Notificacion notificacion = new Common.Entities.Notificacion();
                        notificacion.tipo = TipoNotificacion.SUCURSAL;
                        notificacion.mensaje = "Se ha realizado un " + remision.estatus.ToString()+ " del frente " + remision.consecutivo.ToString("000000") + " en la sucursal " + UsuarioLoginCache.sucursalActual.descripcion;
                        notificacion.sucursalOrigen = UsuarioLoginCache.sucursalActual;
                        notificacion.sucursalDestino = new Sucursal { idSucursal = tupla.Item4 };
                        notificacion.estatus = EstatusNotificacion.RECIBIDO;
                        notificacion.comentarioEstatus = "";
                        notificacion.usuarioCreacion = UsuarioLoginCache.username;
                        notificacion.fechaCreacion = DateTime.Now;
                        notificacion.fechaModificacion = DateTime.Now;
                        notificacion.usuarioModificacion = "";
                        notificacion.inicioVigencia = DateTime.Now;
                        notificacion.finVigencia = DateTime.Now;
                        notificacion.remision = remision;

                        // The notification is saved through the server connection type rather than
                        // the default model connection.
                        NotificacionModelo n = new NotificacionModelo() { tipoConexion = TipoConexion.BASEDATOSSERVIDOR };
                        n.guardar(notificacion);
                    }
                }
            }
        }

        /// <summary>
        /// PDF export goes through the same routine as the new print format, with true as its flag.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {
            imprimirNuevoFormato(true);
        }

        /// <summary>
        /// Saves the current form as a quotation with status POR_CONFIRMAR; the wait cursor covers
        /// the save.
        /// </summary>
        private void btnCotizar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            guardar(AccionesRemision.COTIZACION, Common.ValueObjects.EstatusVentas.POR_CONFIRMAR);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Keystrokes are filtered with Utils.soloNumeros; the KeyDown handlers still check the
        /// text with TryParse before searching.
        /// </summary>
        private void txtCotizacion_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// Enter searches by quotation number, unless the form was opened from an acquisition. A
        /// value of 0 passes the checks and still goes through nueva, but no search follows. For
        /// example, 0 only resets the form, while 15 also loads quotation 15.
        /// </summary>
        private void txtCotizacion_KeyDown(object sender, KeyEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (e.KeyData == Keys.Enter && !vieneDeAdquisicion )
            {
                if (!int.TryParse(txtCotizacion.Text.Trim(), out validacionConsecutivo))
                {
                    Mensajes.alert("Favor de proporcionar un numero de Cotización válido.", Text);
                    return;
                }
                if (txtCotizacion.Text.Trim().Length > 0 && int.Parse(txtCotizacion.Text.Trim()) >= 0)
                {
                    // nueva receives the quotation text and whether the grid has rows while no
                    // remision is loaded; a false return stops the search.
                    if (nueva(txtCotizacion.Text.Trim(), "", false, true, 
                            dgvProductos.Rows.Count > 0 && remision == null))
                    {
                        if (int.Parse(txtCotizacion.Text.Trim()) != 0)
                        {
                            buscarRemision(AccionesRemision.BUSCARCOTIZACION);
                        }
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enter runs busquedaRemision, which is also skipped when the form was opened from an
        /// acquisition.
        /// </summary>
        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (e.KeyData == Keys.Enter && !vieneDeAdquisicion)
            {
                busquedaRemision();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same sequence as the quotation search, keyed by consecutive: validate the text, pass it
        /// to nueva, then search unless it is 0. The parsed value stays in validacionConsecutivo
        /// for the tab name.
        /// </summary>
        void busquedaRemision()
        {
            if (!int.TryParse(txtConsecutivo.Text.Trim(), out validacionConsecutivo))
            {
                Mensajes.alert("Favor de proporcionar un numero de Remisión válido.", Text);
                return;
            }
            if (txtConsecutivo.Text.Trim().Length > 0 && int.Parse(txtConsecutivo.Text.Trim()) >= 0)
            {
                if (nueva("", txtConsecutivo.Text.Trim(), false, true,
                            dgvProductos.Rows.Count > 0 && remision == null))
                {
                    if (int.Parse(txtConsecutivo.Text.Trim()) != 0)
                    {
                        buscarRemision(AccionesRemision.BUSCARREMISION);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a RemisionDTO holding either the consecutive plus the form's numeroViaje, or the
        /// quotation number, then queries RemisionModelo.buscar and fills the form when a remision
        /// comes back. limpiandoDatos is set to true while the search and the load run.
        /// </summary>
        private void buscarRemision(AccionesRemision accionesRemision)
        {

            limpiandoDatos = true;
            // A fresh model and DTO are built for each search, so no filter set by an earlier
            // search carries over.
            remisionModelo = new RemisionModelo();
            remisionDTO = new RemisionDTO();
            if (accionesRemision == AccionesRemision.BUSCARREMISION)
            {
                if (!int.TryParse(txtConsecutivo.Text.Trim(), out validacionConsecutivo))
                {
                    Mensajes.alert("Favor de proporcionar un numero de Remisión válido.", Text);
                    return;
                }
                remisionDTO.consecutivo = int.Parse(txtConsecutivo.Text.Trim());
                remisionDTO.numeroViaje = numeroViaje;
            }
            else if (accionesRemision == AccionesRemision.BUSCARCOTIZACION)
            {
                if (!int.TryParse(txtCotizacion.Text.Trim(), out validacionConsecutivo))
                {
                    Mensajes.alert("Favor de proporcionar un numero de Cotización válido.", Text);
                    return;
                }
                remisionDTO.numeroCotizacion = int.Parse(txtCotizacion.Text.Trim());
            }

            // The result replaces the form's remision even when it is null; nothing else on the
            // form is cleared here.
            remision = remisionModelo.buscar(remisionDTO);
            if (remision != null)
            {
                // The form's trip number is copied onto the loaded flow only when a flow exists.
                if (remision.flujo != null)
                {
                    remision.flujo.numeroViaje = numeroViaje;
                }
                poblarInformacionRemision(remision);
                // When the form shows a close button, the host renames the tab using the action
                // and the number parsed into validacionConsecutivo.
                if (verBotonCerrar)
                {
                    iOpenerPrincipalRemision.setTabName(Tag.ToString(), accionesRemision, validacionConsecutivo.ToString());
                }
            }
            limpiandoDatos = false;

        }

        /// <summary>
        /// With aplicarBorde the label gets a single border and a RosyBrown background; otherwise
        /// the border and background go back to the plain control look.
        /// </summary>
        private void cambiarFechaCreacion(bool aplicarBorde, string texto)
        {
            lblFechaCreacion.Text = texto;
            lblFechaCreacion.BorderStyle = BorderStyle.None;
            lblFechaCreacion.BackColor = SystemColors.Control;
            if (aplicarBorde)
            {
                lblFechaCreacion.Text = texto;
                lblFechaCreacion.BorderStyle = BorderStyle.FixedSingle;
                lblFechaCreacion.BackColor = Color.RosyBrown;
            }
        }

        /// <summary>
        /// Fills every control from the given remision, then sets the buttons in blocks that run
        /// one after another, each able to override the earlier ones. The order is: the consecutive
        /// block, CANCELADO, paid, the envío screen, then the vale check. buscando stays true until
        /// the method ends.
        /// </summary>
        private void poblarInformacionRemision(Remision remision)
        {
            buscando = true;
            if (vieneDeEnvio)
            {
                //Cuando la remisión se abre a traves de la aplicación de envíos, es para consultar si el producto "1"
                //es Envío, flete o encargo y usa la variable remision para saber que producto corresponde en ese caso
                this.remision = remision;
            }

            dgvProductos.ReadOnly = true;
            // The combo is selected by type id; when the remision came without a type description,
            // the combo's text is copied into it.
            cboTipoRemision.SelectedValue = remision.tipo.idTipo;
            if(remision.tipo.descripcion == null)
            {
                remision.tipo.descripcion = cboTipoRemision.Text;
            }

            txtFechaEntrega.Value = remision.fechaEntrega;
            cambiarFechaCreacion(true, remision.fechaCreacion.ToString());
            // Zero numbers show as empty boxes; for example, a quotation with no consecutive fills
            // only txtCotizacion.
            txtCotizacion.Text = remision.numeroCotizacion == 0 ? "" : remision.numeroCotizacion.ToString();
            txtConsecutivo.Text = remision.consecutivo == 0 ? "" : remision.consecutivo.ToString();
            txtAtiende.Text = remision.atiende;

            btnImprimir.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR");
            // Printing with zeros also needs a saved consecutive and is never offered from the
            // envío screen.
            btnImprimeCeros.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR_CER") && remision.consecutivo > 0 && !vieneDeEnvio;
            btnImpresionAlternativa.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR") && UsuarioLoginCache.permisos.Contains("VEN_REM_IMPR_ALTER");
            btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
            btnComentarios.Visible = true;
            btnPdf.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_PDF");

            // Same envío lookup as in btnPagar_Click. When Item2 is true and the remision is
            // unpaid, the status is painted with the description of the branch in Item5, and
            // btnPagar is passed to pintarEstatus. In that case Item5 must parse as a long.
            var tupla = validarEnvioExistente(false, vieneDeEnvio ? envio.tipo : (TipoEnvio)(-1),false);
            if (tupla.Item1)
            {
                if (tupla.Item2 && !remision.pagado)
                {
                    string descripcionSucursal = new SucursalModelo().sucursalPorId(long.Parse(tupla.Item5.Trim())).descripcion;
                    Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso, true,descripcionSucursal,btnPagar);
                }
                else
                {
                    Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso, false, "", null);
                }
            }
            else
            {
                Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso, false, "", null);
            }

            Elemento elemento = Elemento.INDEFINIDO;
            if (envio != null && envio.tipo == TipoEnvio.MAST)
            {
                elemento = Elemento.ENVIO;
            }
            // The red-folio button appears only with FOLIO_ROJO_REMISIONES active and at least one
            // red folio found for this remision. The lookup uses ENVIO for MAST envíos and
            // INDEFINIDO otherwise.
            btnFolioRojo.Visible = (UsuarioLoginCache.parametrosActivos.Contains(Parametros.FOLIO_ROJO_REMISIONES)) && folioRojoModelo.validarFolioRojo(this.remision.idRemision, elemento) > 0;

            txtComentarios.Text = remision.comentarios;
            // On the envío screen the parameter and the envío amount are shown, using the Sunday
            // envío amount when esDomingo is set.
            if (vieneDeEnvio)
            {
                txtParametro.Text = remision.parametro.ToString("N");
                if (esDomingo)
                {
                    txtEnvio.Text = remision.envioDomingo.ToString("N");
                }
                else
                {
                    txtEnvio.Text = remision.envio.ToString("N");
                }
            }
            // Copying needs a saved remision and is not offered from the envío screen.
            btnCopiar.Enabled = !vieneDeEnvio && remision.idRemision > 0;

            // A consecutive above 0 gives the remision button set: pay, cancel, send, trips and
            // mail follow permissions, and generate, quotation and modify are closed. Otherwise
            // the quotation set applies: it can be generated or modified but not paid, cancelled
            // or sent.
            if (remision.consecutivo > 0)
            {
                btnEnviar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_ENVIAR");
                btnPagar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                btnCancelar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_CANCELAR");
                btnCotizar.Visible = false;
                btnGenerarRemision.Visible = false;
                btnCfdi.Visible = false;
                btnNumeroViajes.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_VIAJES");
                btnEnviarPorCorreo.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_ENV_MAIL");
                btnGenerarRemision.Enabled = false;
                btnCotizar.Text = "Gen. &Cotización";
                btnModificar.Enabled = false;
                txtAtiende.Enabled = false;
                if (vieneDeEnvio)
                {
                    imgEstatus.Visible = false;
                    txtComentarios.ReadOnly = true;//solo para frmRemision
                }
                else
                {
                        if (remision.flujo == null)
                        {    //Esto es para cambiar los 0 que se hayan quedado en el flujo por algun error, o remisiones que se hayan abierto, desde antes de abrirla por el flujo
                            // registrarFlujo supplies a flow when none was loaded; its result can
                            // still be null, which the next check covers.
                            remision.flujo = remisionModelo.registrarFlujo(remision,false);
                        }
                        

                        if (remision.flujo != null)
                            cargarFlujo(remision.flujo.estatus);

                    // Changing data is offered only for CONFIRMADO remisions that are not yet
                    // printed, with VEN_REM_MODIF_DATOS.
                    btnCambiarDatos.Visible = false;
                    if (remision.estatus == EstatusVentas.CONFIRMADO)
                    {
                        //Esta es la forma para usar envio por concepto, porque al llegar una remisión de destino, no importa si fue importado al pagar, es en si esta todo en la remisión
                        btnCambiarDatos.Visible = !remision.impreso && UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_DATOS");
                    }
                }
            }
            else
            {
                btnGenerarRemision.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_GEN_REM");
                btnCotizar.Text = "Act. &Cotización";
                btnCotizar.Visible = false;
                btnModificar.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_COTIZA");
                btnModificar.Enabled = true;
                btnPagar.Enabled = false;
                btnCancelar.Enabled = false;
                btnEnviar.Visible = false;
                btnEnviarPorCorreo.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_ENV_MAIL");
                btnImpresionAlternativa.Enabled = false;
                btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                btnComentarios.Visible = false;
            }
            // A cancelled remision loses the print, pay, PDF, send, mail, CFDI and trip actions,
            // whatever the permission checks above set.
            if (remision.estatus == EstatusVentas.CANCELADO)
            {
                btnCancelar.Enabled = false;
                btnImprimir.Enabled = false;
                btnImprimeCeros.Enabled = false;
                btnImpresionAlternativa.Enabled = false;
                btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                btnEnviar.Visible = false;
                btnPagar.Enabled = false;
                btnPdf.Enabled = false;
                btnEnviarPorCorreo.Visible = false;
                btnCfdi.Visible = false;
                btnNumeroViajes.Visible = false;
            }
            // Paid remisions, by flag or by status, turn the pay button into Ver Pagos and block
            // cancelling; the vale check at the end can enable cancelling again.
            if (remision.pagado || remision.estatus == EstatusVentas.PAGADO)
            {
                btnPagar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                btnPagar.Text = "&Ver Pagos";
                btnCancelar.Enabled = false;
                btnCfdi.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_CFDI");
                btnCfdi.Enabled = btnCfdi.Visible;
            }

            // From the envío screen the address carried by the remision is used; otherwise it is
            // read again by id. A null address shows an error and leaves the grid empty.
            Domicilio d = remision.domicilio;
            if (!vieneDeEnvio)
            {
                d = domicilioModelo.domicilioPorId(remision.domicilio.idDomicilio);
            }


            if (d != null)
            {
                remision.domicilio = d;
                regresarCliente(remision.cliente, d, false);
                if (remision.idRemision > 0)
                {//Si es guardado como por confirmar no cambiar recibe
                    // Saved remisions show the stored receiver as read-only.
                    txtRecibe.Text = remision.recibe;
                    txtRecibe.ReadOnly = true;
                }

                // Each product becomes one grid row. contieneEnvio is set when any product code is
                // in Listas.productosEnvio().
                if (remision.productosRemision.Count() > 0)
                {
                    foreach (ProductoRemision c in remision.productosRemision)
                    {
                        if (Listas.productosEnvio().Contains(c.codigoInterno))
                        {
                            contieneEnvio = true;
                        }

                        // The price goes into columns 4 and 9 and the total into 6 and 10. Column
                        // 9 therefore keeps the original price, which dgvProductos_CellEndEdit
                        // restores when a promotion is removed. Column 11 holds the promotion
                        // consecutive that handler checks.
                        dgvProductos.Rows.Add(new object[] {c.idProducto,
                                            c.codigoInterno,
                                            c.cantidad,
                                            c.descripcion,
                                             c.precio.ToString("N"),
                                            c.iva,
                                            c.total.ToString("N"),
                                            c.productoReferencia,
                                            c.cantidadVenta,
                                            c.precio.ToString("N"),
                                            c.total.ToString("N"),
                                            c.consecutivoPromocion,
                                            c.idIncidenciaCliente,
                                             c.descuento.ToString("N"),
                                            c.consecutivoPromocion > 0? "a":"" , //P = para abrir en promocione
                                            c.consecutivoPromocion, //Si la celda 15 tiene valor 1, cambia a verde promocion
                                            "0", //16
                                            "0", //17
                                           c.precioCompra});

                        if (c.atipica)
                        {
                            dgvProductos.Rows[dgvProductos.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Gold;//De esta forma se marca de color dorado las atipicas
                        }
                        // Column 14 shows its marker text in Webdings at size 25, centered; for
                        // promotion rows the cell turns MediumSeaGreen.
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Font = new Font("Webdings", 25);


                        if (c.consecutivoPromocion > 0) //Es de promocion
                        {
                            dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.BackColor = Color.MediumSeaGreen;
                        }
                    }
                    // Totals are summed from the amounts in column 6 and the discounts in column
                    // 13 into the IVA, subtotal, total and discount boxes.
                    Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal,txtDescuento,13);
                    // validarEnvios runs only when no envío product was among the loaded rows.
                    if (!contieneEnvio)
                    {
                        validarEnvios();//Revisar envios, despues de cargar los productos de la remision
                    }

                    dgvProductos.ClearSelection();
                }
            }
            else
            {
                Mensajes.alert("Error al buscar el Domicilio del pedido/cotización", "Remisiones");
            }

            // On the envío screen the form is read-only: new, generate, quotation, send, pay,
            // cancel, the number boxes and PDF are disabled. Printing stays available only while
            // the envío's flow is INICIOESTATUSVENTA or BRINCOALISTO.
            if (vieneDeEnvio)
            {
                btnNueva.Enabled = false;
                btnGenerarRemision.Enabled = false;
                btnCotizar.Enabled = false;
                btnGenerarRemision.Enabled = false;
                btnEnviar.Visible = false;
                btnPagar.Enabled = false;
                btnCancelar.Enabled = false;
                txtConsecutivo.Enabled = false;
                txtCotizacion.Enabled = false;
                txtAtiende.Enabled = false;
                btnPdf.Enabled = false;
                if (envioDTO.estatus != FlujoPedido.INICIOESTATUSVENTA && envioDTO.estatus != FlujoPedido.BRINCOALISTO)
                {
                    btnImprimir.Enabled = false;
                    btnImprimeCeros.Enabled = false;
                    btnImpresionAlternativa.Enabled = false;
                    btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                    btnComentarios.Visible = false;
                }
                // For a LIQUIDADO remision the pay button is enabled again only when the server
                // has payment rows for the envío's remision.
                if (envio != null && this.remision !=null && this.remision.estatus == EstatusVentas.LIQUIDADO)
                {
                    var tuplaPagos = new PagoModelo() { tipoConexion = TipoConexion.BASEDATOSSERVIDOR }.pagosElemento(envio.remision.idRemision);
                    btnPagar.Enabled = tuplaPagos != null && tuplaPagos.Rows.Count > 0;
                }
            }

            // The flags are shown and then locked, together with the type, the delivery date and
            // the quotation button.
            chkEnvioCredito.Checked = remision.envioCredito;
            chkEnvioExpress.Checked = remision.envioExpress;
            chkTransferencia.Checked = remision.esTransferencia;
            chkMejoravit.Checked = remision.mejoravit;
            chkMontosCeros.Checked = remision.montosCeros;

            cboTipoRemision.Enabled = false;
            txtFechaEntrega.Enabled = false;
            chkEnvioCredito.Enabled = false;
            chkEnvioExpress.Enabled = false;
            chkTransferencia.Enabled = false;
            chkMejoravit.Enabled = false;
            chkMontosCeros.Enabled = false;
            btnCotizar.Enabled = false;

            // A paid remision with a saved consecutive, whose REMISION vale amount equals its
            // total exactly, can be cancelled again, overriding the earlier disables. For example,
            // a total of 500.00 with a vale of 500.00 enables cancel, while a vale of 499.00 does
            // not.
            if (this.remision != null && this.remision.consecutivo > 0 && this.remision.pagado)
            {
                var vale = valeModelo.validarValeExistente(this.remision.idRemision, OrigenMovimientoFinanciero.REMISION);
                if (vale != null && this.remision.total == vale.montoVale)
                {
                    btnCancelar.Enabled = true;
                }
            }
            buscando = false;
        }

        /// <summary>
        /// Keeps the pre-edit value in the cell Tag so CellEndEdit can put it back on rejected or
        /// null input.
        /// </summary>
        private void dgvProductos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dgvProductos.CurrentCell.Tag = dgvProductos.CurrentCell.Value;
        }

        /// <summary>
        /// Checks each finished edit and updates the row and the form totals. A 0 in quantity
        /// deletes the row, non-numeric text restores the old value, and a price edit in column 4
        /// is reformatted and sets precioModificadoCredito. Any other numeric edit recomputes the
        /// row amount from columns 2, 4 and 5 into column 6. Totals and envíos are recalculated
        /// after every non-null edit.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            object valor = dgvProductos.CurrentCell.Value;
            if (valor != null)
            {
                double n = 0;
                bool esNumero = double.TryParse(valor.ToString().Trim(), out n);
                bool esValido = true;
                DataGridViewRow fila = dgvProductos.CurrentRow;

                // Entering 0 in the quantity column (2) deletes the row. The grid is still ending the
                // edit and moves on to the next cell afterwards, so the row is removed once it has,
                // with the edited row made current again for eliminarFila.
                if (esNumero && n == 0 && dgvProductos.CurrentCell.ColumnIndex == 2)
                {
                    BeginInvoke(new MethodInvoker(() => { dgvProductos.CurrentCell = fila.Cells[2]; eliminarFila(fila); }));
                }
                else if (!esNumero && n == 0)
                {
                    // TryParse leaves n at 0 on failure, so this branch catches all unparsable
                    // text and restores the Tag value.
                    dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
                    esValido = false;
                }
                else
                {
                    // For example, 1234.5 typed in the price column is rewritten as 1,234.50 under
                    // a culture that uses those separators.
                    if (e.ColumnIndex == 4)
                    {
                        precioModificadoCredito = true;
                        dgvProductos.CurrentCell.Value = n.ToString("N");
                    }
                    Utils.cambiarImporte(dgvProductos.CurrentRow, 2, 4, 5, 6);
                }

                // If column 11 holds a promotion consecutive above 0, changing the quantity
                // removes the promotion: the "*****" marker is stripped from the description, the
                // discount and the color flag are reset, and the original price from column 9 is
                // restored. For example, a quantity of 3 at a price of 10.00 gives an amount of
                // 30.00. The promotions are then run again for that product with the new quantity,
                // once the grid has moved on (they replace gift rows), on the edited row made current
                // again.
                if (esValido && e.ColumnIndex == 2 && int.Parse(fila.Cells[11].Value.ToString()) > 0)
                {
                    //En caso de promocion, cambiar precios, tanto a numeros del tipo double, como el import total por fila
                    fila.Cells[3].Value = fila.Cells[3].Value.ToString().Replace("*****", "");
                    fila.Cells[13].Value = "0.00";
                    fila.Cells[15].Value = "0";
                    fila.Cells[14].Style.BackColor = fila.Cells[15].Style.BackColor;
                    fila.Cells[4].Value = fila.Cells[9].Value;
                    fila.Cells[6].Value = (n * double.Parse(fila.Cells[4].Value.ToString())).ToString("N2");
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        dgvProductos.CurrentCell = fila.Cells[2];
                        // procesarPromociones runs for the product id in column 0 with the new
                        // quantity; the row amount is then recomputed and validarEnvios(true) is
                        // called.
                        int con = procesarPromociones(long.Parse(fila.Cells[0].Value.ToString()), n);
                        Utils.cambiarImporte(fila, 2, 4, 5, 6);
                        validarEnvios(true);
                    }));
                }

                // These totals are taken from the grid before any deferred row deletion or
                // promotion reprocessing has run.
                Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13);
                validarEnvios();
            }
            else
            {
                // A null value, such as a cleared cell, gets its pre-edit value back.
                dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
            }
            // After a quantity edit, focus returns to txtCodigo for the next product code.
            if (dgvProductos.CurrentCell != null && dgvProductos.CurrentCell.ColumnIndex == 2)
                txtCodigo.Focus();
        }
    }
}
