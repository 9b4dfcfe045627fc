/*
 * Drives a Windows Forms screen for a sale document (remisión): it shows the product lines in a
 * grid with computed totals and lets the user cancel the document. On Load, the flags an opener
 * sets (vieneDeEnvio, vieneTransformado, vieneDePresupuestos, vieneDeAdquisicion) decide what is
 * loaded, which creation date is shown and which controls are locked. Cancelling passes three
 * gates in order: live linked shipments from validarEnvioExistente, pending red folios, and an
 * authorization with a reason. Only after that are the status fields set, saved through the model
 * and audited, and any requisition that originated from this document is cancelled and printed.
 * The remision, remisionDTO and envioDTO fields are shared between these methods, and both
 * shipment lookups overwrite envioDTO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Informes;

namespace Presentation.Formularios
{
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes
    {
        #region CONTROLES

        private IContainer components = null;
        private Label lblTipoRemision;
        private Panel panelDatosCliente;
        private Label lblCliente;
        private TextBox txtTelefono;
        private Label lblTelefono;
        private ComboBox cboTipoRemision;
        private TextBox txtCliente;
        private Label lblRecibe;
        private TextBox txtRecibe;
        private TextBox txtCelular;
        private Label lblCelular;
        private Label lblDireccion;
        private TextBox txtDireccion;
        private Label lblReferencias;
        private TextBox txtReferencias;
        private Label lblEntrecalles;
        private TextBox txtEntrecalles;
        private DataGridView dgvProductos;
        private TextBox txtCodigo;
        private Label lblCodigo;
        private TextBox txtAtiende;
        private Label lblAtiende;
        private Label lblMensaje;
        private Button btnImprimir;
        private Label lblEstatus;
        private Label lblSubtotal;
        private TextBox txtSubtotal;
        private TextBox txtIva;
        private Label lblIva;
        private TextBox txtTotal;
        private CheckBox chkEnvioExpress;
        private CheckBox chkMejoravit;
        private DateTimePicker txtFechaEntrega;
        private Label lblFechaCreacion;
        private Label lblFechaEntrega;
        private Button btnCancelar;
        private Button btnEnviar;
        private Button btnNueva;
        private Button btnPagar;
        private TextBox txtEnvio;
        private Label lblEnvio;
        private TextBox txtParametro;
        private Label lblParametro;
        private Button btnPdf;
        private Button btnCotizar;
        private Label lblCotizacion;
        private Label lblConsecutivo;
        private FlowLayoutPanel layoutBotones;
        private Button btnGenerarRemision;
        /// <summary>
        /// Public, so an opener can fill it; Load uses an empty value to choose the new-document
        /// path in the acquisition mode.
        /// </summary>
        public TextBox txtConsecutivo;
        /// <summary>
        /// Public; Load reads it when coming from quotes, and an empty value means searching rather
        /// than editing.
        /// </summary>
        public TextBox txtCotizacion;
        private CheckBox chkEnvioDomingo;
        private CheckBox chkEnvioCredito;
        private Button btnModificar;
        private CheckBox chkMontosCeros;
        private Button btnImprimeCeros;
        private PictureBox imgEstatus;
        private Label lblComentarios;
        private TextBox txtComentarios;
        private Label lblCintaVacia;
        private CheckBox chkAplicaCredito;
        public Button btnIncidencias;
        private Button btnCfdi;
        private Button btnEnviarPorCorreo;
        private Button btnNumeroViajes;
        public Button btnSaldoFavor;
        private CheckBox chkTransferencia;
        private Button btnCopiar;
        private Button btnCerrar;
        private Button btnFolioRojo;
        private Label lblNumeroProductos;
        private TextBox txtDescuento;
        private Label lblDescuento;
        private Button btnImpresionAlternativa;
        private Button btnCambiarDatos;
        private Button btnValidarPrecios;
        private Button btnComentarios;
        /// <summary>
        /// cargarTransformar adds rows positionally with 19 values in this declaration order, and
        /// cells are addressed by index (6 for the amount, 13 for the discount, 14 for the
        /// promotion marker), so the grid's column order must stay in step with those positions.
        /// </summary>
        private DataGridViewTextBoxColumn colIdProducto;
        private DataGridViewTextBoxColumn colCodigo;
        private DataGridViewTextBoxColumn colCantidad;
        private DataGridViewTextBoxColumn colDescripcion;
        private DataGridViewTextBoxColumn colPrecio;
        private DataGridViewTextBoxColumn colIva;
        private DataGridViewTextBoxColumn colImporte;
        private DataGridViewTextBoxColumn colIdProductoReferenciado;
        private DataGridViewTextBoxColumn colCantidadVenta;
        private DataGridViewTextBoxColumn colPrecioTmp;
        private DataGridViewTextBoxColumn colTmpImporte;
        private DataGridViewTextBoxColumn colConsecutivoPromocion;
        private DataGridViewTextBoxColumn colIdIncidenciaCliente;
        private DataGridViewTextBoxColumn colDescuento;
        private DataGridViewTextBoxColumn colPromo;
        private DataGridViewTextBoxColumn colPromocionAplicada;
        private DataGridViewTextBoxColumn colIdPromocion;
        private DataGridViewTextBoxColumn colIdProductoPromocion;
        private DataGridViewTextBoxColumn colPrecioCompra;

        #endregion

        #region PROPIEDADES

        public IOpenerPrincipalRemision iOpenerPrincipalRemision { get; set; }

        /// <summary>
        /// Unlike most models here, it is not created at declaration; cancelar calls it, so it must
        /// hold an instance before a cancellation runs.
        /// </summary>
        RemisionModelo remisionModelo;
        ProductoModelo productoModelo = new ProductoModelo();
        /// <summary>
        /// cancelar copies the id, quote number, consecutive, type and new status into this before
        /// handing it to the model, so it must already exist.
        /// </summary>
        Common.Objetos.RemisionDTO remisionDTO;
        /// <summary>
        /// Shared result slot: validarEnvioExistente copies the chosen shipment's fields into it,
        /// and obtenerInformacionEnvio replaces it with a new instance.
        /// </summary>
        EnvioDTO envioDTO = new EnvioDTO();
        EnvioModelo envioModelo = new EnvioModelo();

        FolioRojoModelo folioRojoModelo = new FolioRojoModelo();
        AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
        Domicilio domicilio;
        Cliente cliente;
        /// <summary>
        /// Dereferenced by cancelar, validacionFoliosRojos, validarEnvioExistente and
        /// obtenerInformacionEnvio, so those need a loaded document.
        /// </summary>
        Remision remision = null;
        PromocionModelo promocionModelo = new PromocionModelo();
        DomicilioModelo domicilioModelo = new DomicilioModelo();
        ClienteModelo clienteModelo = new ClienteModelo();
        ValeModelo valeModelo = new ValeModelo();

        bool aplicarFlete = false;
        /// <summary>
        /// When true, Load skips the catalog and weekday setup and takes the creation date from
        /// remision instead of today.
        /// </summary>
        bool vieneDeEnvio = false;
        bool esDomingo = false;
        Envio envio = null;
        public int numeroViaje = 1;
        public List<ProductoVenta> listaProductos = null;
        public CatalogoTipoRemision catalogoTipoRemision = null;
        /// <summary>
        /// When true, Load calls cargarTransformar, which needs catalogoTipoRemision set and reads
        /// listaProductos.
        /// </summary>
        public bool vieneTransformado = false;
        /// <summary>
        /// Load runs one search when this is set and then clears it, so a second Load goes through
        /// the normal date and weekday path.
        /// </summary>
        public bool vieneDePresupuestos = false;
        public long idRemision = 0;

        bool vieneDeCheckExpress = false;
        private int validacionConsecutivo = 0;
        bool precioModificadoCredito = false;

        private bool modificandoCotizacion = false;
        /// <summary>
        /// Copied into btnCerrar.Visible on Load.
        /// </summary>
        public bool verBotonCerrar = false;
        private bool contieneEnvio = false;

        public string textTabPage = "";

        private bool buscando = false;

        private Producto produtoPromocion = null;
        private PaqueteModelo paqueteModelo = new PaqueteModelo();

        private Paquete paquete = new Paquete();

        /// <summary>
        /// Passed by ref to Utils.diaSemanaString, which can write a new value back into it.
        /// </summary>
        string diaEntregaRemision = null;
        private bool limpiandoDatos = false;
        /// <summary>
        /// Turns on Load's locked mode: new and quote buttons hidden, type combo disabled, quote
        /// and consecutive read-only.
        /// </summary>
        private bool vieneDeAdquisicion = false;

        #endregion

        public frmRemision()
        {
            InitializeComponent();
        }

        #region EVENTOS

        //Se captura el evento MouseMove y se invoca el método moverVentana( )
        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }
        //Se captura el evento MouseMove y se invoca el método moverVentana( )
        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }
        //Este método permite el arrastre de la ventana a traves del control lblBarraTitulo 
        private void moverVentana()
        {
            // Releasing the mouse capture and then sending a system move command with the caption
            // hit-test makes Windows drag the borderless form as if its title bar were grabbed.
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, Constantes.WM_SYSCOMMAND, Constantes.SC_MOVE + Constantes.HTCAPTION, 0);
        }

        private void frmAgregarEditarCliente_Load(object sender, EventArgs e)
        {
            if (!vieneDeEnvio)
            {
                // Gets the delivery date, the express and transfer flags and the comments box, and
                // may update diaEntregaRemision through the ref argument.
                Utils.diaSemanaString(txtFechaEntrega.Value, true, chkEnvioExpress.Checked, chkTransferencia.Checked, txtComentarios, ref diaEntregaRemision, limpiandoDatos);
            }

            if (!vieneDeEnvio)
            {
                // Must run before cargarTransformar, because setting SelectedValue only selects an
                // item once the combo has its data source.
                cargarCatalogos();
            }

            if (vieneTransformado)
            {
                cargarTransformar();
            }

            if (vieneDePresupuestos)
            {
                // An empty quote number means the document is searched as a plain document;
                // otherwise it is opened for editing.
                if (txtCotizacion.Text.Trim().Length == 0)
                {
                    buscarRemision(AccionesRemision.Buscando);
                }
                else
                {
                    buscarRemision(AccionesRemision.Editando);
                }
                vieneDePresupuestos = false;
            }
            else
            {
                // A document opened from a shipment keeps its stored creation date; any other path
                // shows today's short date.
                if (vieneDeEnvio && (remision != null))
                {
                    cambiarFechaCreacion(true, remision.fechaCreacion.ToString());
                }
                else
                {
                    cambiarFechaCreacion(false, DateTime.Now.ToShortDateString());
                }

                // The weekday name is taken in Spanish and upper-cased, so a Sunday delivery date
                // gives "DOMINGO", checks the Sunday box and relabels the shipping field "Envío
                // Dom."; any other day gives false and the plain label.
                esDomingo = txtFechaEntrega.Value.ToString("dddd", new CultureInfo("es-ES")).ToUpper().Equals("DOMINGO") ? true : false;
                chkEnvioDomingo.Checked = esDomingo;
                lblEnvio.Text = esDomingo ? "Envío Dom." : "Envío";

                if (!vieneDeEnvio)
                {
                    // Skipped for documents opened from a shipment, so their stored attendant is
                    // kept.
                    txtAtiende.Text = UsuarioLoginCache.atiende;
                }
            }

            // The status image and the strip label are only enabled for users holding this
            // permission code.
            imgEstatus.Enabled = UsuarioLoginCache.permisos.Contains("VEN_FLU_VENT");
            lblCintaVacia.Enabled = UsuarioLoginCache.permisos.Contains("VEN_FLU_VENT");

            btnCerrar.Visible = verBotonCerrar;

            #region toolTip

            agregarTips();
            #endregion

            if (vieneDeAdquisicion)
            {
                btnNueva.Visible = false;
                btnCotizar.Visible = false;
                cboTipoRemision.Enabled = false;
                txtCotizacion.ReadOnly = true;
                txtConsecutivo.ReadOnly = true;
                // Overwrites the attendant set earlier with the logged-in username.
                txtAtiende.Text = UsuarioLoginCache.username;

                // No consecutive means a new document, so the cursor goes to the code field; an
                // existing one has its button panel and attendant field disabled.
                if (txtConsecutivo.Text.Trim().Length == 0)
                {
                    txtCodigo.Focus();
                    txtCodigo.Select();
                }
                else
                {
                    layoutBotones.Enabled = false;
                    txtAtiende.Enabled = false;
                }
            }
        }

        private void agregarTips()
        {
            // A new ToolTip is created on every call, so this is meant to run once, from Load.
            ToolTip tooltip = new ToolTip();
            tooltip.SetToolTip(this.btnNueva, "Nueva Remisión");
            tooltip.SetToolTip(this.btnImprimir, "Imprimir Remisión");
            tooltip.SetToolTip(this.btnEnviar, "Enviar Remisión");
            tooltip.SetToolTip(this.btnNumeroViajes, "Número viajes");
            tooltip.SetToolTip(this.btnPdf, "Generar Pdf");
            tooltip.SetToolTip(this.btnCancelar, "Cancelar Remisión");
            tooltip.SetToolTip(this.btnCfdi, "Generar CFDI");
            tooltip.SetToolTip(this.btnEnviarPorCorreo, "Enviar Remisión por Correo");
            tooltip.SetToolTip(this.btnCopiar, "Copiar Remisión");
            tooltip.SetToolTip(this.btnCerrar, "Cerrar");
            tooltip.SetToolTip(this.btnFolioRojo, "Capturar Folio Rojo");
            tooltip.SetToolTip(this.btnImpresionAlternativa, "Impresión Alternativa");
            tooltip.SetToolTip(this.btnCambiarDatos, "Cambiar datos");
            tooltip.SetToolTip(this.btnValidarPrecios, "Validar Precios");
            tooltip.SetToolTip(btnComentarios, "Agregar seguimiento");
        }

        private void cargarTransformar()
        {
            // Throws if catalogoTipoRemision is null, so the opener must set it together with
            // vieneTransformado.
            cboTipoRemision.SelectedValue = catalogoTipoRemision.idTipo;

            // With a null or empty list no rows are added, but the totals below are still
            // recalculated from whatever the grid holds.
            if (listaProductos != null && listaProductos.Count() > 0)
            {
                foreach (ProductoVenta producto in listaProductos)
                {
                    // The "N" format adds group separators and two decimals in the current
                    // culture, for example 1234.5 becomes "1,234.50" in an English culture; the
                    // price and amount are written twice so the later columns hold copies of them.
                    dgvProductos.Rows.Add(
                                    producto.idProducto,
                                    producto.codigoInterno,
                                    producto.cantidad,
                                    producto.descripcion,
                                    producto.precioVenta.ToString("N"),
                                    producto.iva,
                                    producto.importe.ToString("N"),
                                    producto.productoReferencia,
                                    producto.cantidadVenta,
                                    producto.precioVenta.ToString("N"),
                                    producto.importe.ToString("N"),
                                    producto.cuantasPromociones,
                                    producto.idIncidenciaCliente,
                                    producto.descuento.ToString("N"),
                                    producto.promoAplicada || producto.idProductoPromocion > 0 ? "a" : "",
                                    producto.promoAplicada || producto.idProductoPromocion > 0 ? producto.consecutivoPromocion : 0,
                                    producto.idPromocion,
                                    producto.idProductoPromocion,
                                    producto.precioCompra.ToString("N"));
                    // Cell 14 holds the marker character "a" shown in a 25-point symbol font, so
                    // it is centered and restyled on each new row.
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Font = new Font("Webdings", 25F);
                    // The green background checks idPromocion, while the marker checks
                    // promoAplicada, so a row with idPromocion 5, promoAplicada false and
                    // idProductoPromocion 0 is green but shows no marker.
                    if (producto.idPromocion > 0 || producto.idProductoPromocion > 0)
                    {
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.BackColor = Color.MediumSeaGreen;
                    }
                }
            }

            // Reads amounts from column 6 and discounts from column 13 and writes the results into
            // the IVA, subtotal, total and discount boxes.
            Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13);
        }

        private void cargarCatalogos()
        {
            cargarTiposRemision();
        }

        private void cargarTiposRemision()
        {
            // DisplayMember and ValueMember are set before DataSource, so the binding uses them as
            // soon as the list is attached.
            cboTipoRemision.DisplayMember = "descripcion";
            cboTipoRemision.ValueMember = "idTipo";
            cboTipoRemision.DataSource = Listas.catalogoTipoRemision();
        }

        #endregion

        #region EVENTOS_CONTROLES
        private void panelDatosCliente_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 2-pixel outset border that is white on the left, top and right and gray on
            // the bottom, in that parameter order.
            ControlPaint.DrawBorder(e.Graphics, panelDatosCliente.ClientRectangle,
                                  Color.White, 2, ButtonBorderStyle.Outset,
                                  Color.White, 2, ButtonBorderStyle.Outset,
                                  Color.White, 2, ButtonBorderStyle.Outset,
                                  Color.Gray, 2, ButtonBorderStyle.Outset);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            cancelar();
        }

        #endregion

        #region METODOS

        /// <summary>
        /// Returns true when there are no pending red folios, or when some are pending but the user
        /// lacks the permission code; only a user with the permission is sent to the capture
        /// dialog.
        /// </summary>
        private bool validacionFoliosRojos()
        {
            int pendietes = folioRojoModelo.validarFolioCapturado(remision.idRemision, Elemento.Remision);
            if (pendietes > 0 && UsuarioLoginCache.permisos.Contains("VEN_REM_F_ROJO"))
            {
                MessageBox.Show("No se han capturado los folios rojos de la remisión actual. Éste proceso es necesario para poder terminar el flujo.", this.Text);
                frmFolioRojo fr = new frmFolioRojo();
                // The dialog gets this form as its opener; a false result stops the caller's flow.
                var asegurado = fr.inicializar(remision.idRemision, Elemento.Remision, "VEN_REM_F_ROJO", this);
                if (!asegurado)
                {
                    MessageBox.Show("No se capturaron los folios rojos para la remisión, no se puede continuar con el proceso.", this.Text);
                    return false;
                }
            }

            return true;
        }

        private void cancelar()
        {
            // Asks for live front or collection shipments in cancel mode and shows the list to the
            // user when there is any.
            var envioExistente = validarEnvioExistente(true, TipoEnvio.Frente, true);
            // Item1 is the "exists" flag of a live collection or front shipment when cancelling.
            // When neither is live, Item1 is false, and the flow continues.
            if (envioExistente.Item1)
            {
                return ;
            }

            // Runs after the shipment check and before authorization, so the user is not asked for
            // credentials on a document that cannot be cancelled yet.
            if(!validacionFoliosRojos())
            {
                return;
            }

            // The returned object carries the authorized flag, the reason and the authorizing
            // user, all three of which are used below.
            CancelacionDTO tuple = autorizar("VEN_REM_CANCELAR", true);

            if (tuple.autorizado == false)
            {
                return;
            }

            // The document is changed only after every gate has passed; the model receives both
            // the entity and the DTO built from it.
            remision.estatus = EstatusVentas.Cancelado;
            remision.motivoCancelacion = tuple.motivo;
            remision.usuarioCancelacion = tuple.usuario;
            remision.fechaCancelacion = DateTime.Now;

            remisionDTO.idRemision = remision.idRemision;
            remisionDTO.numeroCotizacion = remision.numeroCotizacion;
            remisionDTO.consecutivo = remision.consecutivo;
            remisionDTO.tipoRemision = remision.tipo;
            remisionDTO.estatus = remision.estatus;

            // A result above zero is taken as success; only then is the action audited, the status
            // repainted and the buttons turned off.
            long resultado = remisionModelo.cancelar(remision, remisionDTO);
            if (resultado > 0)
            {
                auditoriaModelo.guardar(tuple, String.Format("Cancelación de Remisión [{0}]", remision.consecutivo), "");
                Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso, false);
                cargarFlujo(FlujoPedido.PedidoCancelado);
                btnCancelar.Enabled = false;
                btnImprimir.Enabled = false;
                btnImprimeCeros.Enabled = false;
                btnImpresionAlternativa.Enabled = false;
                btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                btnComentarios.Visible = false;
                btnEnviar.Visible = false;
                btnPagar.Enabled = false;
                btnPdf.Enabled = false;
                btnEnviarPorCorreo.Visible = false;
                // Si tiene una requisicion generada debe cancelarse automaticamente.
                cancelarRequisiciones(remision.idRemision);
            }
        }

        private void cancelarRequisiciones(long idRemision)
        {
            RequisicionModelo requisicionModelo = new RequisicionModelo();
            // Looks up a requisition by the document's id as its origin; with none found, nothing
            // else happens.
            Common.Entities.Requisicion requisicion = requisicionModelo.buscarPorIdOrigen(idRemision);
            if (requisicion != null)
            {
                auditoriaModelo.guardar(null, String.Format("La requisición {0} será cancelada por cancelación de remisión.", requisicion.consecutivo), "");
                // The :00000 format pads the consecutive to five digits, so 42 is shown as
                // "00042".
                Mensajes.alert($"La requisición {requisicion.consecutivo:00000} será cancelada.", this.Text);
                requisicion.estatus = EstatusRequisicion.Cancelada;
                requisicion.comentariosEstatus = $"Cancelacion de remisión {remision.consecutivo:00000}";
                requisicion.fechaModificacion = DateTime.Now;
                requisicion.usuarioModificacion = UsuarioLoginCache.username;

                // The cancelled requisition is printed only when the save reports more than zero.
                int resultado = requisicionModelo.guardar(requisicion);

                if (resultado > 0)
                {
                    if (requisicion.estatus == EstatusRequisicion.Cancelada)
                    {
                        // Printed as "CANCELADA" and not marked as a reprint.
                        imprimir("CANCELADA", false, requisicion);
                    }
                }
            }
        }

        private void imprimir(string textoEstatus, bool reimpresion, Common.Entities.Requisicion requisicion)
        {
            // Takes the first configured printer whose print element is "impresoraRequisicion";
            // without one, the user is alerted and nothing is printed.
            ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraRequisicion")).FirstOrDefault();
            if (impresora != null)
            {
                ImpresionTicket.impresionRequisicion(impresora, requisicion, textoEstatus, reimpresion);
            }
            else
            {
                Mensajes.alert("No se ha configurado una impresora para las requisiciones, favor de validar.", this.Text);
            }
        }

        /// <summary>
        /// Returns the chosen shipment's existence flag, paid flag, status text, destination branch
        /// and payment branch, and also copies that shipment into the envioDTO field.
        /// </summary>
        private (bool, bool, string, long, string) validarEnvioExistente(bool mostrarMensaje, TipoEnvio tipoEnvio = TipoEnvio.Frente, bool esCancelar = false)
        {
            // This local query object hides the field of the same name; the field is only reached
            // through this.envioDTO below.
            EnvioDTO envioDTO = new EnvioDTO
            {
                idRemision = remision.idRemision,
                consecutivo = remision.consecutivo,
                idSucursalOrigen = remision.sucursal.idSucursal,
                tipo = tipoEnvio
            };

            // With a null or empty lookup result this default is what gets returned: not existing,
            // with status NoIdentificado.
            InformacionEnvioDTO envioExistente = new InformacionEnvioDTO
            {
                existe = false,
                estatus = FlujoPedido.NoIdentificado
            };

            var envioModelo = new EnvioModelo();
            envioModelo.tipoConexion = TipoConexion.Soap;
            var listaEnvioExistente = envioModelo.buscarEnvioExistente(envioDTO);
            StringBuilder mensajeEnvio = new StringBuilder("");
            
            bool pagado = false;
            if (listaEnvioExistente != null && listaEnvioExistente.Count() > 0)
            {
                // True when any non-cancelled shipment of any type in the list is paid; this
                // list-wide value goes into this.envioDTO.pagado.
                pagado = listaEnvioExistente.Where(x => x.pagado && x.estatus != FlujoPedido.PedidoCancelado).Count() > 0;
                if (esCancelar)
                {
                    // The same variable is reused for both lookups. After this block it holds the
                    // live collection shipment, else the live front, or null when neither is live,
                    // and that is what gets copied into envioDTO and returned.
                    envioExistente = listaEnvioExistente.Where(x => x.tipo == TipoEnvio.Frente).FirstOrDefault();
                    if (envioExistente != null)
                    {
                        if (envioExistente.estatus != FlujoPedido.PedidoCancelado)
                        {
                            // Each message line names the destination by its two-letter code from
                            // obtenerInicialesSucursal, which is empty for ids it does not map.
                            mensajeEnvio.Append($">Un frente a {obtenerInicialesSucursal(envioExistente.idSucursalDestino)} con estatus {envioExistente.estatus}.\n");
                        }
                    }
                    envioExistente = listaEnvioExistente.Where(x => x.tipo == TipoEnvio.EnvioCobrar).FirstOrDefault();
                    if (envioExistente != null)
                    {
                        if (envioExistente.estatus != FlujoPedido.PedidoCancelado)
                        {
                            mensajeEnvio.Append($">Un envio para cobro a {obtenerInicialesSucursal(envioExistente.idSucursalDestino)} con estatus {envioExistente.estatus}.");
                        }
                    }
                    envioExistente = listaEnvioExistente.Where(x => x.tipo == TipoEnvio.EnvioCobrar && x.estatus != FlujoPedido.PedidoCancelado).FirstOrDefault()
                        ?? listaEnvioExistente.Where(x => x.tipo == TipoEnvio.Frente && x.estatus != FlujoPedido.PedidoCancelado).FirstOrDefault();
                }
                else
                {
                    // Outside cancel mode only the requested type is searched: fronts ignore
                    // cancelled entries, collection shipments do not, and any other type takes the
                    // first entry in the list.
                    if (tipoEnvio == TipoEnvio.Frente)
                    {
                        envioExistente = listaEnvioExistente.Where(x => x.tipo == TipoEnvio.Frente && x.estatus!=FlujoPedido.PedidoCancelado).FirstOrDefault();
                        if (envioExistente != null)
                        {
                            mensajeEnvio.Append($">Un frente a {obtenerInicialesSucursal(envioExistente.idSucursalDestino)} con estatus {envioExistente.estatus}.\n");
                        }
                    }
                    else if (tipoEnvio == TipoEnvio.EnvioCobrar)
                    {
                        envioExistente = listaEnvioExistente.Where(x => x.tipo == TipoEnvio.EnvioCobrar).FirstOrDefault();
                        if (envioExistente != null)
                        {
                            mensajeEnvio.Append($">Un envio para cobro a {obtenerInicialesSucursal(envioExistente.idSucursalDestino)} con estatus {envioExistente.estatus}.");
                        }
                    }
                    else
                    {
                        envioExistente = listaEnvioExistente.FirstOrDefault();
                    }

                    if (envioExistente == null)
                    {
                        // Replaces a missing match so the copy below never reads from null.
                        envioExistente = new InformacionEnvioDTO { existe = false };
                    }

                    this.envioDTO.idEnvio = envioExistente.idEnvio;
                    this.envioDTO.estatus = envioExistente.estatus;
                    this.envioDTO.existe = envioExistente.existe;
                    this.envioDTO.pagado = pagado;
                    this.envioDTO.idSucursalDestino = envioExistente.idSucursalDestino;
                    this.envioDTO.idSucursalPago = envioExistente.idSucursalPago;
                    this.envioDTO.tipo = envioExistente.tipo;
                }
            }

            if (envioExistente == null)
            {
                envioExistente = new InformacionEnvioDTO { existe = false };
            }

            this.envioDTO.idEnvio = envioExistente.idEnvio;
            this.envioDTO.estatus = envioExistente.estatus;
            this.envioDTO.existe = envioExistente.existe;
            this.envioDTO.pagado = pagado;
            this.envioDTO.idSucursalDestino = envioExistente.idSucursalDestino;
            this.envioDTO.idSucursalPago = envioExistente.idSucursalPago;
            this.envioDTO.tipo = envioExistente.tipo;

            // The alert appears only when some line was added and the caller asked for messages;
            // cancelled shipments add no line in cancel mode.
            if (mensajeEnvio.ToString().Trim().Length > 0 & mostrarMensaje)
            {
                Mensajes.alert("La Remisión actual contiene\n " + mensajeEnvio.ToString() + "\n\nFavor de solicitar la cancelación para poder continuar.", this.Text);
            }

            // Item2 is the chosen record's own paid flag, not the list-wide one; for example, in
            // cancel mode a live unpaid collection shipment plus a paid live front returns the
            // collection shipment with Item2 false, while this.envioDTO.pagado is true.
            return (envioExistente.existe, envioExistente.pagado, envioExistente.estatus.ToString(), envioExistente.idSucursalDestino, envioExistente.idSucursalPago.ToString());
        }

        private EnvioDTO obtenerInformacionEnvio(TipoEnvio tipoEnvio)
        {
            // Replaces the shared field with a fresh query object, so any values left by an
            // earlier lookup are discarded.
            this.envioDTO = new EnvioDTO
            {
                idRemision = remision.idRemision,
                consecutivo = remision.consecutivo,
                idSucursalOrigen = remision.sucursal.idSucursal,
                tipo = tipoEnvio
            };

            InformacionEnvioDTO envioExistente = new InformacionEnvioDTO
            {
                existe = false,
                estatus = FlujoPedido.NoIdentificado
            };

            List<InformacionEnvioDTO> listaEnvioExistente = new EnvioModelo(TipoConexion.Soap).buscarEnvioExistente(this.envioDTO);
            if (listaEnvioExistente.Count() > 0)
            {
                // Falls back to the first entry when no entry has the requested type or the type
                // value is -1, so asking for a collection shipment when only a front exists
                // returns the front.
                envioExistente = listaEnvioExistente.Where(x => x.tipo == tipoEnvio).FirstOrDefault();
                if (envioExistente == null || (int)tipoEnvio == -1)
                {
                    envioExistente = listaEnvioExistente.FirstOrDefault();
                }

                this.envioDTO.idEnvio = envioExistente.idEnvio;
                this.envioDTO.estatus = envioExistente.estatus;
                this.envioDTO.existe = envioExistente.existe;
                this.envioDTO.pagado = envioExistente.pagado;
                this.envioDTO.idSucursalDestino = envioExistente.idSucursalDestino;
                this.envioDTO.idSucursalPago = envioExistente.idSucursalPago;
                this.envioDTO.tipo = envioExistente.tipo;
            }

            // The label is built from the front branch and date stored on the document's flow, and
            // the status is added only when a shipment was found.
            Sucursal sucursal = new SucursalModelo().sucursalPorId(remision.flujo.idSucursalFrente);
            if (envioExistente != null && envioExistente.existe)
            {
                lblCintaVacia.Text = $"Frente - [{sucursal.descripcion}] - [{remision.flujo.fechaFrente}] - [{envioExistente.estatus}] ";
            }
            else
            {
                lblCintaVacia.Text = $"Frente - [{sucursal.descripcion}] - [{remision.flujo.fechaFrente}]";
            }

            return this.envioDTO;
        }

        /// <summary>
        /// Four hard-coded branch ids map to two-letter codes; any other id gives an empty string.
        /// </summary>
        private string obtenerInicialesSucursal(long idSucursal)
        {
            string icono = "";
            switch (idSucursal)
            {
                case 100010L:
                    icono = "MA";
                    break;
                case 100020L:
                    icono = "HN";
                    break;
                case 100030L:
                    icono = "TR";
                    break;
                case 100040L:
                    icono = "SC";
                    break;
            }
            return icono;

        }

        #endregion

        #region AUTORIZAR
        /// <summary>
        /// Opens the confirmation dialog with this form as owner; the permission code selects what
        /// is checked, and the flag makes a comment mandatory.
        /// </summary>
        private CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            frmConfirmarAccion login = new frmConfirmarAccion();
            return login.confirmarAccion(permisoValidar, requiereComentarios, this);
        }
        #endregion

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Saves with the Guardando action and the NoIdentificado status value.
            guardar(AccionesRemision.Guardando, EstatusVentas.NoIdentificado);
        }
    }
}
