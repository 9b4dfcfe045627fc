/*
 * Runs a modal dialog that creates a shipment (envío) of a sales requisition (remisión) to another
 * branch and then moves it through a status flow: Capturado, Impreso, Proceso, Cargando, En ruta
 * and Entregado, with side exits to Bloqueado, ClienteLleva and Cancelado. Two entry points fill
 * the form: inicializar takes a new shipment from the caller, and cargarEnvio reads a stored one
 * by id. Both load the combos first, show the dialog, and return the field regreso once it closes.
 * The save button validates the fields required by the current status, then procesarGuardado
 * either runs the full first save or performs a single status change and closes the form. The
 * handlers all read and mutate the shared envio object and the envioModelo instance. Before the
 * first save, guardar copies into the local store any person, colony, address or client that
 * exists only externally.
 */
using Common;
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// The form keeps one shipment in envio for its whole lifetime; every button handler reads and
    /// mutates that object, so a new instance is needed for each shipment shown.
    /// </summary>
    public class frmEnvios : Form
    {
        /// <summary>
        /// Set only by cargarEnvio, before the combos are loaded; its idEnvio drives both the
        /// shipment lookup and the choice of branch list in cargarSucursales. For a new shipment it
        /// stays null.
        /// </summary>
        private Common.Objetos.EnvioDTO envioDTO;
        /// <summary>
        /// Both the DataSource of cboCamion and the source of the costoViaje lookup, so the combo's
        /// ids and the lookup always come from the same list.
        /// </summary>
        private IEnumerable<Common.Catalogs.CatalogoCamion> camiones;
        private Button btnGuardar;
        private Panel panelOrigen;
        private TextBox txtTotal;
        private Label lblTotal;
        private TextBox txtSucursalOrigen;
        private Label lblSucursalOrigen;
        private CheckBox chkMontosCeros;
        private TextBox txtCliente;
        private Label lblCliente;
        private ComboBox cboTipoRemision;
        private Label lblTipoRemision;
        private Label lblFolioRemision;
        private TextBox txtFechaRemision;
        private Label lblfechaRemision;
        private TextBox txtFechaEntrega;
        private Label lblFechaEntrega;
        private Label lblModoEnvio;
        private ComboBox cboModoEnvio;
        private TextBox txtRestan;
        private Label lblRestan;
        private TextBox txtAbono;
        private Label lblAbono;
        private Panel panelDestino;
        private Label lblSucursalDestino;
        private ComboBox cboSucursalDestino;
        private TextBox txtComentarios;
        private Label lblComentarios;
        private TextBox txtEnvia;
        private Label lblEnvia;
        private Panel panelEnvio;
        private TextBox txtObservacionesSalida;
        private Label lblObservacionesSalida;
        private TextBox txtObservacionesEntrega;
        private Label lblObservacionesEntrega;
        private Button btnCancelarEnvio;
        private Button btnVerPedido;
        private PictureBox imgEstatus;
        private FlowLayoutPanel layoutBotones;
        private Button btnVerSeleccionarProductos;
        private Button btnBloquear;
        private ComboBox cboChecador;
        private ComboBox cboCamion;
        private ComboBox cboChofer;
        private Label lblCamion;
        private Label lblChecador;
        private Label lblChofer;
        private Label lblEstatus;
        private Label lblCintaVacia;
        private Button btnClienteLleva;
        private Label lblFechaEnvio;
        /// <summary>
        /// The shipment being edited. inicializar takes the caller's object, while cargarEnvio
        /// replaces it with the one read by id; if it is null after that read, the dialog is not
        /// shown.
        /// </summary>
        private Envio envio = null;
        /// <summary>
        /// Returned by both entry points after ShowDialog returns; it is only set by guardar.
        /// </summary>
        private long regreso = 0;
        /// <summary>
        /// Starts on the local connection, so the stored-shipment read and every status change go
        /// there; guardar switches this same instance to the external connection, and nothing in
        /// this form switches it back.
        /// </summary>
        private EnvioModelo envioModelo = new EnvioModelo(TipoConexion.Local);
        /// <summary>
        /// Used only to ask whether the requisition still has red folios pending before delivery or
        /// cancellation.
        /// </summary>
        private FolioRojoModelo folioRojoModelo = new FolioRojoModelo();
        /// <summary>
        /// Designer container; Dispose releases it when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. No data is loaded until inicializar or cargarEnvio is called,
        /// and those are the only paths that show the form.
        /// </summary>
        public frmEnvios()
        {
            // Sets the initial UI state: the origin and destination panels and the save, cancel,
            // view and block buttons start disabled, and the customer-pickup button starts hidden.
            InitializeComponent();
        }

        /// <summary>
        /// Entry point for a new shipment; it shows the dialog modally and returns the stored id,
        /// or 0 if nothing was saved.
        /// </summary>
        public long inicializar(Envio envio, IWin32Window owner)
        {
            // The combos are bound before any SelectedValue below is set, so the ids assigned to
            // them find matching items.
            cargarCombos();
            this.envio = envio;
            // A new shipment starts in Capturado, so saving stays disabled until products are
            // chosen.
            if (envio.estatus == FlujoPedido.Capturado)
            {
                btnGuardar.Enabled = false;
            }
            // Shows the requisition's type in a combo that the designer leaves disabled, so it is
            // display only.
            cboTipoRemision.SelectedValue = envio.remision.tipo.idTipo;
            // Pads the requisition's consecutive number to five digits, e.g. 42 shows as 00042;
            // the same format is used for stored shipments and in the block confirmation.
            lblFolioRemision.Text = envio.remision.consecutivo.ToString("00000");
            // A new shipment always leaves from the logged-in branch; a stored one shows its saved
            // sucursalOrigen instead.
            txtSucursalOrigen.Text = UsuarioLoginCache.sucursalActual.descripcion;
            txtFechaRemision.Text = envio.remision.fechaCreacion.ToShortDateString();
            txtFechaEntrega.Text = envio.remision.fechaEntrega.ToShortDateString();
            // A person of type "F" is shown with the first name and both surnames, e.g. "Ana López
            // Ruiz"; any other type shows only nombre.
            if (envio.remision.cliente.persona.tipoPersona.tipoPersona.Equals("F"))
            {
                txtCliente.Text = String.Format("{0} {1} {2}", envio.remision.cliente.persona.nombre, envio.remision.cliente.persona.apellidoPaterno, envio.remision.cliente.persona.apellidoMaterno);
            }
            else
            {
                txtCliente.Text = String.Format("{0}", envio.remision.cliente.persona.nombre);
            }

            mostrarFechas();
            // ShowDialog blocks until the form closes, so regreso read on the next line already
            // reflects any save done inside the dialog.
            ShowDialog(owner);
            return regreso;
        }

        /// <summary>
        /// Opens a stored shipment by id. If it cannot be loaded the dialog never opens and 0 is
        /// returned.
        /// </summary>
        public long cargarEnvio(Common.Objetos.EnvioDTO envioDTO, IWin32Window owner)
        {
            // Assigned before cargarCombos so that cargarSucursales sees a positive idEnvio and
            // lists every branch, including the current one.
            this.envioDTO = envioDTO;
            // A stored shipment cannot change its products or its origin and destination data;
            // only the status flow and the shipping panel remain usable.
            btnVerSeleccionarProductos.Enabled = false;
            btnGuardar.Enabled = true;
            btnCancelarEnvio.Enabled = true;
            btnVerPedido.Enabled = true;
            panelOrigen.Enabled = false;
            panelDestino.Enabled = false;
            cargarCombos();
            // Fills envio and the controls; when the read returns null, nothing below runs and the
            // caller gets 0.
            obtenerInformacionEnvio();
            if (envio != null)
            {
                // Runs before the origin-branch check so that the disables applied there override
                // what cargarEstatus has just enabled.
                cargarEstatus(envio.estatus);
                // At the origin branch the shipment is read-only: the shipping fields, cancel and
                // advance are all disabled.
                if (envio.sucursalOrigen.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal)
                {
                    panelEnvio.Enabled = false;
                    btnCancelarEnvio.Enabled = false;
                    btnGuardar.Enabled = false;
                }
                // Called only after envio is known, so the creation date label and status tooltip
                // use the loaded shipment.
                mostrarFechas();
                ShowDialog(owner);
            }
            return regreso;
        }

        /// <summary>
        /// Shows the creation timestamp in the header label and attaches the per-stage dates to the
        /// status image as a tooltip.
        /// </summary>
        private void mostrarFechas()
        {
            if (envio != null)
            {
                lblFechaEnvio.Text = String.Format("{0}", envio.fechaCreacion);
                cargarFechas(envio.estatus);
            }
        }

        /// <summary>
        /// Each status lists the dates of all stages reached so far; Capturado, Impreso and
        /// ClienteLleva add nothing, so no tooltip is set for them.
        /// </summary>
        private void cargarFechas(FlujoPedido estatusEnvio)
        {
            // Dates are formatted with String.Format's default DateTime text, which follows the
            // current culture.
            StringBuilder cadena = new StringBuilder();
            // The tooltip is bound to imgEstatus, so the dates appear when hovering over the
            // status bar image.
            ToolTip tool = new ToolTip();
            switch (estatusEnvio)
            {
                case FlujoPedido.Proceso:
                    cadena.Append(String.Format("Fecha Proceso: {0}\n", envio.fechaProceso));
                    break;
                case FlujoPedido.Cargando:
                    cadena.Append(String.Format("Fecha Proceso: {0}\n", envio.fechaProceso));
                    cadena.Append(String.Format("Fecha Cargando: {0}\n", envio.fechaCargado));
                    break;
                case FlujoPedido.Enruta:
                    cadena.Append(String.Format("Fecha Proceso: {0}\n", envio.fechaProceso));
                    cadena.Append(String.Format("Fecha Cargando: {0}\n", envio.fechaCargado));
                    cadena.Append(String.Format("Fecha Ruta: {0}\n", envio.fechaEnRuta));
                    break;
                case FlujoPedido.Entregado:
                    cadena.Append(String.Format("Fecha Proceso: {0}\n", envio.fechaProceso));
                    cadena.Append(String.Format("Fecha Cargando: {0}\n", envio.fechaCargado));
                    cadena.Append(String.Format("Fecha Ruta: {0}\n", envio.fechaEnRuta));
                    cadena.Append(String.Format("Fecha Entrega: {0}\n", envio.fechaEntregado));
                    break;
                case FlujoPedido.Cancelado:
                    // For a cancelled shipment, the tooltip shows who cancelled it, when, and why,
                    // instead of the earlier stage dates.
                    cadena.Append("Usuario Cancelación: " + envio.usuarioCancelacion + "\n");
                    cadena.Append(String.Format("Fecha Cancelación: {0}\n", envio.fechaCancelacion));
                    cadena.Append("Motivo Cancelación: " + envio.motivoCancelacion + "\n");
                    break;
                case FlujoPedido.Bloqueado:
                    cadena.Append(String.Format("Fecha Bloqueo: {0}\n", envio.fechaBloqueo));
                    break;
            }

            // Statuses not handled in the switch leave the builder empty, so no tooltip is
            // attached.
            if (cadena.ToString().Trim().Length > 0)
            {
                tool.SetToolTip(imgEstatus, cadena.ToString());
            }
        }

        /// <summary>
        /// Reads the shipment by envioDTO.idEnvio through envioModelo, which is still on the local
        /// connection here, then copies every stored field into its control.
        /// </summary>
        private void obtenerInformacionEnvio()
        {
            // A null result leaves envio null, which cargarEnvio uses to skip showing the dialog.
            envio = envioModelo.obtenerInformacionEnvio(envioDTO.idEnvio);
            if (envio != null)
            {
                lblFolioRemision.Text = envio.remision.consecutivo.ToString("00000");
                cboTipoRemision.SelectedValue = envio.remision.tipo.idTipo;
                txtSucursalOrigen.Text = envio.sucursalOrigen.descripcion;
                txtFechaRemision.Text = envio.remision.fechaCreacion.ToShortDateString();
                if (envio.remision.cliente.persona.tipoPersona.tipoPersona.Equals("F"))
                {
                    txtCliente.Text = String.Format("{0} {1} {2}", envio.remision.cliente.persona.nombre, envio.remision.cliente.persona.apellidoPaterno, envio.remision.cliente.persona.apellidoMaterno);
                }
                else
                {
                    txtCliente.Text = String.Format("{0}", envio.remision.cliente.persona.nombre);
                }
                // Unlike inicializar, the delivery date shown here is the shipment's own
                // fechaEntrega, not the requisition's.
                txtFechaEntrega.Text = envio.fechaEntrega.ToShortDateString();
                // The "N" format adds thousands separators and two decimals under the current
                // culture, e.g. 1500 becomes 1,500.00.
                txtTotal.Text = envio.total.ToString("N");
                cboModoEnvio.SelectedValue = envio.modoEnvio.idModoEnvio;
                txtAbono.Text = envio.abono.ToString("N");
                txtRestan.Text = envio.restante.ToString("N");
                chkMontosCeros.Checked = envio.montosCeros;
                // Works because a stored shipment's branch list includes every branch; a filtered
                // list could lack the destination id.
                cboSucursalDestino.SelectedValue = envio.sucursalDestino.idSucursal;
                txtEnvia.Text = envio.envia;
                txtComentarios.Text = envio.comentarios;
                txtObservacionesSalida.Text = envio.observacionesSalida;
                // The driver, truck and checker combos stay disabled unless cargarEstatus enables
                // them for the Cargando status.
                cboChofer.SelectedValue = envio.chofer.idEmpleado;
                cboCamion.SelectedValue = envio.camion.idCamion;
                cboChecador.SelectedValue = envio.checador.idEmpleado;
                txtObservacionesEntrega.Text = envio.observacionesEntrega;
                // Lets the user open the requisition view for a loaded shipment even before any
                // status change.
                btnVerPedido.Enabled = true;

                if (envio.productosEnvio != null)
                {
                    // Lines with quantity 0 are dropped so the requisition view shows only what
                    // was shipped.
                    envio.remision.productosRemision = envio.productosEnvio.Where(i => i.cantidad != 0);
                }

                // The paid banner needs all three conditions: the paid flag, status Pagado, and a
                // known paying branch whose name fills the text.
                if (envio.remision.pagado && envio.remision.estatus == EstatusVentas.Pagado && envio.remision.sucursalPago != null)
                {
                    lblEstatus.Visible = true;
                    lblEstatus.Text = "Remisión Pagada en sucursal - [" + envio.remision.sucursalPago.descripcion + "]";
                }

                // When the address is not the main one its client name replaces the customer name;
                // any error here is ignored and the earlier name is kept.
                try
                {
                    if (envio.remision.domicilio.esPrincipal == 0)
                    {
                        txtCliente.Text = envio.remision.domicilio.cliente;
                    }
                }
                catch { }
            }
        }

        #region Carga de Combo

        /// <summary>
        /// Every catalog is reloaded on each call, so a combo's items always come from the latest
        /// read when the form opens.
        /// </summary>
        private void cargarCombos()
        {
            // The type combo is bound first, followed by the combos the status handlers read, in a
            // fixed order.
            cargarTiposRemision();
            cargarModosEnvio();
            cargarSucursales();
            cargarChoferes();
            cargarCamiones();
            cargarChecadores();
        }

        /// <summary>
        /// Drivers and checkers share one catalog call, filtered by position ids 4 and 5.
        /// </summary>
        private void cargarChoferes()
        {
            EmpleadoModelo empleadoModelo = new EmpleadoModelo() { tipoConexion = TipoConexion.Local };
            IEnumerable<Common.Catalogs.CatalogoChofer> lstChoferes = empleadoModelo.catalogoEmpleadosPorPuesto(new Common.Entities.Puesto { idPuesto = 4 }, true);
            cboChofer.DisplayMember = "chofer";
            // The idEmpleado value is what the En ruta step parses into the saved driver.
            cboChofer.ValueMember = "idEmpleado";
            cboChofer.DataSource = lstChoferes;
        }

        private void cargarCamiones()
        {
            CamionModelo camionModelo = new CamionModelo() { tipoConexion = TipoConexion.Local };
            // Kept in a field so the En ruta step can read costoViaje for the chosen truck.
            this.camiones = camionModelo.catalogo(true);
            // The truck's internal code is shown, while idCamion is the value the En ruta step
            // uses to find the cached truck.
            cboCamion.DisplayMember = "codigoInterno";
            cboCamion.ValueMember = "idCamion";
            cboCamion.DataSource = this.camiones;
        }

        private void cargarChecadores()
        {
            EmpleadoModelo empleadoModelo = new EmpleadoModelo() { tipoConexion = TipoConexion.Local };
            IEnumerable<Common.Catalogs.CatalogoChofer> lstChecadores = empleadoModelo.catalogoEmpleadosPorPuesto(new Common.Entities.Puesto { idPuesto = 5 }, true);
            // Bound the same way as the driver combo; the En ruta step saves its idEmpleado as the
            // checker.
            cboChecador.DisplayMember = "chofer";
            cboChecador.ValueMember = "idEmpleado";
            cboChecador.DataSource = lstChecadores;
        }

        private void cargarSucursales()
        {
            // Display and value members are set before DataSource so the binding uses them right
            // away.
            cboSucursalDestino.DisplayMember = "descripcion";
            cboSucursalDestino.ValueMember = "idSucursal";
            IEnumerable<Common.Entities.Sucursal> catalogoSucursales = new SucursalModelo().catalogo(true);
            // A stored shipment lists every branch so its destination can be shown; a new one
            // leaves out the current branch so a shipment cannot target itself.
            if (envioDTO != null && envioDTO.idEnvio > 0)
            {
                cboSucursalDestino.DataSource = catalogoSucursales;
            }
            else
            {
                // Drops the logged-in branch from the list, e.g. branches 1, 2 and 3 with current
                // branch 2 leave 1 and 3; ToList runs the filter once so the combo binds a fixed
                // list.
                cboSucursalDestino.DataSource = catalogoSucursales.Where(i => !(new long[] { UsuarioLoginCache.sucursalActual.idSucursal }).Contains(i.idSucursal)).ToList();
            }
        }

        private void cargarTiposRemision()
        {
            cboTipoRemision.DisplayMember = "descripcion";
            cboTipoRemision.ValueMember = "idTipo";
            // The requisition types come from a shared static list, not from a database read in
            // this form.
            cboTipoRemision.DataSource = Listas.catalogoTipoRemision();
        }

        private void cargarModosEnvio()
        {
            cboModoEnvio.DisplayMember = "descripcion";
            cboModoEnvio.ValueMember = "idModoEnvio";
            // Binding this DataSource can fire cboModoEnvio_SelectedIndexChanged, which fills the
            // payment and remaining fields from envio.total.
            cboModoEnvio.DataSource = Listas.catalogoModoEnvio();
        }
        #endregion

        /// <summary>
        /// Escape closes the dialog; KeyPreview lets the form see the key before the focused
        /// control does.
        /// </summary>
        private void frmEnvios_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes any modifier keys, so only an unmodified Escape matches.
            switch (e.KeyData)
            {
                case Keys.Escape:
                    Close();
                    break;
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Validation reads envio.estatus, so the checks match the stage that the save button
            // will advance from.
            if (!validaEntradas())
            {
                return;
            }
            // The wait cursor covers the model calls; the default cursor is restored once
            // procesarGuardado returns.
            Cursor.Current = Cursors.WaitCursor;
            // The current status is passed in, so the branch taken below is the transition out of
            // that status.
            procesarGuardado(envio.estatus);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Dispatches on the status passed in, not always envio.estatus: the save button passes the
        /// current status, while the block and customer-pickup buttons pass the target status
        /// directly so the same branch both sets and persists it.
        /// </summary>
        private void procesarGuardado(FlujoPedido estatusEnvio)
        {
            // A shipment with no id and status Capturado has never been stored, so it goes through
            // the full save instead of a status change; the second Capturado branch below only
            // runs for stored shipments.
            if (estatusEnvio == FlujoPedido.Capturado && envio.idEnvio == 0)
            {
                guardar();
                return;
            }

            // Reached for a stored shipment that is still Capturado; the "Impreso" label on the
            // button comes from cargarEstatus.
            if (estatusEnvio == FlujoPedido.Capturado)
            {
                // The move to Impreso depends on the model's return value; a result of 0 or less
                // leaves the status unchanged and the dialog open.
                int cambioEstatus = envioModelo.cambiarEstatusImpreso(envio.idEnvio);
                if (cambioEstatus > 0)
                {
                    envio.estatus = FlujoPedido.Impreso;
                    // Refreshes the buttons and the status image without closing, so the next
                    // press of the same button moves on to Proceso.
                    cargarEstatus(envio.estatus);
                }
                else
                {
                    MessageBox.Show("El envío aun no se ha impreso", "Envío de Remisiones");
                }

            }
            else if (estatusEnvio == FlujoPedido.Impreso)
            {
                // Each forward step from here sets the next status and its timestamp on envio,
                // calls the model method for that step, and closes the form.
                envio.estatus = FlujoPedido.Proceso;
                envio.fechaProceso = DateTime.Now;
                // When the current branch is the destination, the shipment is tagged
                // TipoEnvio.Destino before saving. The same check is repeated for each later
                // transition and for cancellation.
                if (envio.sucursalDestino.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal)
                {
                    envio.tipo = TipoEnvio.Destino;
                }
                // Everything on envio at this point, including any Destino tag, is what gets
                // stored.
                envioModelo.cambiarEstatusProceso(envio);
                Close();
            }
            else if (estatusEnvio == FlujoPedido.Proceso)
            {
                envio.estatus = FlujoPedido.Cargando;
                envio.fechaCargado = DateTime.Now;
                if (envio.sucursalDestino.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal)
                {
                    envio.tipo = TipoEnvio.Destino;
                }
                envioModelo.cambiarEstatusCargado(envio);
                Close();
            }
            else if (estatusEnvio == FlujoPedido.Cargando)
            {
                // The move to En ruta is the only step that reads the shipping panel, which
                // cargarEstatus enabled in Cargando.
                envio.estatus = FlujoPedido.Enruta;
                envio.fechaEnRuta = DateTime.Now;
                // The notes are stored in upper case, e.g. "sin daños" is saved as "SIN DAÑOS".
                envio.observacionesSalida = txtObservacionesSalida.Text.ToUpper();
                // The parse relies on validaEntradas for the Cargando status having rejected a
                // null or -1 driver and checker selection.
                envio.chofer = new Common.Entities.Empleado() { idEmpleado = Int64.Parse(cboChofer.SelectedValue.ToString()) };
                envio.checador = new Common.Entities.Empleado() { idEmpleado = Int64.Parse(cboChecador.SelectedValue.ToString()) };
                // The truck is looked up again in the cached catalog so its costoViaje goes with
                // the saved shipment; the combo only carries the id.
                Common.Catalogs.CatalogoCamion camionSeleccionadoOriginal = camiones.Where(x => x.idCamion == Int64.Parse(cboCamion.SelectedValue.ToString())).FirstOrDefault();
                // Only the id and trip cost are copied into a new Camion, so no other catalog
                // fields travel with the saved shipment.
                envio.camion = new Common.Entities.Camion { idCamion = camionSeleccionadoOriginal.idCamion, costoViaje = camionSeleccionadoOriginal.costoViaje };
                envioModelo.cambiarEstatusEnRuta(envio);
                Close();
            }
            else if (estatusEnvio == FlujoPedido.Enruta)
            {
                // Delivery needs the red folios captured first; if the user closes that dialog
                // without capturing them, the status stays En ruta.
                if (!validacionFoliosRojos())
                {
                    return;
                }

                envio.estatus = FlujoPedido.Entregado;
                envio.fechaEntregado = DateTime.Now;
                // Delivery notes are stored in upper case, like the exit notes.
                envio.observacionesEntrega = txtObservacionesEntrega.Text.ToUpper();
                envioModelo.cambiarEstatusEntregado(envio);
                Close();
            }
            else if (estatusEnvio == FlujoPedido.Bloqueado)
            {
                // Reached only from btnBloquear, which passes the target status, so envio.estatus
                // may still be Capturado or Cancelado before this line.
                envio.estatus = FlujoPedido.Bloqueado;
                envio.fechaBloqueo = DateTime.Now;
                envioModelo.cambiarEstatusBloqueo(envio);
                Close();
            }
            else if (estatusEnvio == FlujoPedido.ClienteLleva)
            {
                envio.estatus = FlujoPedido.ClienteLleva;
                // The pickup is recorded under the logged-in user, unlike cancellation, which
                // takes its user from the authorization dialog.
                envio.usuarioClienteLleva = UsuarioLoginCache.username;
                envio.fechaClienteLleva = DateTime.Now;
                envioModelo.cambiarEstatusCliente(envio);
                Close();
            }
        }

        /// <summary>
        /// Builds the complete shipment from the form and stores it, only on the path where the
        /// shipment has no id yet.
        /// </summary>
        private void guardar()
        {
            // Creation data is set only for a new shipment; the delivery date is copied from the
            // requisition.
            if (envio.idEnvio == 0)
            {
                envio.usuarioCreacion = UsuarioLoginCache.username;
                envio.fechaCreacion = DateTime.Now;
                envio.fechaEntrega = envio.remision.fechaEntrega;
            }
            // The modification stamp is set on every call, whether or not the shipment is new.
            envio.fechaModificacion = DateTime.Now;
            envio.usuarioModificacion = UsuarioLoginCache.username;

            // The origin comes from the requisition's branch, not from the logged-in branch shown
            // in txtSucursalOrigen.
            envio.sucursalOrigen = envio.remision.sucursal;
            envio.tipo = TipoEnvio.Local;
            // The mode id is read from the combo, which btnVerSeleccionarProductos may have locked
            // to a value fixed by the requisition status.
            envio.modoEnvio = new Common.Catalogs.CatalogoModoEnvio { idModoEnvio = Int32.Parse(cboModoEnvio.SelectedValue.ToString()) };
            // Double.Parse accepts the thousands separators written by the "N" format, e.g.
            // "1,500.00" becomes 1500 under a culture that uses comma grouping.
            envio.total = Double.Parse(txtTotal.Text);
            envio.abono = Double.Parse(txtAbono.Text);
            envio.restante = Double.Parse(txtRestan.Text);
            envio.montosCeros = chkMontosCeros.Checked;
            // The validation already rejected a null or -1 destination, so this parse sees a real
            // branch id.
            envio.sucursalDestino = new Common.Entities.Sucursal() { idSucursal = Int64.Parse(cboSucursalDestino.SelectedValue.ToString()) };
            envio.envia = txtEnvia.Text.Trim();
            envio.comentarios = txtComentarios.Text.Trim();
            // The stored shipment always starts as Capturado, with print count 0 and no pending
            // action, whatever values the caller's object held.
            envio.estatus = FlujoPedido.Capturado;
            envio.numeroImpresion = 0;
            envio.accion = AccionesEnvio.Ninguna;

            // Everything from here on is saved over the external connection. The validations below
            // first copy into the local store any person, colony, address or client that is
            // missing there, so this order must stay.
            envioModelo.tipoConexion = TipoConexion.Externa;
            validarDatosNecesarios();

            // regreso is what inicializar returns to the caller after ShowDialog; it stays 0
            // unless this save runs.
            regreso = envioModelo.guardar(envio);
            // A positive id means the save worked; either way the user gets a message and the form
            // closes.
            if (regreso > 0)
            {
                MessageBox.Show("La Remisión ha sido enviada", "Envío de Remisiones");
            }
            else
            {
                MessageBox.Show("No se pudo enviar la Remisión", "Envío de Remisiones");
            }
            Close();
        }

        /// <summary>
        /// Order matters: the person and colony are ensured before the address that refers to them,
        /// and the client last.
        /// </summary>
        private void validarDatosNecesarios()
        {
            // Each check reads by id from the requisition's client and address, so those must be
            // loaded on envio.remision.
            validaPersona(envio.remision.cliente.persona.idPersona);
            validaColonia(envio.remision.domicilio.idDomicilio);
            validaDomicilio(envio.remision.domicilio.idDomicilio);
            validaCliente(envio.remision.cliente.idCliente);
        }

        /// <summary>
        /// Pattern shared by the validaX methods: read locally, and if missing, read externally,
        /// switch back to local and store it with a movement record. The external read is assumed
        /// to find the row; a null there would throw on the next line.
        /// </summary>
        private void validaCliente(long idCliente)
        {
            ClienteModelo clienteModelo = new ClienteModelo();
            clienteModelo.tipoConexion = TipoConexion.Local;
            // The local lookup comes first; the external read and the local insert run only when
            // the client is missing locally.
            Common.Entities.Cliente clienteLocal = clienteModelo.clientePorId(idCliente);
            if (clienteLocal == null)
            {
                clienteModelo.tipoConexion = TipoConexion.Externa;
                clienteLocal = clienteModelo.clientePorId(idCliente);
                clienteModelo.tipoConexion = TipoConexion.Local;
                clienteLocal.movimientoSucursal = movimientoSucursalInicializar(clienteLocal.idCliente, clienteLocal.CODIGO_MODELO, "Cliente Envio");
                // The row read externally is stored locally with the movement record built just
                // before.
                clienteModelo.guardaMigradoDescargado(clienteLocal, TipoMovimiento.Local);
            }
        }

        private void validaDomicilio(long idDomicilio)
        {
            DomicilioModelo domicilioModelo = new DomicilioModelo();
            domicilioModelo.tipoConexion = TipoConexion.Local;
            // Same local-then-external pattern as validaCliente, applied to the requisition's
            // address.
            Common.Entities.Domicilio domicilioLocal = domicilioModelo.domicilioPorId(idDomicilio);
            if (domicilioLocal == null)
            {
                domicilioModelo.tipoConexion = TipoConexion.Externa;
                domicilioLocal = domicilioModelo.domicilioPorId(idDomicilio);
                domicilioModelo.tipoConexion = TipoConexion.Local;
                domicilioLocal.movimientoSucursal = movimientoSucursalInicializar(domicilioLocal.idDomicilio, domicilioLocal.CODIGO_MODELO, "Domicilio Envio");
                domicilioModelo.guardaMigradoDescargado(domicilioLocal, TipoMovimiento.Local);
            }
        }

        /// <summary>
        /// Unlike the others, this one starts from the external address, because a locally missing
        /// address has no colony to read yet.
        /// </summary>
        private void validaColonia(long idDomicilio)
        {
            // When the external address is not found, nothing is copied and the colony check ends
            // silently.
            DomicilioModelo domicilioModelo = new DomicilioModelo();
            domicilioModelo.tipoConexion = TipoConexion.Externa;
            Common.Entities.Domicilio domicilioExterno = domicilioModelo.domicilioPorId(idDomicilio);
            if (domicilioExterno != null)
            {
                ColoniaModelo coloniaModelo = new ColoniaModelo();
                coloniaModelo.tipoConexion = TipoConexion.Local;
                // The colony id comes from the external address, so this works even when the
                // address is not yet local.
                Common.Entities.Colonia coloniaLocal = coloniaModelo.coloniaPorId(domicilioExterno.colonia.idColonia);
                if (coloniaLocal == null)
                {
                    coloniaModelo.tipoConexion = TipoConexion.Externa;
                    coloniaLocal = coloniaModelo.coloniaPorId(domicilioExterno.colonia.idColonia);
                    coloniaModelo.tipoConexion = TipoConexion.Local;
                    coloniaLocal.movimientoSucursal = movimientoSucursalInicializar(coloniaLocal.idColonia, coloniaLocal.CODIGO_MODELO, "Colonia Envio");
                    coloniaModelo.guardaMigradoDescargado(coloniaLocal, TipoMovimiento.Local);
                }
            }
        }

        private void validaPersona(long idPersona)
        {
            PersonaModelo personaModelo = new PersonaModelo();
            personaModelo.tipoConexion = TipoConexion.Local;
            // Same pattern for the client's person record; validarDatosNecesarios runs it first.
            Common.Entities.Persona personaLocal = personaModelo.personaPorId(idPersona);
            if (personaLocal == null)
            {
                personaModelo.tipoConexion = TipoConexion.Externa;
                personaLocal = personaModelo.personaPorId(idPersona);
                personaModelo.tipoConexion = TipoConexion.Local;
                personaLocal.movimientoSucursal = movimientoSucursalInicializar(personaLocal.idPersona, personaLocal.CODIGO_MODELO, "Persona Envio");
                personaModelo.guardaMigradoDescargado(personaLocal, TipoMovimiento.Local);
            }
        }

        /// <summary>
        /// Builds the automatic local movement record that goes with each migrated row;
        /// codigoModelo must be numeric text or Int32.Parse throws.
        /// </summary>
        private Common.Entities.MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            // Every field comes from fixed values or the logged-in user and branch; only the
            // entity id, model code and description text vary.
            Common.Entities.MovimientoSucursal movimientoSucursal = new Common.Entities.MovimientoSucursal();
            movimientoSucursal.idEntidad = idEntidad;
            movimientoSucursal.modoMovimiento = ModoMovimiento.Automatico;
            movimientoSucursal.tipoMovimiento = TipoMovimiento.Local;
            // Creation and modification share the same user and nearly the same time, since the
            // row is new.
            movimientoSucursal.fechaModificacion = DateTime.Now;
            movimientoSucursal.usuarioModificacion = UsuarioLoginCache.username;
            movimientoSucursal.usuarioCreacion = UsuarioLoginCache.username;
            movimientoSucursal.fechaCreacion = DateTime.Now;
            // The description becomes "Registro de " plus the caller's text, e.g. "Registro de
            // Cliente Envio".
            movimientoSucursal.descripcion = "Registro de " + descripcion;
            movimientoSucursal.codigoModelo = Int32.Parse(codigoModelo);
            // The movement is attributed to the logged-in branch, where the local copy is made.
            movimientoSucursal.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;
            movimientoSucursal.estatus = -2;
            return movimientoSucursal;
        }

        /// <summary>
        /// Collects every missing field for the current status into one message instead of stopping
        /// at the first; the form is saved only when nothing was collected.
        /// </summary>
        private bool validaEntradas()
        {
            // Stays true unless at least one message is collected below.
            bool puedeContinuar = true;
            StringBuilder ayuda = new StringBuilder();

            // Only Capturado, Cargando and En ruta have checks; any other status passes with no
            // message.
            if (envio.estatus == FlujoPedido.Capturado)
            {
                // A shipment with no products uses the same message as a missing shipping mode.
                if (envio.productosEnvio == null || envio.productosEnvio.Count() == 0)
                {
                    ayuda.Append("==>El Modo de envío\n");
                }

                // A missing selection or the -1 value are both treated as no choice, a rule shared
                // by every combo check here.
                if (cboModoEnvio.SelectedValue == null || cboModoEnvio.SelectedValue.ToString().Equals("-1"))
                {
                    ayuda.Append("==>El Modo de envío\n");
                }

                if (cboSucursalDestino.SelectedValue == null || cboSucursalDestino.SelectedValue.ToString().Equals("-1"))
                {
                    ayuda.Append("==>La sucursal destino\n");
                }

                if (txtEnvia.Text.Trim().Length == 0)
                {
                    ayuda.Append("==>La persona que envía\n");
                }

                // Mode 2 needs a payment above 0 and below the total, e.g. total 1,000.00 allows
                // 0.01 to 999.99. This check parses SelectedValue without a null guard, so it runs
                // even when the check above has already flagged a null mode.
                if (Int32.Parse(cboModoEnvio.SelectedValue.ToString()) == 2)
                {
                    // The text is parsed in full each time, e.g. with total 1,000.00, "0.00" and
                    // "1,000.00" are refused while "250.00" passes.
                    if (Double.Parse(txtAbono.Text.Trim()) == 0 || Double.Parse(txtAbono.Text.Trim()) >= envio.total)
                    {
                        ayuda.Append("==>El abono debe ser mayor a 0.00 y menor al total de la Remisión (" + txtTotal.Text + ")\n");
                    }
                }
            }

            // These checks cover exactly the fields that procesarGuardado reads when it moves the
            // shipment to En ruta.
            if (envio.estatus == FlujoPedido.Cargando)
            {
                if (txtObservacionesSalida.Text.Trim().Length == 0)
                {
                    ayuda.Append("==>Las Observaciones de salida\n");
                }

                if (cboChofer.SelectedValue == null || cboChofer.SelectedValue.ToString().Equals("-1"))
                {
                    ayuda.Append("==>El chofer\n");
                }

                if (cboCamion.SelectedValue == null || cboCamion.SelectedValue.ToString().Equals("-1"))
                {
                    ayuda.Append("==>El Camión\n");
                }

                if (cboChecador.SelectedValue == null || cboChecador.SelectedValue.ToString().Equals("-1"))
                {
                    ayuda.Append("==>El Checador\n");
                }
            }

            // These checks guard the move to Entregado; the red-folio check runs later, inside
            // procesarGuardado.
            if (envio.estatus == FlujoPedido.Enruta)
            {
                if (txtObservacionesEntrega.Text.Trim().Length == 0)
                {
                    ayuda.Append("==>Las Observaciones de Entrega\n");
                }

                // Delivery is refused while the requisition is unpaid, except for requisition type
                // 2.
                if (envio.remision != null && !envio.remision.pagado && envio.remision.tipo.idTipo != 2)
                {
                    ayuda.Append("==>La remisión debe de pagarse antes de entregarlo\n");
                }
            }

            // The inner check repeats the outer one, so the header is always added when there is
            // any message.
            if (ayuda.ToString().Trim().Length > 0)
            {
                if (ayuda.ToString().Trim().Length > 0)
                {
                    // The header is inserted at the front and a blank line is appended, so the
                    // message opens with the title followed by the list.
                    ayuda.Insert(0, "***********Información del Envío***********\n");
                    ayuda.Append("\n");
                }
                // The user sees every missing item at once, each marked with "==>".
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + ayuda.ToString(), "Envío de Remisiones");
                puedeContinuar = false;
            }
            return puedeContinuar;
        }

        /// <summary>
        /// Enabling the form depends on the product dialog's result; a false result also disables
        /// saving, so a shipment cannot be stored without products chosen.
        /// </summary>
        private void btnVerSeleccionarProductos_Click(object sender, EventArgs e)
        {
            // The requisition shipment goes to the product dialog, and the total shown below is
            // read back from envio once that dialog closes.
            frmProductosEnvio productosEnvio = new frmProductosEnvio();
            bool respuesta = productosEnvio.inicializar(envio, this);
            btnGuardar.Enabled = respuesta;
            panelOrigen.Enabled = respuesta;
            panelDestino.Enabled = respuesta;
            if (respuesta)
            {
                // Each new selection resets the amounts and the zero-amounts flag before the
                // shipping mode is chosen.
                txtTotal.Text = envio.total.ToString("N");
                txtAbono.Text = "0.00";
                txtRestan.Text = "0.00";
                chkMontosCeros.Checked = false;
                // The requisition status fixes the shipping mode and locks the combo: Pagado gives
                // mode 3, Remisionado gives mode 2 with the payment already recorded, and anything
                // else gives mode 1, or mode 4 for requisition type 2.
                if (envio.remision.estatus == EstatusVentas.Pagado || envio.remision.estatus == EstatusVentas.Remisionado)
                {
                    if (envio.remision.estatus == EstatusVentas.Pagado)
                    {
                        // Selects mode 3 by id from the shared catalog; in the handler this mode
                        // shows the full total as paid and 0.00 remaining.
                        cboModoEnvio.SelectedValue = Listas.catalogoModoEnvio().Where(x => x.idModoEnvio == 3).FirstOrDefault().idModoEnvio;
                    }
                    else if (envio.remision.estatus == EstatusVentas.Remisionado)
                    {
                        cboModoEnvio.SelectedValue = Listas.catalogoModoEnvio().Where(x => x.idModoEnvio == 2).FirstOrDefault().idModoEnvio;
                        // Payments are read for the requisition id; if there are none, the amounts
                        // set by the mode handler stay.
                        var pagosElemento = new PagoModelo().pagosElemento(envio.remision.idRemision);
                        if (pagosElemento != null && pagosElemento.Rows.Count > 0)
                        {
                            // Sums the monto column of the recorded payments, e.g. total 1,500.00
                            // with payments 500 + 250 shows 750.00 paid and 750.00 remaining.
                            var totalPagado = Convert.ToDouble(pagosElemento.Compute("SUM(monto)", string.Empty));
                            txtAbono.Text = totalPagado.ToString("N");
                            txtRestan.Text = (envio.total - totalPagado).ToString("N");
                            // Once recorded payments are shown, the payment box is locked so the
                            // typed value cannot replace them.
                            txtAbono.Enabled = false;
                        }
                    }
                    // The mode combo is locked in both the Pagado and Remisionado cases.
                    cboModoEnvio.Enabled = false;
                }
                else
                {
                    // Mode 1 is the default; requisition type 2 switches it to mode 4. Both leave
                    // the payment at 0.00 and the full total remaining.
                    int tipoEnvio = 1;
                    if (envio.remision.tipo.idTipo == 2)
                    {
                        tipoEnvio = 4;
                    }
                    cboModoEnvio.SelectedValue = Listas.catalogoModoEnvio().Where(x => x.idModoEnvio == tipoEnvio).FirstOrDefault().idModoEnvio;
                    cboModoEnvio.Enabled = false;
                    txtRestan.Text = envio.total.ToString("N");
                    txtAbono.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Each mode resets the payment and remaining fields from envio.total; only mode 2 lets the
        /// payment be typed. Setting SelectedValue in code also fires this handler, so the totals
        /// set just before it are overwritten here.
        /// </summary>
        private void cboModoEnvio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is parsed as an integer, so each catalog value must be numeric text.
            switch (Int32.Parse(cboModoEnvio.SelectedValue.ToString()))
            {
                case 1:
                    txtAbono.Enabled = false;
                    txtAbono.Text = "0.00";
                    txtRestan.Enabled = false;
                    txtRestan.Text = envio.total.ToString("N");
                    break;
                case 2:
                    txtAbono.Enabled = true;
                    txtAbono.Text = "0.00";
                    txtRestan.Enabled = false;
                    txtRestan.Text = envio.total.ToString("N");
                    break;
                case 3:
                    txtAbono.Enabled = false;
                    // Mode 3 treats the whole total as paid, e.g. total 800.00 gives payment
                    // 800.00 and remaining 0.00.
                    txtAbono.Text = envio.total.ToString("N");
                    txtRestan.Enabled = false;
                    txtRestan.Text = "0.00";
                    break;
                case 4:
                    txtAbono.Enabled = false;
                    txtAbono.Text = "0.00";
                    txtRestan.Enabled = false;
                    txtRestan.Text = envio.total.ToString("N");
                    break;
                // Any other mode id zeroes both fields and locks them.
                default:
                    txtAbono.Enabled = false;
                    txtAbono.Text = "0.00";
                    txtRestan.Enabled = false;
                    txtRestan.Text = "0.00";
                    break;
            }
        }

        private void txtAbono_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering goes to the shared Utils.soloNumerosDecimal helper, which receives
            // this handler's arguments.
            Utils.soloNumerosDecimal(sender, e);
        }

        /// <summary>
        /// Normalizes the typed payment and recomputes the remaining amount. On unparsable text
        /// TryParse leaves montoAbono at 0, so the remaining amount becomes the full total.
        /// </summary>
        private void txtAbono_Leave(object sender, EventArgs e)
        {
            double montoAbono = 0;
            // Text that parses is reformatted, e.g. "250" becomes "250.00" and, with total
            // 1,000.00, remaining becomes 750.00.
            if (!Double.TryParse(txtAbono.Text.Trim(), out montoAbono))
            {
                txtAbono.Text = "0.00";
            }
            else
            {
                txtAbono.Text = montoAbono.ToString("N");
            }
            // No upper bound is applied here; validaEntradas rejects a payment at or above the
            // total when the shipment is saved.
            txtRestan.Text = (envio.total - montoAbono).ToString("N");
        }

        private void btnVerPedido_Click(object sender, EventArgs e)
        {
            // The requisition view receives envio itself, including the product list filtered when
            // the shipment was loaded.
            frmRemision forma = new frmRemision();
            forma.inicializarEnvio(envio, this);
        }

        /// <summary>
        /// Resets the buttons, then enables per status. Customer pickup and blocking are offered
        /// only when the current branch is not the origin; terminal statuses disable saving and
        /// cancelling.
        /// </summary>
        private void cargarEstatus(FlujoPedido estatusEnvio)
        {
            // Save starts enabled and block starts disabled on each call, so the switch below only
            // turns on what the status allows.
            btnGuardar.Enabled = true;
            btnBloquear.Enabled = false;
            // Enabled here, but the pickup button stays hidden except in Impreso and Proceso,
            // where it is made visible.
            btnClienteLleva.Enabled = envio.sucursalOrigen.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal;

            switch (estatusEnvio)
            {
                case FlujoPedido.Capturado:
                    imgEstatus.Image = Presentation.Properties.Resources.envio;
                    // The button names the status it moves to, e.g. Capturado shows "Impreso" and
                    // Cargando shows "En Ruta".
                    btnGuardar.Text = "Impreso";
                    btnBloquear.Enabled = envio.sucursalOrigen.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal;
                    break;
                case FlujoPedido.Impreso:
                    btnClienteLleva.Visible = true;
                    imgEstatus.Image = Presentation.Properties.Resources.impreso;
                    btnGuardar.Text = "Proceso";
                    break;
                case FlujoPedido.Proceso:
                    btnClienteLleva.Visible = true;
                    imgEstatus.Image = Presentation.Properties.Resources.preceso;
                    btnGuardar.Text = "Cargando";
                    break;
                case FlujoPedido.Cargando:
                    imgEstatus.Image = Presentation.Properties.Resources.cargando;
                    btnGuardar.Text = "En Ruta";
                    // The shipping fields are enabled only in Cargando, since the next step is the
                    // one that saves them.
                    txtObservacionesSalida.Enabled = true;
                    cboChofer.Enabled = true;
                    cboChecador.Enabled = true;
                    cboCamion.Enabled = true;
                    break;
                case FlujoPedido.Enruta:
                    imgEstatus.Image = Presentation.Properties.Resources.ruta;
                    btnGuardar.Text = "Entregado";
                    // Only the delivery notes are enabled in En ruta; driver, truck and checker
                    // keep the values already saved.
                    txtObservacionesEntrega.Enabled = true;
                    break;
                case FlujoPedido.Entregado:
                    imgEstatus.Image = Presentation.Properties.Resources.entregado;
                    btnCancelarEnvio.Enabled = false;
                    btnGuardar.Enabled = false;
                    break;
                case FlujoPedido.Cancelado:
                    imgEstatus.Image = Presentation.Properties.Resources.canceladoGris;
                    btnGuardar.Enabled = false;
                    btnCancelarEnvio.Enabled = false;
                    break;
                case FlujoPedido.Bloqueado:
                    imgEstatus.Image = Presentation.Properties.Resources.bloqueado;
                    btnGuardar.Enabled = false;
                    btnCancelarEnvio.Enabled = false;
                    break;
                case FlujoPedido.ClienteLleva:
                    imgEstatus.Image = Presentation.Properties.Resources.envio;
                    // Pickup shows a banner with its recorded timestamp over the status image and
                    // locks both the save and cancel buttons.
                    lblCintaVacia.Text = "Cliente se lo lleva - [" + envio.fechaClienteLleva.ToString() + "]";
                    lblCintaVacia.Visible = true;
                    btnGuardar.Enabled = false;
                    btnCancelarEnvio.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// validarFolioCapturado returning more than 0 means red folios are still pending; only
        /// then is the capture dialog shown.
        /// </summary>
        private bool validacionFoliosRojos()
        {
            // The pending count is checked for this requisition in the shipment context.
            int validar = folioRojoModelo.validarFolioCapturado(envio.remision.idRemision, Elemento.Envio);
            if (validar > 0)
            {
                MessageBox.Show("No se han capturado los folios rojos de la remisión actual. Éste proceso es necesario para poder terminar el flujo.", this.Text);
                frmFolioRojo folios = new frmFolioRojo();
                bool inicializarFolios = folios.inicializar(envio.remision.idRemision, Elemento.Envio, "VEN_REM_F_ROJO", this, false);
                // When the capture dialog returns false, the caller stops; when nothing is
                // pending, the method returns true without showing anything.
                if (!inicializarFolios)
                {
                    MessageBox.Show("No se capturaron los folios rojos para la remisión, no se puede continuar con el proceso.", this.Text);
                    return false;
                }
            }
            return true;
        }

        private void btnCancelarEnvio_Click(object sender, EventArgs e)
        {
            // Cancellation needs the red folios too, and this check runs before the trip number
            // check and the authorization.
            if (!validacionFoliosRojos())
            {
                return;
            }

            // Only trip number 1 can be cancelled; later trips are rejected before asking for
            // authorization.
            if (envio.numeroViaje > 1)
            {
                MessageBox.Show("Solo se puede cancelar el Número de Viaje 1.", this.Text);
                return;
            }

            cancelar();
        }

        /// <summary>
        /// Cancelling needs the VEN_ENV_CANCELAR permission and a comment; the motive and the
        /// authorizing user come from that dialog, not from the logged-in user.
        /// </summary>
        private void cancelar()
        {
            // The dialog requires comments for this permission, so an authorized result carries a
            // motive.
            Common.Objetos.CancelacionDTO cancelacionRespuetsa = autorizar("VEN_ENV_CANCELAR", true);
            if (!cancelacionRespuetsa.autorizado)
            {
                return;
            }

            // The status and cancellation data are set on envio before the model call, whatever
            // that call returns.
            envio.estatus = FlujoPedido.Cancelado;
            envio.motivoCancelacion = cancelacionRespuetsa.motivo;
            envio.usuarioCancelacion = cancelacionRespuetsa.usuario;
            envio.fechaCancelacion = DateTime.Now;
            if (envio.sucursalDestino.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal)
            {
                envio.tipo = TipoEnvio.Destino;
            }
            // A result of 0 or less stops here, so no requisition is touched and the buttons are
            // not refreshed.
            int cancelado = envioModelo.cancelarEnvio(envio);
            // The linked requisition is cancelled and reprinted only if the shipment cancellation
            // was stored.
            if (cancelado > 0)
            {
                cancelarRequisiciones(envio.idEnvio);
                // Refreshing the buttons in Cancelado disables save and cancel while the dialog
                // stays open.
                cargarEstatus(envio.estatus);
            }
        }

        /// <summary>
        /// Looks up the requisition whose origin is this shipment; if none exists nothing else is
        /// cancelled.
        /// </summary>
        private void cancelarRequisiciones(long idEnvio)
        {
            // Finds the requisition linked to this shipment id through a model created with its
            // default connection.
            RequisicionModelo modelo = new RequisicionModelo();
            var requisicion = modelo.buscarPorIdOrigen(idEnvio);
            if (requisicion != null)
            {
                // The user is warned with the five-digit requisition number before the change is
                // saved.
                Mensajes.alert(String.Format("La requisición {0:00000} será cancelada.", requisicion.consecutivo), this.Text);
                requisicion.estatus = EstatusRequisicion.Cancelada;
                // The status comment cites the shipment's requisition number, e.g. "Cancelacion de
                // frente 00042".
                requisicion.comentariosEstatus = String.Format("Cancelacion de frente {0:00000}", envio.remision.consecutivo);
                requisicion.fechaModificacion = DateTime.Now;
                requisicion.usuarioModificacion = UsuarioLoginCache.username;
                // The model result decides whether the cancellation slip is printed; a result of 0
                // or less prints nothing.
                var estatus = modelo.guardar(requisicion);
                if (estatus > 0)
                {
                    // Reached only after a successful save, so the requisition is printed as
                    // CANCELADA only when it was stored.
                    if (requisicion.estatus == EstatusRequisicion.Cancelada)
                    {
                        imprimir("CANCELADA", false, requisicion);
                    }
                }
            }
        }

        private void imprimir(string textoEstatus, bool reimpresion, Requisicion requisicion)
        {
            // Uses the printer configured for "impresoraRequisicion"; without one the user is
            // warned and nothing is printed, while the cancellation stays in place.
            ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraRequisicion")).FirstOrDefault();
            if (impresora != null)
            {
                // Prints the requisition with the given status text; the cancel path passes
                // "CANCELADA" and no reprint.
                ImpresionTicket.impresionRequisicion(impresora, requisicion, textoEstatus, reimpresion);
            }
            else
            {
                Mensajes.alert("No se ha configurado una impresora para las requisiciones, favor de validar.", this.Text);
            }
        }

        private Common.Objetos.CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            // The confirmation dialog checks the permission and, when asked, collects comments;
            // its result carries the authorization flag, motive and user.
            frmConfirmarAccion autorizaciones = new frmConfirmarAccion();
            Common.Objetos.CancelacionDTO cancelacionRespueta = autorizaciones.confirmarAccion(permisoValidar, requiereComentarios, this);
            return cancelacionRespueta;
        }

        /// <summary>
        /// Blocking is allowed only from Capturado, Cancelado or Bloqueado, and only after a Yes
        /// confirmation.
        /// </summary>
        private void btnBloquear_Click(object sender, EventArgs e)
        {
            // Also reachable while cargarEstatus leaves the button enabled, so the current status
            // is checked again here.
            if (envio.estatus != FlujoPedido.Capturado && envio.estatus != FlujoPedido.Cancelado && envio.estatus != FlujoPedido.Bloqueado)
            {
                Mensajes.alert("El Bloqueo solo puede realizarse cuando el Envio no ha sido Impreso. \nFavor de validar", this.Text);
                return;
            }

            // Any answer other than No goes ahead, so only an explicit No cancels the block.
            if (MessageBox.Show(String.Format("¿Confirma que desea bloquear el envio {0}?.", lblFolioRemision.Text), this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            // The target status is passed in, so procesarGuardado takes its Bloqueado branch
            // instead of the current status's branch.
            procesarGuardado(FlujoPedido.Bloqueado);
        }

        /// <summary>
        /// Customer pickup follows the same payment rule as delivery: an unpaid requisition is
        /// refused unless it is type 2.
        /// </summary>
        private void btnClienteLleva_Click(object sender, EventArgs e)
        {
            // The check is skipped when envio.remision is null, so the confirmation is still
            // asked.
            if (envio.remision != null && !envio.remision.pagado && envio.remision.tipo.idTipo != 2)
            {
                Mensajes.alert("Ésta acción requiere que la remisión esté pagada.", this.Text);
                return;
            }

            if (MessageBox.Show("¿Confirma que desea marcar el flujo del envío como Cliente se lo Lleva?.", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            // Sets ClienteLleva, stores it under the logged-in user, and closes the form.
            procesarGuardado(FlujoPedido.ClienteLleva);
        }

        /// <summary>
        /// The label is shown only for requisitions paid at another branch. Direct payments are
        /// read first, then consolidated ones, and the flag tells the payment form which source was
        /// used.
        /// </summary>
        private void lblEstatus_DoubleClick(object sender, EventArgs e)
        {
            // A double click on a hidden label does nothing, so payments can only be opened for a
            // requisition paid at another branch.
            if (lblEstatus.Visible)
            {
                Cursor.Current = Cursors.WaitCursor;
                bool existePagos = false;
                bool pagosPorConsolidado = false;
                PagoModelo pagoModelo = new PagoModelo();
                pagoModelo.tipoConexion = TipoConexion.Local;
                // Direct payments are read over the local connection; the consolidated search
                // below reuses the same model instance.
                System.Data.DataTable pagosElemento = pagoModelo.pagosElemento(envio.remision.idRemision);
                Cursor.Current = Cursors.Default;

                if (pagosElemento != null && pagosElemento.Rows.Count > 0)
                {
                    existePagos = true;
                }
                else
                {
                    // Consolidated payments are read only when the direct read returned nothing.
                    pagosElemento = pagoModelo.buscarPagoConsolidado(envio.remision.idRemision);
                    if (pagosElemento != null && pagosElemento.Rows.Count > 0)
                    {
                        existePagos = true;
                        pagosPorConsolidado = true;
                    }
                }

                if (existePagos)
                {
                    frmPagar forma = new frmPagar();
                    forma.cargarPagosFrente(envio.remision, pagosPorConsolidado, this);
                    // The payment form is disposed once its call returns, so only that call's UI
                    // is shown.
                    forma.Dispose();
                }
            }
        }

        /// <summary>
        /// Releases the designer components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Besides creating and placing the controls, it wires every handler this
        /// form relies on, sets KeyPreview so Escape reaches frmEnvios_KeyDown, and sets the
        /// disabled, read-only and hidden starting states that the entry points then adjust.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEnvios));
            this.panelOrigen = new System.Windows.Forms.Panel();
            this.txtRestan = new System.Windows.Forms.TextBox();
            this.lblRestan = new System.Windows.Forms.Label();
            this.txtAbono = new System.Windows.Forms.TextBox();
            this.lblAbono = new System.Windows.Forms.Label();
            this.lblModoEnvio = new System.Windows.Forms.Label();
            this.cboModoEnvio = new System.Windows.Forms.ComboBox();
            this.txtFechaEntrega = new System.Windows.Forms.TextBox();
            this.lblFechaEntrega = new System.Windows.Forms.Label();
            this.txtFechaRemision = new System.Windows.Forms.TextBox();
            this.lblfechaRemision = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtSucursalOrigen = new System.Windows.Forms.TextBox();
            this.lblSucursalOrigen = new System.Windows.Forms.Label();
            this.chkMontosCeros = new System.Windows.Forms.CheckBox();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.lblCliente = new System.Windows.Forms.Label();
            this.cboTipoRemision = new System.Windows.Forms.ComboBox();
            this.lblTipoRemision = new System.Windows.Forms.Label();
            this.lblFolioRemision = new System.Windows.Forms.Label();
            this.panelDestino = new System.Windows.Forms.Panel();
            this.txtEnvia = new System.Windows.Forms.TextBox();
            this.lblEnvia = new System.Windows.Forms.Label();
            this.lblSucursalDestino = new System.Windows.Forms.Label();
            this.cboSucursalDestino = new System.Windows.Forms.ComboBox();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.panelEnvio = new System.Windows.Forms.Panel();
            this.cboChecador = new System.Windows.Forms.ComboBox();
            this.cboCamion = new System.Windows.Forms.ComboBox();
            this.cboChofer = new System.Windows.Forms.ComboBox();
            this.lblCamion = new System.Windows.Forms.Label();
            this.lblChecador = new System.Windows.Forms.Label();
            this.lblChofer = new System.Windows.Forms.Label();
            this.txtObservacionesEntrega = new System.Windows.Forms.TextBox();
            this.lblObservacionesEntrega = new System.Windows.Forms.Label();
            this.txtObservacionesSalida = new System.Windows.Forms.TextBox();
            this.lblObservacionesSalida = new System.Windows.Forms.Label();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnCancelarEnvio = new System.Windows.Forms.Button();
            this.btnVerPedido = new System.Windows.Forms.Button();
            this.btnBloquear = new System.Windows.Forms.Button();
            this.btnClienteLleva = new System.Windows.Forms.Button();
            this.btnVerSeleccionarProductos = new System.Windows.Forms.Button();
            this.imgEstatus = new System.Windows.Forms.PictureBox();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.lblCintaVacia = new System.Windows.Forms.Label();
            this.lblFechaEnvio = new System.Windows.Forms.Label();
            this.panelOrigen.SuspendLayout();
            this.panelDestino.SuspendLayout();
            this.panelEnvio.SuspendLayout();
            this.layoutBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgEstatus)).BeginInit();
            this.SuspendLayout();
            // 
            // panelOrigen
            // 
            this.panelOrigen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOrigen.Controls.Add(this.txtRestan);
            this.panelOrigen.Controls.Add(this.lblRestan);
            this.panelOrigen.Controls.Add(this.txtAbono);
            this.panelOrigen.Controls.Add(this.lblAbono);
            this.panelOrigen.Controls.Add(this.lblModoEnvio);
            this.panelOrigen.Controls.Add(this.cboModoEnvio);
            this.panelOrigen.Controls.Add(this.txtFechaEntrega);
            this.panelOrigen.Controls.Add(this.lblFechaEntrega);
            this.panelOrigen.Controls.Add(this.txtFechaRemision);
            this.panelOrigen.Controls.Add(this.lblfechaRemision);
            this.panelOrigen.Controls.Add(this.txtTotal);
            this.panelOrigen.Controls.Add(this.lblTotal);
            this.panelOrigen.Controls.Add(this.txtSucursalOrigen);
            this.panelOrigen.Controls.Add(this.lblSucursalOrigen);
            this.panelOrigen.Controls.Add(this.chkMontosCeros);
            this.panelOrigen.Controls.Add(this.txtCliente);
            this.panelOrigen.Controls.Add(this.lblCliente);
            this.panelOrigen.Enabled = false;
            this.panelOrigen.Location = new System.Drawing.Point(9, 42);
            this.panelOrigen.Name = "panelOrigen";
            this.panelOrigen.Size = new System.Drawing.Size(671, 145);
            this.panelOrigen.TabIndex = 25;
            this.panelOrigen.TabStop = true;
            // 
            // txtRestan
            // 
            this.txtRestan.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRestan.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRestan.Location = new System.Drawing.Point(361, 109);
            this.txtRestan.MaxLength = 9;
            this.txtRestan.Name = "txtRestan";
            this.txtRestan.ReadOnly = true;
            this.txtRestan.Size = new System.Drawing.Size(138, 24);
            this.txtRestan.TabIndex = 7;
            this.txtRestan.Text = "0.00";
            this.txtRestan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRestan
            // 
            this.lblRestan.AutoSize = true;
            this.lblRestan.BackColor = System.Drawing.Color.Transparent;
            this.lblRestan.Location = new System.Drawing.Point(358, 93);
            this.lblRestan.Name = "lblRestan";
            this.lblRestan.Size = new System.Drawing.Size(41, 13);
            this.lblRestan.TabIndex = 118;
            this.lblRestan.Text = "Restan";
            // 
            // txtAbono
            // 
            this.txtAbono.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtAbono.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtAbono.Location = new System.Drawing.Point(207, 109);
            this.txtAbono.MaxLength = 9;
            this.txtAbono.Name = "txtAbono";
            this.txtAbono.Size = new System.Drawing.Size(138, 24);
            this.txtAbono.TabIndex = 6;
            this.txtAbono.Text = "0.00";
            this.txtAbono.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAbono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAbono_KeyPress);
            this.txtAbono.Leave += new System.EventHandler(this.txtAbono_Leave);
            // 
            // lblAbono
            // 
            this.lblAbono.AutoSize = true;
            this.lblAbono.BackColor = System.Drawing.Color.Transparent;
            this.lblAbono.Location = new System.Drawing.Point(204, 93);
            this.lblAbono.Name = "lblAbono";
            this.lblAbono.Size = new System.Drawing.Size(38, 13);
            this.lblAbono.TabIndex = 116;
            this.lblAbono.Text = "Abono";
            // 
            // lblModoEnvio
            // 
            this.lblModoEnvio.AutoSize = true;
            this.lblModoEnvio.BackColor = System.Drawing.Color.Transparent;
            this.lblModoEnvio.Location = new System.Drawing.Point(7, 93);
            this.lblModoEnvio.Name = "lblModoEnvio";
            this.lblModoEnvio.Size = new System.Drawing.Size(66, 13);
            this.lblModoEnvio.TabIndex = 114;
            this.lblModoEnvio.Text = "Modo Envío";
            // 
            // cboModoEnvio
            // 
            this.cboModoEnvio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModoEnvio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboModoEnvio.FormattingEnabled = true;
            this.cboModoEnvio.Items.AddRange(new object[] {
            "Por Cobrar",
            "Pago parcial",
            "Pagado",
            "Por Firma"});
            this.cboModoEnvio.Location = new System.Drawing.Point(10, 109);
            this.cboModoEnvio.Name = "cboModoEnvio";
            this.cboModoEnvio.Size = new System.Drawing.Size(191, 24);
            this.cboModoEnvio.TabIndex = 5;
            this.cboModoEnvio.SelectedIndexChanged += new System.EventHandler(this.cboModoEnvio_SelectedIndexChanged);
            // 
            // txtFechaEntrega
            // 
            this.txtFechaEntrega.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtFechaEntrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtFechaEntrega.Location = new System.Drawing.Point(376, 23);
            this.txtFechaEntrega.MaxLength = 6;
            this.txtFechaEntrega.Name = "txtFechaEntrega";
            this.txtFechaEntrega.ReadOnly = true;
            this.txtFechaEntrega.Size = new System.Drawing.Size(141, 24);
            this.txtFechaEntrega.TabIndex = 2;
            // 
            // lblFechaEntrega
            // 
            this.lblFechaEntrega.AutoSize = true;
            this.lblFechaEntrega.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaEntrega.Location = new System.Drawing.Point(373, 7);
            this.lblFechaEntrega.Name = "lblFechaEntrega";
            this.lblFechaEntrega.Size = new System.Drawing.Size(76, 13);
            this.lblFechaEntrega.TabIndex = 52;
            this.lblFechaEntrega.Text = "Fecha entrega";
            // 
            // txtFechaRemision
            // 
            this.txtFechaRemision.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtFechaRemision.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtFechaRemision.Location = new System.Drawing.Point(252, 23);
            this.txtFechaRemision.MaxLength = 6;
            this.txtFechaRemision.Name = "txtFechaRemision";
            this.txtFechaRemision.ReadOnly = true;
            this.txtFechaRemision.Size = new System.Drawing.Size(118, 24);
            this.txtFechaRemision.TabIndex = 1;
            // 
            // lblfechaRemision
            // 
            this.lblfechaRemision.AutoSize = true;
            this.lblfechaRemision.BackColor = System.Drawing.Color.Transparent;
            this.lblfechaRemision.Location = new System.Drawing.Point(249, 7);
            this.lblfechaRemision.Name = "lblfechaRemision";
            this.lblfechaRemision.Size = new System.Drawing.Size(37, 13);
            this.lblfechaRemision.TabIndex = 50;
            this.lblfechaRemision.Text = "Fecha";
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtTotal.Location = new System.Drawing.Point(523, 23);
            this.txtTotal.MaxLength = 9;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(139, 24);
            this.txtTotal.TabIndex = 3;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Location = new System.Drawing.Point(520, 7);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(31, 13);
            this.lblTotal.TabIndex = 46;
            this.lblTotal.Text = "Total";
            // 
            // txtSucursalOrigen
            // 
            this.txtSucursalOrigen.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtSucursalOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtSucursalOrigen.Location = new System.Drawing.Point(10, 23);
            this.txtSucursalOrigen.MaxLength = 6;
            this.txtSucursalOrigen.Name = "txtSucursalOrigen";
            this.txtSucursalOrigen.ReadOnly = true;
            this.txtSucursalOrigen.Size = new System.Drawing.Size(236, 24);
            this.txtSucursalOrigen.TabIndex = 0;
            // 
            // lblSucursalOrigen
            // 
            this.lblSucursalOrigen.AutoSize = true;
            this.lblSucursalOrigen.BackColor = System.Drawing.Color.Transparent;
            this.lblSucursalOrigen.Location = new System.Drawing.Point(7, 7);
            this.lblSucursalOrigen.Name = "lblSucursalOrigen";
            this.lblSucursalOrigen.Size = new System.Drawing.Size(80, 13);
            this.lblSucursalOrigen.TabIndex = 40;
            this.lblSucursalOrigen.Text = "Sucursal origen";
            // 
            // chkMontosCeros
            // 
            this.chkMontosCeros.AutoSize = true;
            this.chkMontosCeros.BackColor = System.Drawing.Color.Transparent;
            this.chkMontosCeros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkMontosCeros.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.chkMontosCeros.Location = new System.Drawing.Point(523, 110);
            this.chkMontosCeros.Name = "chkMontosCeros";
            this.chkMontosCeros.Size = new System.Drawing.Size(132, 23);
            this.chkMontosCeros.TabIndex = 8;
            this.chkMontosCeros.Text = "Montos Ceros";
            this.chkMontosCeros.UseVisualStyleBackColor = false;
            // 
            // txtCliente
            // 
            this.txtCliente.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCliente.Location = new System.Drawing.Point(10, 66);
            this.txtCliente.MaxLength = 110;
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.ReadOnly = true;
            this.txtCliente.Size = new System.Drawing.Size(652, 24);
            this.txtCliente.TabIndex = 4;
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.BackColor = System.Drawing.Color.Transparent;
            this.lblCliente.Location = new System.Drawing.Point(7, 50);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(39, 13);
            this.lblCliente.TabIndex = 9;
            this.lblCliente.Text = "Cliente";
            // 
            // cboTipoRemision
            // 
            this.cboTipoRemision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoRemision.Enabled = false;
            this.cboTipoRemision.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.cboTipoRemision.FormattingEnabled = true;
            this.cboTipoRemision.Location = new System.Drawing.Point(58, 7);
            this.cboTipoRemision.Name = "cboTipoRemision";
            this.cboTipoRemision.Size = new System.Drawing.Size(154, 28);
            this.cboTipoRemision.TabIndex = 27;
            // 
            // lblTipoRemision
            // 
            this.lblTipoRemision.AutoSize = true;
            this.lblTipoRemision.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoRemision.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoRemision.Location = new System.Drawing.Point(6, 9);
            this.lblTipoRemision.Name = "lblTipoRemision";
            this.lblTipoRemision.Size = new System.Drawing.Size(43, 20);
            this.lblTipoRemision.TabIndex = 28;
            this.lblTipoRemision.Text = "Tipo";
            // 
            // lblFolioRemision
            // 
            this.lblFolioRemision.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblFolioRemision.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.lblFolioRemision.Location = new System.Drawing.Point(567, 5);
            this.lblFolioRemision.Name = "lblFolioRemision";
            this.lblFolioRemision.Size = new System.Drawing.Size(113, 31);
            this.lblFolioRemision.TabIndex = 112;
            this.lblFolioRemision.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelDestino
            // 
            this.panelDestino.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDestino.Controls.Add(this.txtEnvia);
            this.panelDestino.Controls.Add(this.lblEnvia);
            this.panelDestino.Controls.Add(this.lblSucursalDestino);
            this.panelDestino.Controls.Add(this.cboSucursalDestino);
            this.panelDestino.Controls.Add(this.txtComentarios);
            this.panelDestino.Controls.Add(this.lblComentarios);
            this.panelDestino.Enabled = false;
            this.panelDestino.Location = new System.Drawing.Point(9, 208);
            this.panelDestino.Name = "panelDestino";
            this.panelDestino.Size = new System.Drawing.Size(671, 144);
            this.panelDestino.TabIndex = 113;
            this.panelDestino.TabStop = true;
            // 
            // txtEnvia
            // 
            this.txtEnvia.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtEnvia.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtEnvia.Location = new System.Drawing.Point(320, 23);
            this.txtEnvia.MaxLength = 20;
            this.txtEnvia.Name = "txtEnvia";
            this.txtEnvia.Size = new System.Drawing.Size(342, 24);
            this.txtEnvia.TabIndex = 11;
            // 
            // lblEnvia
            // 
            this.lblEnvia.AutoSize = true;
            this.lblEnvia.BackColor = System.Drawing.Color.Transparent;
            this.lblEnvia.Location = new System.Drawing.Point(317, 7);
            this.lblEnvia.Name = "lblEnvia";
            this.lblEnvia.Size = new System.Drawing.Size(36, 13);
            this.lblEnvia.TabIndex = 120;
            this.lblEnvia.Text = "Envía";
            // 
            // lblSucursalDestino
            // 
            this.lblSucursalDestino.AutoSize = true;
            this.lblSucursalDestino.BackColor = System.Drawing.Color.Transparent;
            this.lblSucursalDestino.Location = new System.Drawing.Point(7, 7);
            this.lblSucursalDestino.Name = "lblSucursalDestino";
            this.lblSucursalDestino.Size = new System.Drawing.Size(85, 13);
            this.lblSucursalDestino.TabIndex = 114;
            this.lblSucursalDestino.Text = "Sucursal destino";
            // 
            // cboSucursalDestino
            // 
            this.cboSucursalDestino.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursalDestino.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboSucursalDestino.FormattingEnabled = true;
            this.cboSucursalDestino.Location = new System.Drawing.Point(10, 23);
            this.cboSucursalDestino.Name = "cboSucursalDestino";
            this.cboSucursalDestino.Size = new System.Drawing.Size(304, 24);
            this.cboSucursalDestino.TabIndex = 9;
            // 
            // txtComentarios
            // 
            this.txtComentarios.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtComentarios.Location = new System.Drawing.Point(10, 66);
            this.txtComentarios.MaxLength = 140;
            this.txtComentarios.Multiline = true;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(652, 66);
            this.txtComentarios.TabIndex = 12;
            // 
            // lblComentarios
            // 
            this.lblComentarios.AutoSize = true;
            this.lblComentarios.BackColor = System.Drawing.Color.Transparent;
            this.lblComentarios.Location = new System.Drawing.Point(7, 50);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.Size = new System.Drawing.Size(65, 13);
            this.lblComentarios.TabIndex = 9;
            this.lblComentarios.Text = "Comentarios";
            // 
            // panelEnvio
            // 
            this.panelEnvio.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelEnvio.Controls.Add(this.cboChecador);
            this.panelEnvio.Controls.Add(this.cboCamion);
            this.panelEnvio.Controls.Add(this.cboChofer);
            this.panelEnvio.Controls.Add(this.lblCamion);
            this.panelEnvio.Controls.Add(this.lblChecador);
            this.panelEnvio.Controls.Add(this.lblChofer);
            this.panelEnvio.Controls.Add(this.txtObservacionesEntrega);
            this.panelEnvio.Controls.Add(this.lblObservacionesEntrega);
            this.panelEnvio.Controls.Add(this.txtObservacionesSalida);
            this.panelEnvio.Controls.Add(this.lblObservacionesSalida);
            this.panelEnvio.Location = new System.Drawing.Point(9, 404);
            this.panelEnvio.Name = "panelEnvio";
            this.panelEnvio.Size = new System.Drawing.Size(671, 146);
            this.panelEnvio.TabIndex = 115;
            this.panelEnvio.TabStop = true;
            // 
            // cboChecador
            // 
            this.cboChecador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChecador.Enabled = false;
            this.cboChecador.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboChecador.FormattingEnabled = true;
            this.cboChecador.Location = new System.Drawing.Point(392, 67);
            this.cboChecador.Name = "cboChecador";
            this.cboChecador.Size = new System.Drawing.Size(270, 24);
            this.cboChecador.TabIndex = 145;
            // 
            // cboCamion
            // 
            this.cboCamion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCamion.Enabled = false;
            this.cboCamion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboCamion.FormattingEnabled = true;
            this.cboCamion.Location = new System.Drawing.Point(304, 67);
            this.cboCamion.Name = "cboCamion";
            this.cboCamion.Size = new System.Drawing.Size(82, 24);
            this.cboCamion.TabIndex = 144;
            // 
            // cboChofer
            // 
            this.cboChofer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChofer.Enabled = false;
            this.cboChofer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboChofer.FormattingEnabled = true;
            this.cboChofer.Location = new System.Drawing.Point(9, 67);
            this.cboChofer.Name = "cboChofer";
            this.cboChofer.Size = new System.Drawing.Size(289, 24);
            this.cboChofer.TabIndex = 143;
            // 
            // lblCamion
            // 
            this.lblCamion.AutoSize = true;
            this.lblCamion.BackColor = System.Drawing.Color.Transparent;
            this.lblCamion.Location = new System.Drawing.Point(301, 51);
            this.lblCamion.Name = "lblCamion";
            this.lblCamion.Size = new System.Drawing.Size(42, 13);
            this.lblCamion.TabIndex = 142;
            this.lblCamion.Text = "Camión";
            // 
            // lblChecador
            // 
            this.lblChecador.AutoSize = true;
            this.lblChecador.BackColor = System.Drawing.Color.Transparent;
            this.lblChecador.Location = new System.Drawing.Point(389, 51);
            this.lblChecador.Name = "lblChecador";
            this.lblChecador.Size = new System.Drawing.Size(53, 13);
            this.lblChecador.TabIndex = 141;
            this.lblChecador.Text = "Checador";
            // 
            // lblChofer
            // 
            this.lblChofer.AutoSize = true;
            this.lblChofer.BackColor = System.Drawing.Color.Transparent;
            this.lblChofer.Location = new System.Drawing.Point(8, 51);
            this.lblChofer.Name = "lblChofer";
            this.lblChofer.Size = new System.Drawing.Size(38, 13);
            this.lblChofer.TabIndex = 140;
            this.lblChofer.Text = "Chofer";
            // 
            // txtObservacionesEntrega
            // 
            this.txtObservacionesEntrega.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtObservacionesEntrega.Enabled = false;
            this.txtObservacionesEntrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtObservacionesEntrega.Location = new System.Drawing.Point(10, 109);
            this.txtObservacionesEntrega.MaxLength = 140;
            this.txtObservacionesEntrega.Name = "txtObservacionesEntrega";
            this.txtObservacionesEntrega.Size = new System.Drawing.Size(652, 24);
            this.txtObservacionesEntrega.TabIndex = 16;
            // 
            // lblObservacionesEntrega
            // 
            this.lblObservacionesEntrega.AutoSize = true;
            this.lblObservacionesEntrega.BackColor = System.Drawing.Color.Transparent;
            this.lblObservacionesEntrega.Location = new System.Drawing.Point(7, 93);
            this.lblObservacionesEntrega.Name = "lblObservacionesEntrega";
            this.lblObservacionesEntrega.Size = new System.Drawing.Size(133, 13);
            this.lblObservacionesEntrega.TabIndex = 13;
            this.lblObservacionesEntrega.Text = "Observaciones de Entrega";
            // 
            // txtObservacionesSalida
            // 
            this.txtObservacionesSalida.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtObservacionesSalida.Enabled = false;
            this.txtObservacionesSalida.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtObservacionesSalida.Location = new System.Drawing.Point(10, 23);
            this.txtObservacionesSalida.MaxLength = 140;
            this.txtObservacionesSalida.Name = "txtObservacionesSalida";
            this.txtObservacionesSalida.Size = new System.Drawing.Size(652, 24);
            this.txtObservacionesSalida.TabIndex = 13;
            // 
            // lblObservacionesSalida
            // 
            this.lblObservacionesSalida.AutoSize = true;
            this.lblObservacionesSalida.BackColor = System.Drawing.Color.Transparent;
            this.lblObservacionesSalida.Location = new System.Drawing.Point(7, 7);
            this.lblObservacionesSalida.Name = "lblObservacionesSalida";
            this.lblObservacionesSalida.Size = new System.Drawing.Size(125, 13);
            this.lblObservacionesSalida.TabIndex = 11;
            this.lblObservacionesSalida.Text = "Observaciones de Salida";
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnCancelarEnvio);
            this.layoutBotones.Controls.Add(this.btnVerPedido);
            this.layoutBotones.Controls.Add(this.btnBloquear);
            this.layoutBotones.Controls.Add(this.btnClienteLleva);
            this.layoutBotones.Location = new System.Drawing.Point(1, 556);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.layoutBotones.Size = new System.Drawing.Size(679, 45);
            this.layoutBotones.TabIndex = 120;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Enabled = false;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(548, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(128, 41);
            this.btnGuardar.TabIndex = 19;
            this.btnGuardar.Text = "&Aceptar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnCancelarEnvio
            // 
            this.btnCancelarEnvio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelarEnvio.Enabled = false;
            this.btnCancelarEnvio.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancelarEnvio.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelarEnvio.Image")));
            this.btnCancelarEnvio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelarEnvio.Location = new System.Drawing.Point(424, 3);
            this.btnCancelarEnvio.Name = "btnCancelarEnvio";
            this.btnCancelarEnvio.Size = new System.Drawing.Size(118, 41);
            this.btnCancelarEnvio.TabIndex = 18;
            this.btnCancelarEnvio.Text = "Cancela&r";
            this.btnCancelarEnvio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelarEnvio.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCancelarEnvio.UseVisualStyleBackColor = true;
            this.btnCancelarEnvio.Click += new System.EventHandler(this.btnCancelarEnvio_Click);
            // 
            // btnVerPedido
            // 
            this.btnVerPedido.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVerPedido.Enabled = false;
            this.btnVerPedido.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnVerPedido.Image = ((System.Drawing.Image)(resources.GetObject("btnVerPedido.Image")));
            this.btnVerPedido.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVerPedido.Location = new System.Drawing.Point(338, 3);
            this.btnVerPedido.Name = "btnVerPedido";
            this.btnVerPedido.Size = new System.Drawing.Size(80, 41);
            this.btnVerPedido.TabIndex = 17;
            this.btnVerPedido.Text = "&Ver";
            this.btnVerPedido.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVerPedido.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnVerPedido.UseVisualStyleBackColor = true;
            this.btnVerPedido.Click += new System.EventHandler(this.btnVerPedido_Click);
            // 
            // btnBloquear
            // 
            this.btnBloquear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBloquear.Enabled = false;
            this.btnBloquear.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnBloquear.Image = ((System.Drawing.Image)(resources.GetObject("btnBloquear.Image")));
            this.btnBloquear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBloquear.Location = new System.Drawing.Point(206, 3);
            this.btnBloquear.Name = "btnBloquear";
            this.btnBloquear.Size = new System.Drawing.Size(126, 41);
            this.btnBloquear.TabIndex = 21;
            this.btnBloquear.Text = "&Bloquear";
            this.btnBloquear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBloquear.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBloquear.UseVisualStyleBackColor = true;
            this.btnBloquear.Click += new System.EventHandler(this.btnBloquear_Click);
            // 
            // btnClienteLleva
            // 
            this.btnClienteLleva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClienteLleva.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnClienteLleva.Image = ((System.Drawing.Image)(resources.GetObject("btnClienteLleva.Image")));
            this.btnClienteLleva.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClienteLleva.Location = new System.Drawing.Point(96, 3);
            this.btnClienteLleva.Name = "btnClienteLleva";
            this.btnClienteLleva.Size = new System.Drawing.Size(104, 41);
            this.btnClienteLleva.TabIndex = 22;
            this.btnClienteLleva.Text = "&Cliente";
            this.btnClienteLleva.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClienteLleva.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnClienteLleva.UseVisualStyleBackColor = true;
            this.btnClienteLleva.Visible = false;
            this.btnClienteLleva.Click += new System.EventHandler(this.btnClienteLleva_Click);
            // 
            // btnVerSeleccionarProductos
            // 
            this.btnVerSeleccionarProductos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVerSeleccionarProductos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnVerSeleccionarProductos.Image = ((System.Drawing.Image)(resources.GetObject("btnVerSeleccionarProductos.Image")));
            this.btnVerSeleccionarProductos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVerSeleccionarProductos.Location = new System.Drawing.Point(215, 4);
            this.btnVerSeleccionarProductos.Name = "btnVerSeleccionarProductos";
            this.btnVerSeleccionarProductos.Size = new System.Drawing.Size(119, 33);
            this.btnVerSeleccionarProductos.TabIndex = 121;
            this.btnVerSeleccionarProductos.Text = "Productos";
            this.btnVerSeleccionarProductos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVerSeleccionarProductos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnVerSeleccionarProductos.UseVisualStyleBackColor = true;
            this.btnVerSeleccionarProductos.Click += new System.EventHandler(this.btnVerSeleccionarProductos_Click);
            // 
            // imgEstatus
            // 
            this.imgEstatus.BackColor = System.Drawing.Color.Transparent;
            this.imgEstatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imgEstatus.Image = Presentation.Properties.Resources.envio;
            this.imgEstatus.Location = new System.Drawing.Point(9, 358);
            this.imgEstatus.Name = "imgEstatus";
            this.imgEstatus.Size = new System.Drawing.Size(676, 42);
            this.imgEstatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgEstatus.TabIndex = 118;
            this.imgEstatus.TabStop = false;
            // 
            // lblEstatus
            // 
            this.lblEstatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEstatus.BackColor = System.Drawing.Color.SeaGreen;
            this.lblEstatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEstatus.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold);
            this.lblEstatus.ForeColor = System.Drawing.Color.White;
            this.lblEstatus.Location = new System.Drawing.Point(9, 182);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(671, 33);
            this.lblEstatus.TabIndex = 122;
            this.lblEstatus.Text = "Pagado en sucursal destino ";
            this.lblEstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstatus.Visible = false;
            this.lblEstatus.DoubleClick += new System.EventHandler(this.lblEstatus_DoubleClick);
            // 
            // lblCintaVacia
            // 
            this.lblCintaVacia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCintaVacia.BackColor = System.Drawing.Color.Transparent;
            this.lblCintaVacia.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCintaVacia.ForeColor = System.Drawing.Color.Black;
            this.lblCintaVacia.Location = new System.Drawing.Point(15, 366);
            this.lblCintaVacia.Name = "lblCintaVacia";
            this.lblCintaVacia.Size = new System.Drawing.Size(658, 26);
            this.lblCintaVacia.TabIndex = 142;
            this.lblCintaVacia.Text = "Cliente se lo Lleva";
            this.lblCintaVacia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCintaVacia.Visible = false;
            // 
            // lblFechaEnvio
            // 
            this.lblFechaEnvio.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblFechaEnvio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaEnvio.Location = new System.Drawing.Point(337, 5);
            this.lblFechaEnvio.Name = "lblFechaEnvio";
            this.lblFechaEnvio.Size = new System.Drawing.Size(225, 31);
            this.lblFechaEnvio.TabIndex = 143;
            this.lblFechaEnvio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmEnvios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 607);
            this.Controls.Add(this.lblFechaEnvio);
            this.Controls.Add(this.lblCintaVacia);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.btnVerSeleccionarProductos);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.imgEstatus);
            this.Controls.Add(this.panelEnvio);
            this.Controls.Add(this.panelDestino);
            this.Controls.Add(this.lblFolioRemision);
            this.Controls.Add(this.cboTipoRemision);
            this.Controls.Add(this.lblTipoRemision);
            this.Controls.Add(this.panelOrigen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnvios";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Envío de remisiones";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEnvios_KeyDown);
            this.panelOrigen.ResumeLayout(false);
            this.panelOrigen.PerformLayout();
            this.panelDestino.ResumeLayout(false);
            this.panelDestino.PerformLayout();
            this.panelEnvio.ResumeLayout(false);
            this.panelEnvio.PerformLayout();
            this.layoutBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgEstatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
