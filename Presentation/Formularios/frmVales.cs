/*
 * Creates, looks up and updates vales (vouchers) and prints them. A new vale starts from an
 * origin: the user picks the origin type and date, types the origin folio and presses Enter, and
 * the matching ticket or remisión supplies the amount limit, the origin id (kept as a string in
 * txtConsecutivoElemento.Tag, "0" when none) and a product list copied into productosVale. An
 * existing vale is loaded by typing its folio in txtConsecutivo and pressing Enter. Saving runs
 * validaciones, then copies the controls into the vale field and hands it to ValeModelo. While
 * that field is null, the next save creates a vale.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmVales : Form
    {
        /// <summary>
        /// Null while a new vale is being entered; guardar creates it on first save, and buscarVale
        /// replaces it with the stored vale or with null when none is found.
        /// </summary>
        private Vale vale = null;
        private ValeModelo valeModelo = new ValeModelo();
        //Varibales de consulta y configuración
        private Ticket ticket = null;
        private TicketModelo ticketModelo = new TicketModelo();
        private Remision remision = null;
        private RemisionModelo remisionModelo = new RemisionModelo();
        private RemisionDTO remisionDTO;

        /// <summary>
        /// Products the vale will carry: copied from the origin ticket or remisión, or edited
        /// through frmMercanciaAdquisicion, and attached to the vale on save; limpiar resets it to
        /// null.
        /// </summary>
        System.Collections.Generic.List<ProductoVale> productosVale = null;

        public frmVales()
        {
            InitializeComponent();
        }

        #region EVENTOS DEL FORMULARIO
        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Both mouse-move handlers share moverVentana.
        /// </summary>
        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }
        #endregion

        #region FUNCIONES DEL FORMULARIO
        /// <summary>
        /// Releases the mouse capture and then sends a message to this form's own handle through
        /// the Common.Utils wrappers; the message and parameter values are passed as they stand.
        /// </summary>
        private void moverVentana()
        {
            Common.Utils.Utils.ReleaseCapture();
            Common.Utils.Utils.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!validaciones())
            {
                return;
            }
            // Wait cursor only around the save itself; validation messages appear with the normal
            // cursor.
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;

        }

        private void guardar()
        {
            // Creation data, branch and identificador are set only when the vale is new, so later
            // saves keep the original creator and branch.
            if (vale == null)
            {
                //Nuevo
                vale = new Vale();
                vale.fechaCreacion = DateTime.Now;
                vale.usuarioCreacion = UsuarioLoginCache.username;
                vale.sucursal = UsuarioLoginCache.sucursalActual;
                vale.identificador = vale.sucursal.abreviatura;
            }
            vale.productosVale = productosVale;
            vale.fechaModificacion = DateTime.Now;
            vale.autoriza = txtAutoriza.Text.Trim();
            vale.estatus = (EstatusMovimientoFinanciero)cboEstatus.SelectedItem;
            vale.origen = (OrigenMovimientoFinanciero)cboOrigen.SelectedItem;
            vale.fechaOrigen = txtFechaOrigen.Value;
            // A COTIZACION_VENTA vale has no origin document, so the origin folio and origin id
            // are read only for the other origins, the id from the Tag filled by the lookup.
            if (vale.origen != OrigenMovimientoFinanciero.COTIZACION_VENTA)
            {
                vale.consecutivoOrigen = int.Parse(txtConsecutivoElemento.Text.Trim());
                vale.idOrigen = long.Parse(txtConsecutivoElemento.Tag.ToString());
            }
            // The amount is shown with group separators after txtMontoVale_Leave, e.g. "1,234.50";
            // double.Parse with the current culture accepts them and gives 1234.5.
            vale.montoVale = double.Parse(txtMontoVale.Text.Trim());
            vale.concepto = txtConcepto.Text.Trim();
            vale.comentarioEstatus = txtComentarioEstatus.Text.Trim();
            //Sucursal estatus
            if (vale.estatus != EstatusMovimientoFinanciero.EMITIDO)
            {
                vale.sucursalEstatus = new Sucursal()
                {
                    idSucursal = UsuarioLoginCache.sucursalActual.idSucursal
                };
            }
            // For a new vale idVale is still 0 here, so the movement is built as a creation
            // record; for a loaded vale it is an edit.
            vale.movimientoSucursal = movimientoSucursalInicializar(vale.idVale, vale.CODIGO_MODELO, "Vale");

            long resultado = valeModelo.guardar(vale);
            // A positive result counts as success; the folio shown is read back from the vale
            // object after the call, and the form is locked so the saved data cannot be changed
            // without a new search.
            if (resultado > 0)
            {
                txtConsecutivo.Text = vale.consecutivo.ToString();
                btnGuardar.Enabled = false;
                btnImprimir.Enabled = true;
                bloquearDesbloquear(false);
                // A vale saved as EMITIDO is printed right away, with vieneDeBoton false to tell
                // the printer routine this was not the Print button.
                if (vale.estatus == EstatusMovimientoFinanciero.EMITIDO)
                {
                    imprimir(false);
                }
            }
        }

        /// <summary>
        /// Builds the branch-movement record that travels with the entity. codigoModelo must be
        /// numeric or int.Parse throws. Example: idEntidad 0 with "Vale" gives "Registro de Vale"
        /// and tipoMovimiento left at its default; idEntidad 15 gives "Modificación de Vale" and
        /// EDITAR.
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            MovimientoSucursal movimientoSucursal = new MovimientoSucursal();
            movimientoSucursal.modoMovimiento = ModoMovimiento.LOCAL;
            movimientoSucursal.fechaModificacion = DateTime.Now;
            movimientoSucursal.usuarioModificacion = UsuarioLoginCache.username;
            movimientoSucursal.usuarioCreacion = UsuarioLoginCache.username;
            movimientoSucursal.fechaCreacion = DateTime.Now;
            movimientoSucursal.descripcion = "Registro de " + descripcion;
            movimientoSucursal.codigoModelo = int.Parse(codigoModelo);
            movimientoSucursal.idEntidad = idEntidad;
            movimientoSucursal.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;

            if (idEntidad > 0)
            {
                movimientoSucursal.tipoMovimiento = TipoMovimiento.EDITAR;
                movimientoSucursal.descripcion = "Modificación de " + descripcion;
            }

            return movimientoSucursal;
        }


        /// <summary>
        /// Activa o desactiva los campos para el estatus activo o cancelado.
        /// </summary>
        private void bloquearDesbloquear(Boolean activo)
        {
            // Concepto and the status comment use ReadOnly instead of Enabled. The status combo
            // and the buttons are not touched; callers set them.
            txtAutoriza.Enabled = activo;
            txtConsecutivoElemento.Enabled = activo;
            txtFechaOrigen.Enabled = activo;
            txtMontoVale.Enabled = activo;
            txtConcepto.ReadOnly = !activo;
            cboOrigen.Enabled = activo;
            txtComentarioEstatus.ReadOnly = !activo;
        }

        /// <summary>
        /// Collects every missing item into one message so the user sees all problems at once;
        /// returns false if any was found.
        /// </summary>
        private Boolean validaciones()
        {
            Boolean validacion = true;
            StringBuilder mensaje = new StringBuilder();
            OrigenMovimientoFinanciero origen = (OrigenMovimientoFinanciero)cboOrigen.SelectedItem;
            // A vale already stored (idVale above 0) can be saved again only with its status moved
            // off EMITIDO, so editing a loaded vale means changing its status.
            if (vale != null && vale.idVale > 0 && (EstatusMovimientoFinanciero)cboEstatus.SelectedItem == EstatusMovimientoFinanciero.EMITIDO)
            {
                mensaje.Append("==>Un estatus distinto a EMITIDO.\n");
            }
            if (txtAutoriza.Text.Trim().Length == 0)
            {
                mensaje.Append("==>La persona que autoriza.\n");
            }
            if (origen != OrigenMovimientoFinanciero.COTIZACION_VENTA)
            {
                // Tag "0" means no ticket or remisión lookup has succeeded for the current folio.
                if (long.Parse(txtConsecutivoElemento.Tag.ToString()) == 0)
                {
                    mensaje.Append("==>No se tiene un origen válido.\n");
                }
                // The limit applies only to new vales. Example: origin 500.00 and vale 600.00 adds
                // the message; a loaded vale skips this check.
                if (double.Parse(txtMontoVale.Text.Trim()) > double.Parse(txtMontoOrigen.Text.Trim()) && vale == null)
                {
                    mensaje.Append("==>El monto del vale no puede ser mayor al monto del Origen.\n");
                }
            }
            // This parse relies on txtMontoVale_Leave or limpiar having left a number in the box.
            if (double.Parse(txtMontoVale.Text) <= 0)
            {
                mensaje.Append("==>Un Monto distinto a Cero.\n");
            }
            if (txtConcepto.Text.Trim().Length == 0)
            {
                mensaje.Append("==>El Concepto para el Vale.\n");
            }
            // Changing the status of a stored vale requires a status comment.
            if (vale != null && vale.idVale > 0 && txtComentarioEstatus.Text.Trim().Length == 0)
            {
                mensaje.Append("==>El comentario del estatus.\n");
            }
            if (mensaje.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + mensaje.ToString(), this.Text);
                validacion = false;
            }
            return validacion;
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            limpiar(false);
            txtAutoriza.Focus();
        }

        /// <summary>
        /// Resets the form for a new vale. With buscar true the folio in txtConsecutivo is kept so
        /// buscarVale can read it right after.
        /// </summary>
        private void limpiar(Boolean buscar)
        {
            vale = null;
            ticket = null;
            remision = null;
            txtFechaVale.Text = DateTime.Now.ToShortDateString();
            txtAutoriza.Text = "";
            // New vales always start as EMITIDO; cboEstatus stays disabled until a stored EMITIDO
            // vale is loaded.
            cboEstatus.SelectedItem = EstatusMovimientoFinanciero.EMITIDO;
            txtFechaEstatus.Text = "";
            if (!buscar)
            {
                txtConsecutivo.Text = "";
            }
            txtFechaOrigen.Value = DateTime.Now;
            txtConsecutivoElemento.Text = "";
            txtConsecutivoElemento.Tag = "0";
            txtMontoOrigen.Text = "0.00";
            txtMontoVale.Text = "0.00";
            txtConcepto.Text = "";
            txtComentarioEstatus.Text = "";
            btnCancelar.Enabled = false;
            btnImprimir.Enabled = false;
            btnAgregarProductos.Enabled = false;
            bloquearDesbloquear(true);
            // bloquearDesbloquear(true) unlocks the status comment, so it is locked again here; it
            // is only edited on a loaded vale.
            txtComentarioEstatus.ReadOnly = true;
            productosVale = null;
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            imprimir(true);
        }

        /// <summary>
        /// Uses the first printer configuration whose elementoImpresion is "impresoraVales"; with
        /// none configured it only alerts and prints nothing.
        /// </summary>
        private void imprimir(Boolean vieneDeBoton)
        {

            ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraVales")).FirstOrDefault();
            if (impresora != null)
            {
                ImpresionTicket.impresionVale(impresora, vale, vieneDeBoton);
            }
            else
            {
                Mensajes.alert("No se ha configurado una impresora para los vales, favor de validar.", this.Text);
            }
        }

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(txtConsecutivo, e);
        }

        private void txtMontoVale_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(txtMontoVale, e);
        }

        /// <summary>
        /// Normalizes the amount when leaving the box: text that does not parse becomes "0.00",
        /// valid text is reformatted with "N", two decimals and group separators, e.g. 1234.5
        /// becomes "1,234.50".
        /// </summary>
        private void txtMontoVale_Leave(object sender, EventArgs e)
        {
            double monto = 0;
            if (!double.TryParse(txtMontoVale.Text.Trim(), out monto))
            {
                txtMontoVale.Text = "0.00";
            }
            else
            {
                txtMontoVale.Text = double.Parse(txtMontoVale.Text).ToString("N");
                // COTIZACION_VENTA has no origin lookup to enable Guardar, so a positive amount
                // enables it here instead.
                if (monto > 0 && (OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.COTIZACION_VENTA)
                {
                    btnGuardar.Enabled = true;
                }
            }
        }

        private void txtConsecutivoElemento_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(txtConsecutivo.Text, e);
        }

        private void frmVales_Load(object sender, EventArgs e)
        {
            // Combos are filled first; the date box shows today and the identificador box shows
            // the current branch abbreviation.
            cargarCombos();
            txtFechaVale.Text = DateTime.Now.ToShortDateString();
            txtIdentificador.Text = UsuarioLoginCache.sucursalActual.abreviatura;
        }

        private void cargarCombos()
        {
            //Origen
            cboOrigen.DataSource = Enum.GetValues(typeof(OrigenMovimientoFinanciero))
          .OfType<OrigenMovimientoFinanciero>().Distinct().Where(x => x != OrigenMovimientoFinanciero.EXPEDIENTE && x != OrigenMovimientoFinanciero.INTERCAMBIO).ToList();
            //Estatus
            cboEstatus.DataSource = Enum.GetValues(typeof(EstatusMovimientoFinanciero))
          .OfType<EstatusMovimientoFinanciero>().Distinct().ToList();
        }

        private void txtConsecutivoElemento_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key in the origin folio clears amount, vale amount and concepto, so data from a
            // previous origin is not saved with a new folio; only Enter runs the search.
            txtMontoOrigen.Text = "0.00";
            txtMontoVale.Text = "0.00";
            txtConcepto.Text = "";
            if (e.KeyData == Keys.Return)
            {
                Cursor.Current = Cursors.WaitCursor;
                buscarConsecutivoOrigen();
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Checks the folio, then sends the search to the ticket or remisión lookup by origin type;
        /// other origins only get an alert.
        /// </summary>
        private void buscarConsecutivoOrigen()
        {
            if (!validarBusqueda())
            {
                return;
            }
            OrigenMovimientoFinanciero origen = (OrigenMovimientoFinanciero)cboOrigen.SelectedValue;
            switch (origen)
            {
                case OrigenMovimientoFinanciero.TICKET_VENTA://Tickets
                    buscarTicket();
                    break;
                case OrigenMovimientoFinanciero.SUCURSAL:// Remision,
                case OrigenMovimientoFinanciero.INTERCAMBIO:
                    buscarRemision();
                    break;
                default:
                    Mensajes.alert("El origen " + cboOrigen.Text + " no permite la busqueda de Folios.", this.Text);
                    break;
            }
        }


        private void buscarTicket()
        {
            ticket = new Ticket();
            // Tickets are keyed by the origin date as six digits (two-digit year, month, day) read
            // as an int, plus the folio and the current branch.
            ticket.identificador = int.Parse(txtFechaOrigen.Value.ToString("yyMMdd"));
            ticket.consecutivo = int.Parse(txtConsecutivoElemento.Text);
            ticket.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            ticket=ticketModelo.buscarTicket(ticket);
            if (ticket != null)
            {
                txtMontoOrigen.Text = ticket.monto.ToString("N");
                txtConsecutivoElemento.Tag = ticket.idTicket.ToString();
                // Guardar is enabled first and then disabled if a vale already exists for this
                // ticket or the ticket is CANCELADO; both checks run, so two alerts can appear.
                btnGuardar.Enabled = true;
                if (validarValeExistente(ticket.idTicket))
                {
                    Mensajes.alert("El ticket especificado ya cuenta con un vale. No se puede proceder, favor de validar.", this.Text);
                    btnGuardar.Enabled = false;
                }
                if(ticket.estatus == EstatusVentas.CANCELADO)
                {
                    Mensajes.alert("El ticket especificado se encuentra CANCELADO, no se puede proceder", this.Text);
                    btnGuardar.Enabled = false;
                }
                btnAgregarProductos.Enabled = btnGuardar.Enabled;
                // A new list replaces any earlier one, each ProductoTicket copied field by field
                // into a ProductoVale.
                productosVale = new System.Collections.Generic.List<ProductoVale>();
                foreach (ProductoTicket pt in ticket.productosTicket)
                {
                    productosVale.Add(new ProductoVale()
                    {
                        idProducto = pt.idProducto,
                        cantidad = pt.cantidad,
                        precio = pt.precio,
                        importe = pt.importe,
                        codigoInterno = pt.codigoInterno,
                        descripcion = pt.descripcion,
                        productoReferencia = pt.productoReferencia,
                        cantidadVenta = pt.cantidadVenta
                    });
                }
            }
            else
            {
                Mensajes.alert("El ticket para la fecha especificada no se encontró, favor de validar.", this.Text);
                txtConsecutivoElemento.Focus();
            }
        }
        /// <summary>
        /// Both origin lookups use this to block a second vale for the same origin id.
        /// </summary>
        private bool validarValeExistente(long idOrigen)
        {
            return valeModelo.validarValeExistente(idOrigen);
        }

        private void buscarRemision()
        {
            remision = null;
            // Only SUCURSAL runs a query, by folio alone with no date or branch; for any other
            // origin remision stays null and the not-found message is shown.
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.SUCURSAL)
            {
                remision = new RemisionModelo().buscar(new RemisionDTO()
                {
                    consecutivo = int.Parse(txtConsecutivoElemento.Text)
                });
            }

            if (remision != null)
            {
                txtMontoOrigen.Text = remision.total.ToString("N");
                txtConsecutivoElemento.Tag = remision.idRemision.ToString();
                btnGuardar.Enabled = true;
                if (validarValeExistente(remision.idRemision))
                {
                    Mensajes.alert("La remisión especificada ya cuenta con un vale. No se puede proceder, favor de validar.", this.Text);
                    btnGuardar.Enabled = false;
                }
                // Same rules as tickets: an existing vale or a CANCELADO remisión disables Guardar
                // and the product button.
                if (remision.estatus == EstatusVentas.CANCELADO)
                {
                    Mensajes.alert("La remisión especificada se encuentra CANCELADA, no se puede proceder", this.Text);
                    btnGuardar.Enabled = false;
                }
                btnAgregarProductos.Enabled = btnGuardar.Enabled;
                productosVale = new System.Collections.Generic.List<ProductoVale>();
                foreach (ProductoRemision pt in remision.productosRemision)
                {
                    productosVale.Add(new ProductoVale()
                    {
                        idProducto = pt.idProducto,
                        cantidad = pt.cantidad,
                        precio = pt.precio,
                        importe = pt.importe,
                        codigoInterno = pt.codigoInterno,
                        descripcion = pt.descripcion,
                        productoReferencia = pt.productoReferencia,
                        cantidadVenta = pt.cantidadVenta
                    });
                }
            }
            else
            {
                Mensajes.alert("La remisión para la fecha especificada no se encontró, favor de validar.", this.Text);
                txtConsecutivoElemento.Focus();
            }
        }

        /// <summary>
        /// Rejects empty, non-numeric and zero folios. &amp;&amp; binds tighter than ||, so the
        /// test reads: not a number, or a number equal to 0.
        /// </summary>
        private Boolean validarBusqueda()
        {
            Boolean validacion = true;
            int consecutivo = 0;
            Boolean esNumero = Int32.TryParse(txtConsecutivoElemento.Text.Trim(), out consecutivo);
            StringBuilder mensaje = new StringBuilder("");
            

            if (esNumero == false || consecutivo == 0 && esNumero)
            {
                mensaje.Append("==>Un Folio válido o mayor a cero\n");
            }
            if (mensaje.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + mensaje.ToString(), this.Text);
                validacion = false;
            }
            return validacion;
        }
        #endregion

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with an empty folio does nothing; otherwise the form is reset but the folio is
            // kept, and the vale is searched.
            if (e.KeyData == Keys.Return)
            {
                if (txtConsecutivo.Text.Trim().Length == 0)
                {
                    return;
                }
                limpiar(true);
                buscarVale();
            }
        }


        private void buscarVale()
        {
            // The search key is the folio plus the current branch and its abbreviation; the result
            // replaces the vale field, so when none is found the field is null and the next save
            // creates a new vale.
            vale = new Vale();
            vale.consecutivo = int.Parse(txtConsecutivo.Text.Trim());
            vale.sucursal = UsuarioLoginCache.sucursalActual;
            vale.identificador = vale.sucursal.abreviatura;
            vale = valeModelo.buscar(vale);
            if (vale != null)
            {
                bloquearDesbloquear(false);
                txtAutoriza.Text = vale.autoriza;
                cboEstatus.SelectedItem = vale.estatus;
                // A vale no longer EMITIDO is read-only: status, save, print and exit are disabled
                // and the status date shows its last change.
                if (vale.estatus != EstatusMovimientoFinanciero.EMITIDO)
                {
                    txtFechaEstatus.Text = vale.fechaModificacion.ToShortDateString();
                    btnCancelar.Enabled = false;
                    btnImprimir.Enabled = false;
                    cboEstatus.Enabled = false;
                    btnGuardar.Enabled = false;
                }
                else if (vale.estatus == EstatusMovimientoFinanciero.EMITIDO)
                {
                    // An EMITIDO vale allows only a status change with a comment, which
                    // validaciones then requires; Print stays available.
                    cboEstatus.Enabled = true;
                    btnCancelar.Enabled = true;
                    btnGuardar.Enabled = true;
                    txtComentarioEstatus.ReadOnly = false;
                    btnImprimir.Enabled = true;
                }
                txtFechaVale.Text = vale.fechaCreacion.ToShortDateString();
                txtConsecutivo.Text = vale.consecutivo.ToString();
                // Setting cboOrigen raises its selection handler, which enables the product button
                // only for COTIZACION_VENTA; the check below enables it again for any vale with
                // products.
                cboOrigen.SelectedItem = vale.origen;
                txtFechaOrigen.Value = vale.fechaOrigen;
                txtConsecutivoElemento.Text = vale.consecutivoOrigen.ToString();
                txtMontoVale.Text = vale.montoVale.ToString("N");
                txtConcepto.Text = vale.concepto;
                txtComentarioEstatus.Text = vale.comentarioEstatus;
                txtConsecutivoElemento.Tag = vale.idOrigen.ToString();
                if (vale.productosVale != null && vale.productosVale.Count() > 0)
                {
                    btnAgregarProductos.Enabled = true;
                    productosVale = vale.productosVale.ToList();
                }
            }
            else
            {
                Mensajes.alert("El número de vale no se encontró", this.Text);
            }
        }

        private void frmVales_KeyDown(object sender, KeyEventArgs e)
        {
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedItem == OrigenMovimientoFinanciero.COTIZACION_VENTA)
            {
            }
        }

        /// <summary>
        /// The product editor gets the current list, the origin and this form, and returns the new
        /// list. When it returns null, Guardar stays disabled and the amount is kept; otherwise the
        /// amount becomes the sum of importes, e.g. 150 and 49.5 give "199.50".
        /// </summary>
        private void btnAgregarProductos_Click(object sender, EventArgs e)
        {
            //Agregar los productos del vale
            frmMercanciaAdquisicion form = new frmMercanciaAdquisicion();
            productosVale = form.agregarProductos(productosVale, (OrigenMovimientoFinanciero)cboOrigen.SelectedItem, this);
            btnGuardar.Enabled = false;
            if (productosVale != null)
            {
                txtMontoVale.Text = productosVale.Sum(x => x.importe).ToString("N2");
                btnGuardar.Enabled = true;
            }
        }
        /// <summary>
        /// A selection change enables the product button only for COTIZACION_VENTA; for ticket or
        /// remisión origins the lookup enables it after building the list.
        /// </summary>
        private void cboOrigen_SelectedValueChanged(object sender, EventArgs e)
        {
            btnAgregarProductos.Enabled = false;
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedItem == OrigenMovimientoFinanciero.COTIZACION_VENTA)
            {
                btnAgregarProductos.Enabled = true;
            }
        }
    }
}
