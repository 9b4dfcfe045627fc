/*
 * Captures a sales remission or quote in this form: it picks a client and address, fills the
 * product grid, works out the shipping charge and saves through RemisionModelo. Codes typed in
 * txtCodigo, or products and clients returned from the child lookup forms, reach buscarProducto
 * and regresarCliente, which fill the grid and the address fields. After each addition,
 * validarEnvios recalculates totals and decides whether shipping applies. It records the outcome
 * in the shared aplicarFlete field. guardar runs the checks, calls validarCobroEnvio so any
 * shipping row is in the grid before the rows are read, builds the Remision object, saves it and
 * then locks the form for editing.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Common;
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto,IOpenerImagenes
    {
        /// <summary>
        /// Gathers every missing or invalid field into one message instead of stopping at the first
        /// problem. Returns false after showing the alert; only the type combo and the attendant
        /// box can receive focus.
        /// </summary>
        private bool validaciones(AccionesRemision accionesRemision)
        {
            bool correcto = true;
            StringBuilder sb = new StringBuilder();
            Control c = null;

            // A combo value of "-1" counts as no type chosen. This check runs first, so the type
            // combo takes focus ahead of txtAtiende when both are missing.
            if (cboTipoRemision.SelectedValue.ToString().Equals("-1"))
            {
                sb.Append("==>El tipo de Remisión\n");
                c = cboTipoRemision;
            }

            // Type "2" is refused when the selected client does not have chkAplicaCredito checked.
            // No control is given focus for this case.
            if (cboTipoRemision.SelectedValue.ToString().Equals("2") && !chkAplicaCredito.Checked)
            {
                sb.Append("==>El cliente seleccionado no permite la generación de créditos\n");
            }

            // txtCliente.Tag is only set by regresarCliente, so a name typed by hand without
            // picking a client still fails this check.
            if(txtCliente.Tag == null)
            {
                sb.Append("==>El Cliente\n");
            }

            if (dgvProductos.Rows.Count == 0)
            {
                sb.Append("==>Al menos un producto\n");
            }

            if (txtAtiende.Text.Trim().Length == 0)
            {
                sb.Append("==>La persona que atendió\n");
                // Only takes the focus target if the type check did not already claim it.
                if (c == null)
                {
                    c = txtAtiende;
                }
            }

            // A quote cannot be saved with zero amounts, but a remission with chkMontosCeros
            // checked passes this check.
            if (accionesRemision == AccionesRemision.COTIZA)
            {
                if (chkMontosCeros.Checked)
                {
                    sb.Append("==>Una cotización no puede ser guardada con Montos Ceros\n");
                }
            }

            // Formatting both dates as yyyyMMdd integers compares calendar days only. A delivery
            // set for an earlier hour of today still passes, while any earlier day fails.
            if (int.Parse(txtFechaEntrega.Value.ToString("yyyyMMdd")) < int.Parse(DateTime.Now.ToString("yyyyMMdd")))
            {
                sb.Append("==>La fecha de entrega no puede ser menor al día de hoy\n");
            }

            // The alert is shown only when at least one message was collected, and it appears
            // under a fixed header line.
            if (sb.ToString().Trim().Length > 0)
            {
                if (sb.ToString().Trim().Length > 0)
                {
                    sb.Insert(0, "***********Información  de la Remisión***********\n");
                    sb.Append("\n");
                }

                Mensajes.alert("Favor de especificar lo siguiente:\n\n" + sb.ToString(), "Remisiones");
                correcto = false;

                // Focus moves only when the problem is the type or the attendant; other failures
                // leave focus where it was.
                if (c != null)
                {
                    c.Focus();
                }
            }

            return correcto;
        }

        /// <summary>
        /// Runs just before guardar reads the grid. If validarEnvios set aplicarFlete, type "3" is
        /// not selected and the grid has no shipping row yet, it adds a shipping product so the
        /// charge is saved as a line.
        /// </summary>
        private void validarCobroEnvio()
        {
            if (aplicarFlete && !cboTipoRemision.SelectedValue.ToString().Equals("3") && !Utils.remisionTieneEnvio(dgvProductos))
            {
                // The code depends on the kind of shipping: the six-digit code by default, the
                // seven-digit one on a Sunday, and the eight-digit one for express. Express is
                // checked last, so it overrides Sunday.
                string codigoProductoEnvio = "999999";
                if (esDomingo)
                {
                    codigoProductoEnvio = "9999999";
                }

                if (chkEnvioExpress.Checked) {
                    codigoProductoEnvio = "99999999";
                }

                // Passing vieneDeCodigo false lets a shipping code through, and buscarProducto
                // prices it from txtEnvio. With vieneDeRegreso true, totals are recalculated at
                // once instead of opening the quantity cell for editing.
                buscarProducto(codigoProductoEnvio, false, true, null);
            }
        }

        /// <summary>
        /// Saves a remission (GUARDAR) or a quote (COTIZA) with the given status. The steps run in
        /// order: validation, date prompt, confirmation, warnings, shipping row, building the
        /// entity, credit check, save, and finally locking the form. Any "No" answer or failed
        /// check returns before anything is saved.
        /// </summary>
        private void guardar(AccionesRemision accionesRemision, EstatusVentas estatusVentas)
        {
            if (!validaciones(accionesRemision))
            {
                return;
            }

            // Runs after validaciones, so the day-count prompt only appears once the required
            // fields are present.
            if (!validarFechaEntrega())
            {
                return;
            }

            string accion = "generar la Remisión";
            // The MATERIAL_FINANCIADO status is worded as a quote in the prompt. An already saved
            // record (idRemision > 0) is worded as an update.
            if (estatusVentas == EstatusVentas.MATERIAL_FINANCIADO)
            {
                accion = "Generar la cotización";
                if(remision != null && remision.idRemision > 0)
                {
                    accion = "Actualizar la cotización";
                }
            }

            if (MessageBox.Show(string.Format("¿Confirma que desea {0}?.", accion), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }

            // The warning appears only when saving a remission while the incidence or
            // credit-balance buttons are still visible and existenIncidencias reports false.
            if ((btnIncidencias.Visible || btnSaldoFavor.Visible) 
                && !existenIncidencias()
                && accionesRemision == AccionesRemision.GUARDAR)
            {
                if (MessageBox.Show("Existen incidencias o Saldo a Favor  no aplicadas. ¿Desea continuar?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
            }

            // For type "3" with an address marked esEmpresa, the user can stop here to change the
            // products before saving.
            if(domicilio != null 
                && domicilio.esEmpresa 
                && accionesRemision == AccionesRemision.GUARDAR 
                && cboTipoRemision.SelectedValue.ToString().Equals("3"))
            {
                if (MessageBox.Show("El domicilio seleccionado está marcado con envío para empresa.\n\nPresionar:\n\nSi: Si desea generar la remisión con los productos actuales.\nNo: Si desea realizar alguna modificación.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
            }

            // Must run before the grid rows are copied below. Otherwise a shipping line added here
            // would be left out of productosRemision.
            validarCobroEnvio();
            // A new model instance is created on every save.
            remisionModelo = new RemisionModelo();

            
            // Only a new capture builds the entity and its creation fields. A loaded quote keeps
            // its own status, creator, client and counters.
            if (remision == null)
            {
                remision = new Remision();
                remision.estatus = estatusVentas;
                remision.usuarioCreacion = UsuarioLoginCache.username;
                remision.fechaCreacion = DateTime.Now;
                remision.pagado = false;
                remision.numeroCotizacion = 0;
                remision.consecutivo = 0;
                remision.numeroImpresion = 0;
                remision.impreso = false;
                Cliente c = new Cliente();
                // Both Tags hold ids set by regresarCliente. They are parsed with long.Parse,
                // which throws if either Tag is missing.
                c.idCliente = long.Parse(txtCliente.Tag.ToString());
                c.telefono = txtTelefono.Text;
                c.celular = txtCelular.Text;
                remision.cliente = c;
                Domicilio d = new Domicilio();
                d.idDomicilio = long.Parse(txtDireccion.Tag.ToString());
                remision.domicilio = d;
                remision.sucursal = new Sucursal() { idSucursal = UsuarioLoginCache.sucursalActual.idSucursal };
                remision.recibe = txtRecibe.Text.Trim();
                remision.entrega = txtFechaEntrega.Value;
                remision.esFrente = false;
                // A new remission starts on trip 1 with an empty payer.
                remision.flujo = new FlujoRemision() { numeroViaje = 1 };
                remision.usuarioPago = "";
            }

            // A saved quote that has not yet become a remission (consecutivo 0) takes the address
            // currently chosen. Once it has a consecutivo, the saved address stays as it is.
            if (remision != null && remision.idRemision > 0 && remision.numeroCotizacion > 0 && remision.consecutivo == 0)
            {
                remision.domicilio.idDomicilio = long.Parse(txtDireccion.Tag.ToString());
            }

            // The fields below are overwritten on every save, for new and loaded records alike,
            // from the current values on the form.
            remision.tipo = new CatalogoTipoRemision() { idTipo = int.Parse(cboTipoRemision.SelectedValue.ToString()), descripcion = cboTipoRemision.Text };
            remision.fechaEntrega = txtFechaEntrega.Value;
            remision.fleteDomingo = chkEnvioDomingo.Checked;
            remision.envioExpress = chkEnvioExpress.Checked;
            remision.mejoravit = chkMejoravit.Checked;
            remision.envioCredito = chkEnvioCredito.Checked;
            remision.montosCeros = chkMontosCeros.Checked;
            remision.esTransferencia = chkTransferencia.Checked;
            remision.descuento = 0;
            remision.iva = double.Parse(txtIva.Text);
            remision.monto = double.Parse(txtSubtotal.Text);
            remision.parametro = double.Parse(txtParametro.Text);
            // The shipping amount goes to exactly one field. For example, txtEnvio 150 with the
            // Sunday box checked gives envio 0 and envioDomingo 150; unchecked, it gives envio 150
            // and envioDomingo 0.
            remision.envio = remision.fleteDomingo ? 0 : double.Parse(txtEnvio.Text);
            remision.envioDomingo = remision.fleteDomingo ? double.Parse(txtEnvio.Text) : 0;
            remision.total = double.Parse(txtTotal.Text);
            remision.comentarios = txtComentarios.Text;
            remision.atiende = txtAtiende.Text.Trim();
            List<ProductoRemision> productos = new List<ProductoRemision>();

            // Each grid row is read by fixed column index: 0 id, 1 code, 2 quantity, 3
            // description, 4 price, 5 VAT, 6 amount, 7 reference product, 8 sale quantity, 12
            // incidence id, 13 discount, 15 promotion and 18 purchase price.
            foreach (DataGridViewRow dvgRow in dgvProductos.Rows)
            {
                // Subtotal is the amount minus VAT, and total adds the VAT back, so total always
                // equals column 6. For example, amount 116 with VAT 16 gives subtotal 100 and
                // total 116.
                productos.Add(new ProductoRemision()
                {
                    idProducto = long.Parse(dvgRow.Cells[0].Value.ToString()),
                    codigoInterno = dvgRow.Cells[1].Value.ToString(),
                    cantidad = double.Parse(dvgRow.Cells[2].Value.ToString()),
                    descripcion = dvgRow.Cells[3].Value.ToString(),
                    precio = double.Parse(dvgRow.Cells[4].Value.ToString()),
                    iva = double.Parse(dvgRow.Cells[5].Value.ToString()),
                    importe = double.Parse(dvgRow.Cells[6].Value.ToString()),
                    subtotal = double.Parse(dvgRow.Cells[6].Value.ToString()) - double.Parse(dvgRow.Cells[5].Value.ToString()),
                    descuento = double.Parse(dvgRow.Cells[13].Value.ToString()),
                    total = double.Parse(dvgRow.Cells[5].Value.ToString()) +
                            (double.Parse(dvgRow.Cells[6].Value.ToString()) - double.Parse(dvgRow.Cells[5].Value.ToString())) -
                            0,
                    idSucursal = remision.sucursal.idSucursal,
                    productoReferencia = long.Parse(dvgRow.Cells[7].Value.ToString()),
                    cantidadVenta = double.Parse(dvgRow.Cells[8].Value.ToString()),
                    atipica = false,
                    consecutivoPromocion = int.Parse(dvgRow.Cells[15].Value.ToString()),
                    idIncidenciaCliente = long.Parse(dvgRow.Cells[12].Value.ToString()),
                    precioCompra = double.Parse(dvgRow.Cells[18].Value.ToString())
                });
            }

            remision.productosRemision = productos;
            remision.accion = accionesRemision;

            // The credit check only runs for the PAGADO status and happens after the entity has
            // been filled. If it fails, nothing is saved.
            if (estatusVentas == EstatusVentas.PAGADO)
            {
                if (!validarCredito())
                {
                    return;
                }
            }

            // The model returns the assigned id, consecutivo and quote number, which are copied
            // back. An idRemision of 0 after this call skips all of the form locking below.
            remisionDTO = remisionModelo.guardar(remision);
            remision.idRemision = remisionDTO.idRemision;
            remision.consecutivo = remisionDTO.consecutivo;
            remision.numeroCotizacion = remisionDTO.numeroCotizacion;

            // From here the form becomes read-only and the buttons follow what was saved and the
            // user's permission codes.
            if (remision.idRemision > 0)
            {
                // The saved remission keeps its whole address, as a reopened one does, for the alternative print.
                remision.domicilio = domicilio ?? remision.domicilio;
                if (remision.accion == AccionesRemision.GUARDAR)
                {
                    txtConsecutivo.Text = remision.consecutivo.ToString();
                    Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso);
                    btnIncidencias.Visible = false;
                    btnSaldoFavor.Visible = false;
                }

                if (remision.accion == AccionesRemision.COTIZA)
                {
                    txtCotizacion.Text = remision.numeroCotizacion.ToString();
                    Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso);
                }

                btnGenerarRemision.Enabled = false;

                // A record without a consecutivo is still a quote, so generating a remission from
                // it stays possible. Otherwise the print, comment and data-change options for an
                // issued remission are offered.
                if(remision.consecutivo == 0)
                {
                    btnGenerarRemision.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_GEN_REM");
                }
                else
                {
                    // Alternative printing needs both the general print permission and its own
                    // permission, and the button is hidden when it is not enabled.
                    btnImpresionAlternativa.Enabled = 
                        UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR")
                        && UsuarioLoginCache.permisos.Contains("VEN_REM_IMPR_ALTER");
                    btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                    btnComentarios.Visible = true;
                    btnCambiarDatos.Visible =
                        estatusVentas == EstatusVentas.PAGADO
                        && !remision.impreso
                        && UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_DATOS");
                }

                btnCotizar.Enabled = false;
                btnImprimir.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR");
                btnImprimeCeros.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR_CER") && remision.consecutivo > 0;
                txtCodigo.Enabled = false;
                txtAtiende.Enabled = false;
                // Locking the grid, code box and options here prevents edits to a record that is
                // already stored.
                dgvProductos.ReadOnly = true;

                btnPdf.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_PDF");
                btnEnviarPorCorreo.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_ENV_MAIL");
                cboTipoRemision.Enabled = false;
                txtFechaEntrega.Enabled = false;
                chkEnvioCredito.Enabled = false;                
                chkEnvioExpress.Enabled = false;
                chkTransferencia.Enabled = false;
                chkMejoravit.Enabled = false;
                chkMontosCeros.Enabled = false;
                txtComentarios.ReadOnly = true;
                modificandoCotizacion = false;
                txtRecibe.ReadOnly = true;

                // When the form is hosted as a tab, the tab title shows the consecutivo for a
                // remission or the quote number for a quote.
                if (verBotonCerrar)
                {
                    iOpenerPrincipalRemision.setTabName(Tag.ToString(), accionesRemision, accionesRemision == AccionesRemision.GUARDAR ? txtConsecutivo.Text : txtCotizacion.Text);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation when delivery is more than two days away. Only a "No" answer
        /// returns false.
        /// </summary>
        private bool validarFechaEntrega()
        {
            // The cast truncates the fractional days before adding 1. A delivery 1.5 days ahead
            // gives 1 + 1 = 2 and no prompt, while 2.2 days gives 2 + 1 = 3 and the prompt
            // appears.
            int diasEntrega = (int)(txtFechaEntrega.Value - DateTime.Now).TotalDays + 1;
            if (diasEntrega > 2)
            {
                if (MessageBox.Show(string.Format("La fecha de entrega es dentro de [{0}] día(s).\n¿Desea continuar?", diasEntrega), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return false;
                }
            }

            return true;
        }        

        /// <summary>
        /// Form-level shortcuts: F7 opens client lookup unless vieneDeAdquisicion is set, and F9
        /// opens product lookup. Ctrl+P prints a saved quote as a ticket. Any key clears the status
        /// message first.
        /// </summary>
        private void frmRemision_KeyDown(object sender, KeyEventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);

            if (e.KeyData == Keys.F7 && !vieneDeAdquisicion)
            {
                obtenerClientes();
            }

            if (e.KeyData == Keys.F9)
            {
                obtenerProductos();
            }

            // Ticket printing needs a saved quote, meaning a quote number above zero and the
            // MATERIAL_FINANCIADO status.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.P && !vieneDeAdquisicion)
            {
                if (remision != null
                    && remision.numeroCotizacion > 0
                    && remision.estatus == EstatusVentas.MATERIAL_FINANCIADO)
                {
                    if (MessageBox.Show("¿Confirma que desea imprimir la COTIZACIÓN como un ticket?.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // The printer is looked up in the user's cached configuration by the
                        // "impresoraTicket" element. Without one, the user is alerted and nothing
                        // is printed.
                        ConfiguracionImpresoras imp = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraTicket")).FirstOrDefault();
                        if (imp == null)
                        {
                            Mensajes.alert(string.Format("No se encontró impresora configurada para imprimir cotizaciones en formato ticket. Favor de validar ['{0}']", "impresoraTicket"), Text);
                            Cursor.Current = Cursors.Default;
                            return;
                        }

                        ImpresionTicket.impresionCotizacionTicket(imp, remision);
                    }
                }
            }
        }

        /// <summary>
        /// Product lookup is blocked when vieneDeEnvio is set. Otherwise the product form opens
        /// with its return option, and picked products come back through iOpenerRegresoProducto.
        /// </summary>
        private void obtenerProductos()
        {
            if (vieneDeEnvio)
            {
                return;
            }

            abrirFormulario<frmProductos>(true, false);
        }

        private void obtenerClientes()
        {
            if (vieneDeEnvio)
            {
                return;
            }

            // Client lookup is blocked when vieneDeEnvio is set. Credit filtering is requested
            // only for type "2" on a capture with no remission loaded.
            abrirFormulario<frmClientes>(true, int.Parse(cboTipoRemision.SelectedValue.ToString()) == 2 && remision == null);
        }

        /// <summary>
        /// Opens or reuses one owned child form of the given type and passes it the state it needs
        /// to return data to this form.
        /// </summary>
        private void abrirFormulario<MyForm>(bool permiteRegreso, bool aplicaCredito) where MyForm : Form, new()
        {
            // Show(this) below makes each child owned, so this lookup finds the same instance on a
            // later call instead of opening a second window.
            Form formulario = OwnedForms.OfType<MyForm>().FirstOrDefault();
            if (formulario == null)
            {
                formulario = (Form)new MyForm();
            }
            else
            {
                // A reused window is moved back to the center of the primary screen's working
                // area.
                formulario.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - formulario.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - formulario.Height) / 2);
            }

            // The client form gets this form as opener, along with the current filter text, client
            // id and quote-edit flag. The product form shows its return and quantity controls only
            // while txtCodigo is enabled, which is false once the record is saved.
            if (permiteRegreso)
            {
                if (formulario.Name.Equals("frmClientes"))
                {
                    (formulario as frmClientes).btnRegresar.Visible = permiteRegreso;
                    (formulario as frmClientes).aplicaCredito = aplicaCredito;
                    (formulario as frmClientes).modificandoCotizacion = modificandoCotizacion;
                    (formulario as frmClientes).idClienteRemision = cliente != null ? cliente.idCliente : 0;
                    (formulario as frmClientes).filtroActual = txtCliente.Text;
                    (formulario as frmClientes).opener = this;
                }

                if (formulario.Name.Equals("frmProductos"))
                {
                    (formulario as frmProductos).btnRegresar.Visible = txtCodigo.Enabled;
                    (formulario as frmProductos).lblCantidad.Visible = txtCodigo.Enabled;
                    (formulario as frmProductos).txtCantidad.Visible = txtCodigo.Enabled;
                    (formulario as frmProductos).iOpenerRegresoProducto = this;
                }
            }

            // Restores the window if it was minimized and brings it in front of the others.
            formulario.Show(this);
            formulario.WindowState = FormWindowState.Normal;
            formulario.BringToFront();
        }

        /// <summary>
        /// Receives the client and address chosen in frmClientes. It resets the capture when
        /// nuevaRemision is set, then fills the client, address, shipping and incidence fields in
        /// that order. A null cliente leaves the fields untouched but still clears this.cliente and
        /// replaces this.domicilio.
        /// </summary>
        public void regresarCliente(Cliente cliente, Domicilio domicilio, bool nuevaRemision)
        {
            this.cliente = null;
            // A quote being edited is not reset. A new one is reset through nueva, and
            // activarControles runs again if rows remain in the grid afterwards.
            if (nuevaRemision && !modificandoCotizacion)
            {
                nueva("", "", true, remision != null, false);

                if (dgvProductos.Rows.Count > 0)
                {
                   activarControles();
                }
            }

            // The domicilio is stored before the fields are filled, because validarEnvios and
            // guardar read it later for the shipping rates and the esEmpresa flag.
            this.domicilio = domicilio;          
            
            if (cliente != null)
            {
                this.cliente = cliente;
                procesarTiposRemision();
                txtTelefono.Text = cliente.telefono;

                if (cliente.persona.tipoPersona.tipoPersona.Equals("F"))
                {
                    txtCliente.Text = string.Format("{0} {1} {2}", cliente.persona.nombre, cliente.persona.apellidoPaterno, cliente.persona.apellidoMaterno);
                }
                else
                {
                    txtCliente.Text = string.Format("{0}", cliente.persona.nombre);
                }

                txtCliente.Tag = cliente.idCliente.ToString();
                txtDireccion.Tag = domicilio.idDomicilio;
                txtCelular.Text = cliente.celular;
                txtDireccion.Text = string.Format("{0} #{1}, {2}, {3}, {4}", domicilio.calle, domicilio.numero, domicilio.colonia.descripcion, domicilio.municipio.descripcion, domicilio.colonia.codigoPostal);
                txtEntrecalles.Text = domicilio.entrecalles;
                txtReferencias.Text = domicilio.referencias;
                txtRecibe.Text = cliente.recibe;
                txtRecibe.ReadOnly = false;
                chkAplicaCredito.Checked = cliente.aplicaCredito;

                // Captures that come from an envio skip the parameter, shipping fee and incidence
                // handling.
                if (!vieneDeEnvio)
                {
                    txtParametro.Text = domicilio.colonia.parametro.ToString("N");
                    // A remission that already has a consecutivo keeps its saved parameter and
                    // shipping amounts. Otherwise both are taken from the address's colonia, using
                    // the Sunday rate when esDomingo is set.
                    if (remision != null && remision.consecutivo > 0)
                    {
                        txtParametro.Text = remision.parametro.ToString("N");
                        txtEnvio.Text = remision.envio.ToString("N");
                        if (remision.fleteDomingo)
                        {
                            txtEnvio.Text = remision.envioDomingo.ToString("N");
                        }
                    }
                    else
                    {
                        txtComentarios.ReadOnly = false;
                        if (esDomingo)
                        {
                            txtEnvio.Text = this.domicilio.colonia.fleteDomingo.ToString("N");
                        }
                        else
                        {
                            txtEnvio.Text = this.domicilio.colonia.flete.ToString("N");
                        }
                    }

                    // Incidence and credit-balance buttons appear only for a new capture (remision
                    // null). guardar later warns if they are still visible when saving.
                    bool mostrarMensaje = false;
                    if (cliente.tieneIncidencia && remision == null)
                    {
                        mostrarMensaje = true;
                        btnIncidencias.Visible = true;
                    }

                    if (cliente.saldoFavor != 0 && remision == null)
                    {
                        mostrarMensaje = true;
                        btnSaldoFavor.Visible = true;
                    }

                    if (mostrarMensaje)
                    {
                        Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Validar Botones de Incidencia/Saldo a Favor.", Color.DarkRed);
                    }
                }

                // For a transformed record, the totals and shipping are recalculated at once
                // because its grid already holds rows. Every new capture then enables code entry.
                if (nuevaRemision)
                {
                    if(vieneTransformado)
                    {
                        activarControles();
                        Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13);
                        validarEnvios(false);
                    }
                    txtCodigo.Enabled = true;
                    txtAtiende.Enabled = true;
                    txtCodigo.Focus();
                }

                // The alert window appears for company-shipping addresses only before the record
                // has a consecutivo.
                if (this.domicilio.esEmpresa && 
                    (remision == null || 
                    (remision != null && remision.consecutivo == 0)))
                {
                    frmAlerta f = new frmAlerta();
                    f.inicializar("Domicilio con envío de Empresa.", "¡¡¡ALERTA ENVÍOS!!!", this);
                }

                // Calling Trim on a null string throws. The empty catch then stops the remaining
                // overrides silently and keeps the values already filled.
                try
                {
                    // A non-principal address (esPrincipal 0) overrides the client name, phones
                    // and receiver with its own values, but only the non-blank ones.
                    if (this.domicilio.esPrincipal == 0)
                    {
                        if(this.domicilio.cliente.Trim().Length>0)
                        {
                            txtCliente.Text = this.domicilio.cliente;
                        }

                        if (this.domicilio.telefono.Trim().Length > 0)
                        {
                            txtTelefono.Text = this.domicilio.telefono;
                        }

                        if (this.domicilio.celular.Trim().Length > 0)
                        {
                            txtCelular.Text = this.domicilio.celular;
                        }

                        if (this.domicilio.recibe.Trim().Length > 0)
                        {
                            txtRecibe.Text = this.domicilio.recibe;
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Asks before adding a code that is already in the grid. It returns false only when the
        /// user answers "No", which is the default button.
        /// </summary>
        private bool agregarProductoExistente(string codigoInterno)
        {
            bool existeProducto = true;
            int cuenta = 0;
            // A typed code such as "3x1234" is reduced to the text after the last X, here "1234",
            // and that text is compared with column 1 after trimming.
            string c = codigoInterno.Replace("x", "X");
            if (c.Contains("X"))
            {
                c = c.Split('X').Last();
            }

            foreach (DataGridViewRow dvgRow in dgvProductos.Rows)
            {
                if (dvgRow.Cells[1].Value.ToString().Trim().Equals(c))
                {
                    cuenta++;
                }
            }

            // Any count above zero triggers the prompt, so duplicates never block an addition
            // outright.
            if (cuenta > 0)
            {
                if (MessageBox.Show("El codigo " + c + " ya se encuentra en la lista de productos." +
                            "\n¿Desea continuar agregándolo?.", "Productos", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return false;
                }
            }

            return existeProducto;
        }

        /// <summary>
        /// Looks up a product by code and appends it to the grid. vieneDeCodigo marks typed input,
        /// which may not use shipping codes. vieneDeRegreso skips opening the quantity cell for
        /// editing. An incidence turns the row into a fixed charge or credit.
        /// </summary>
        public void buscarProducto(string codigoInterno, bool vieneDeCodigo, bool vieneDeRegreso, IncidenciaCliente incidenciaCliente = null)
        {
            
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);

            // Codes "001" and "002" need the VEN_REM_001_002 authorization. If it is denied, the
            // method returns before the lookup.
            if (codigoInterno.Equals("001") || codigoInterno.Equals("002"))
            {
                if (!autorizar("VEN_REM_001_002", false).autorizado)
                {
                    return;
                }
            }

            ProductoVenta prod = productoModelo.productoVenta(codigoInterno);
            if (prod != null)
            {
                // Shipping codes typed by hand are refused. When they arrive from
                // validarCobroEnvio, they are priced from txtEnvio and set contieneEnvio instead.
                if (vieneDeCodigo && Listas.productosEnvio().Contains(prod.codigoInterno))
                {
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El código no está permitido para venta.", Color.DarkRed);
                    txtCodigo.SelectAll();
                    return;
                }
                else
                {
                    // Once contieneEnvio is true, later additions in this method skip
                    // validarEnvios.
                    if(Listas.productosEnvio().Contains(prod.codigoInterno))
                    {
                        contieneEnvio = true;
                        prod.precioVenta = double.Parse(txtEnvio.Text);
                    }
                }

                bool esIncidencia = false;
                if (incidenciaCliente != null)
                {
                    // A credit balance is stored as a negative price. For example, SALDO_FAVOR
                    // with monto 200 gives a price of -200 and "[A FAVOR]" is added to the
                    // description.
                    prod.precioVenta = incidenciaCliente.tipo == TipoIncidenciaCliente.SALDO_FAVOR ? incidenciaCliente.monto * -1 : incidenciaCliente.monto;
                    prod.idIncidenciaCliente = incidenciaCliente.idIncidenciaCliente;
                    prod.descripcion = prod.descripcion + (incidenciaCliente.tipo == TipoIncidenciaCliente.SALDO_FAVOR ? " - [A FAVOR]" : "");
                    incidenciaCliente = null;
                    esIncidencia = true;
                }

                if (prod.cuantasPromociones > 0)
                {
                    string cuantasPromociones = 
                        prod.cuantasPromociones == 1 ?
                        string.Format("{0} promoción activa", prod.cuantasPromociones) :
                        string.Format("{0} promociones activas", prod.cuantasPromociones);
                    
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El producto " + codigoInterno + " cuenta con " + cuantasPromociones, Color.MediumSeaGreen);
                }
                txtCodigo.Text = "";
                
                // Columns 4 and 6 show "0.00" when chkMontosCeros is checked, while columns 9 and
                // 10 keep the real price and amount. Column 14 gets the marker "a" when promotions
                // exist.
                dgvProductos.Rows.Add(prod.idProducto, prod.codigoInterno,prod.cantidad, prod.descripcion,
                    (this.chkMontosCeros.Checked) ? "0.00" : prod.precioVenta.ToString("N"),
                    prod.iva,
                    (this.chkMontosCeros.Checked) ? "0.00" : (prod.precioVenta * prod.cantidad).ToString("N"),
                    prod.productoReferencia,
                    prod.cantidadVenta,
                    prod.precioVenta.ToString("N"),
                    (prod.precioVenta * prod.cantidad).ToString("N"),
                    prod.cuantasPromociones,
                    prod.idIncidenciaCliente,
                    "0.00",
                    prod.cuantasPromociones > 0 ? "a":"",
                    "0",
                    "0",
                    "0",
                    prod.precioCompra);
                
                // The first row added enables the save and quote buttons and sets the column
                // editing rules.
                if (dgvProductos.Rows.Count == 1)
                {
                    activarControles();
                }

                // The promotion marker column is drawn in the Webdings font, centered.
                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Font = new Font("Webdings", 25);

                // For codes "001" and "002" the price is editable and the quantity is locked, the
                // reverse of ordinary products. Incidence rows are fully read-only.
                if (codigoInterno.Equals("001") || codigoInterno.Equals("002"))
                {
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[4].ReadOnly = false;
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].ReadOnly = true;
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[4].Selected = true;
                }
                else
                {
                    if (esIncidencia)
                    {
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = true; //Solo lectura !!!
                    }
                    else
                    {
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].ReadOnly = false;
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[2].Selected = true;
                    }
                }

                // With quantity 1 and typed input, the quantity cell opens for editing and the
                // totals are left unchanged here. Otherwise totals and shipping are recalculated
                // at once.
                if (prod.cantidad == 1 && !vieneDeRegreso)
                {
                    dgvProductos.BeginEdit(true);
                }
                else
                {
                    Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13);

                    if (!contieneEnvio)
                    {
                        validarEnvios(false);
                    }
                }

                // Rows for code "987654" are locked and focus goes back to the code box.
                if (codigoInterno.Equals("987654"))
                {
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = true;
                    txtCodigo.Focus();
                }
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El código no fue encontrado.", Color.DarkRed);
                
                txtCodigo.SelectAll();
            }
        }

        /// <summary>
        /// Decides whether shipping applies and writes the fee to txtEnvio. When shipping applies
        /// and no shipping row exists yet, the fee is added to txtTotal and aplicarFlete is set for
        /// validarCobroEnvio to use.
        /// </summary>
        private void validarEnvios(bool calcularTotales = false)
        {
            // The flag is cleared first, so every early return below leaves shipping off.
            aplicarFlete = false;
            if (calcularTotales)
            {

                Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13);
            }
            // Envio captures, zero-amount captures and type values "-1", "3" and "4" never get a
            // shipping charge here.
            if (vieneDeEnvio)
            {
                return;
            }

            if (this.chkMontosCeros.Checked)
            {
                return;
            }

            if (cboTipoRemision.SelectedValue.ToString().Equals("-1") ||
                cboTipoRemision.SelectedValue.ToString().Equals("3") ||
                cboTipoRemision.SelectedValue.ToString().Equals("4"))
            {
                return;
            }

            // A remission with a consecutivo only restores its saved amounts. Nothing is
            // recalculated or added to the total.
            if (remision != null && remision.consecutivo > 0)
            {
                txtParametro.Text = remision.parametro.ToString("N");
                txtEnvio.Text = remision.envio.ToString("N");
                if (remision.fleteDomingo)
                {
                    txtEnvio.Text = remision.envioDomingo.ToString("N");
                }
            }
            else
            {
                // Shipping is considered when the total is below the parameter, on Sunday, with
                // shipping on credit, or when vieneDeCheckExpress is set. An address must also be
                // selected.
                if ((double.Parse(txtTotal.Text) < double.Parse(txtParametro.Text) ||
                    esDomingo || chkEnvioCredito.Checked || vieneDeCheckExpress) && domicilio != null)
                {
                    if (esDomingo)
                    {
                        txtEnvio.Text = domicilio.colonia.fleteDomingo.ToString("N");
                    }
                    else
                    {
                        txtEnvio.Text = domicilio.colonia.flete.ToString("N");
                    }

                    // Express multiplies the base fee by 5, unless an express row (code
                    // "99999999") already holds the charge. For example, a fee of 120 shows as
                    // 600.
                    if(chkEnvioExpress.Checked)
                    {
                        bool existeProductoExpress = false;
                        foreach (DataGridViewRow dvgRow in dgvProductos.Rows)
                        {
                            if (dvgRow.Cells[1].Value.ToString().Equals("99999999"))
                            {
                                existeProductoExpress = true;
                                break;
                            }
                        }

                        if (!existeProductoExpress)
                        {
                            txtEnvio.Text = (double.Parse(txtEnvio.Text) * 5).ToString("N");
                        }
                    }

                    // For type "2", only the credit, Sunday or express options trigger a charge.
                    // In that case the fee shown is kept but nothing is added.
                    if (cboTipoRemision.SelectedValue.ToString().Equals("2") && !chkEnvioCredito.Checked &&
                        !chkEnvioDomingo.Checked && !chkEnvioExpress.Checked)
                    {
                        return;
                    }

                    // For example, a total of 800 below a parameter of 1000 with no shipping row
                    // gives a total of 800 plus the fee, and aplicarFlete is set.
                    bool remTieneEnvio = Utils.remisionTieneEnvio(dgvProductos);
                    if ((double.Parse(txtTotal.Text) < double.Parse(txtParametro.Text) 
                        || esDomingo || chkEnvioCredito.Checked || chkEnvioExpress.Checked) 
                        && !remTieneEnvio)
                    {
                        aplicarFlete = true;
                        txtTotal.Text = (double.Parse(txtTotal.Text) + double.Parse(txtEnvio.Text)).ToString("N2");
                    }
                }
            }
        }

        /// <summary>
        /// Enables saving and quoting by permission, and sets which grid columns can be edited:
        /// code yes; description, amount and discount no.
        /// </summary>
        private void activarControles()
        {
            btnGenerarRemision.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_GEN_REM");
            btnCotizar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_COTIZA");
            dgvProductos.Columns[1].ReadOnly = false;
            dgvProductos.Columns[3].ReadOnly = true;
            // The price column is editable only when no remission is loaded and the user has both
            // VEN_REM_MODIF_PRECIO and VEN_REM_MODIF_PREC_N; in every other case it stays
            // read-only.
            dgvProductos.Columns[4].ReadOnly = !(UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_PRECIO") && remision == null)  || (!UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_PREC_N") || remision != null) ;
            dgvProductos.Columns[6].ReadOnly = true;
            dgvProductos.Columns[13].ReadOnly = true;
        }

        /// <summary>
        /// Enter submits the typed code. An empty box only shows a message.
        /// </summary>
        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);

            if (e.KeyCode == Keys.Return)
            {
                if (txtCodigo.Text.Trim().Length == 0)
                {
                    Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Favor de especificar un código.", Color.DarkRed);
                }
                else
                {
                    // Any text containing "PAQ-", in any letter case, is handled as a package.
                    // Everything else goes to buscarProducto as typed input.
                    if (txtCodigo.Text.Trim().ToUpper().Contains("PAQ-"))
                    {
                        procesarPaquetes(txtCodigo.Text);
                    }else
                    {
                        buscarProducto(txtCodigo.Text, true, false, null);
                    }
                }
            }
        }
    }
}
