/*
 * A Windows Forms screen that creates a merchandise requisition from an origin document, or loads
 * an existing requisition to view, print, reprint, update its status or assign a driver. For a new
 * requisition the user picks the origin type, branch and folio; buscarOrigen fills the product
 * grid, the user types requested quantities, and validacion then guardar build a Requisicion and
 * hand it to RequisicionModelo. Typing a folio in txtConsecutivo, or calling inicializar, runs
 * procesarBusqueda, which loads a stored requisition read-only. The fields requisicion, cargando,
 * vieneDeInicializar and esRequisicionRecibida carry state between handlers, and limpiar resets
 * it. Grid cells are read by position: 0 id, 1 code, 2 origin quantity, 3 requested quantity, 4
 * description, 5 price, 6 amount, 7 line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Domain.Models;
using Common.Entities;
using Common.ValueObjects;
using Common.Cache;

namespace Presentation.Formularios
{
    public class frmRequisicion : Form
    {
        /// <summary>
        /// Source of both the full area catalogue and the logged-in employee's own areas.
        /// </summary>
        private AreaModelo areaModelo = new AreaModelo();
        /// <summary>
        /// Full area catalogue, fetched again on every cargarAreas call; it is the destination list
        /// and the set that cboAreaOrigen_SelectedIndexChanged filters.
        /// </summary>
        private IEnumerable<Common.Catalogs.CatalogoArea> catalogoAreas;
        /// <summary>
        /// Areas of the logged-in employee, loaded once in Load; they are the origin choices for a
        /// new requisition and the exclusion set for destinations.
        /// </summary>
        private IEnumerable<Common.Catalogs.CatalogoArea> catalogoAreasEmpleado;
        /// <summary>
        /// True only while procesarBusqueda loads a stored requisition; cargarAreas and
        /// cboAreaOrigen_SelectedIndexChanged both change behaviour on it.
        /// </summary>
        private bool cargando = false;
        /// <summary>
        /// True while the form runs as a dialog opened by inicializar; it makes Load fetch the
        /// folio, makes limpiar keep the folio text, and makes guardar close the form.
        /// </summary>
        private bool vieneDeInicializar = false;
        /// <summary>
        /// Set by inicializar; when true, guardar sends only status changes and validacion rejects
        /// the GENERADA status.
        /// </summary>
        private bool esRequisicionRecibida = false;
        private RequisicionModelo requisicionModelo = new RequisicionModelo();
        /// <summary>
        /// The requisition being shown; null for a new one until guardar creates it, filled by
        /// buscarRequisicion, and cleared by limpiar(false) and at the end of buscarOrigen.
        /// </summary>
        private Requisicion requisicion;
        /// <summary>
        /// Status given to inicializar; Load uses it to decide whether a received requisition may
        /// still be edited.
        /// </summary>
        private EstatusRequisicion estatusRequisicion;
        /// <summary>
        /// State of the header double-click toggle; limpiar sets it to false, so the first
        /// double-click after any reset fills the quantities.
        /// </summary>
        private bool todosSeleccionados = false;

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbOrigen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboSucursal;
        private System.Windows.Forms.Label lblFechaOrigen;
        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.TextBox txtFechaOrigen;
        private System.Windows.Forms.TextBox txtConsecutivoOrigen;
        private System.Windows.Forms.Label lblOrigen;
        private System.Windows.Forms.ComboBox cboOrigen;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnSalir;
        private System.Windows.Forms.GroupBox gbSolicitante;
        private System.Windows.Forms.ComboBox cboAreaDestino;
        private System.Windows.Forms.Label lblAreaDestino;
        private System.Windows.Forms.Label lblConsecutivo;
        private System.Windows.Forms.ComboBox cboAreaOrigen;
        private System.Windows.Forms.Label lblAreaOrigen;
        private System.Windows.Forms.Label lblComentariosEstatus;
        private System.Windows.Forms.TextBox txtComentariosEstatus;
        private System.Windows.Forms.Label lblComentarios;
        private System.Windows.Forms.TextBox txtComentarios;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.ComboBox cboEstatus;
        private System.Windows.Forms.Label lblSolicita;
        private System.Windows.Forms.Label lblFechaRequisicion;
        private System.Windows.Forms.DateTimePicker txtFechaRequerida;
        public System.Windows.Forms.TextBox txtConsecutivo;
        public System.Windows.Forms.TextBox txtSolicita;
        /// <summary>
        /// Columns are added in InitializeComponent in the order that fixes the cell indices used
        /// throughout this form.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidadEnviar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImporte;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRenglon;
        private System.Windows.Forms.Button btnAgregarChofer;

        /// <summary>
        /// Only builds the controls; catalogues and data are loaded in frmRequisicion_Load.
        /// </summary>
        public frmRequisicion()
        {
            InitializeComponent();
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Dragging over the control box panel or the title label moves the window through
        /// moverVentana.
        /// </summary>
        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void moverVentana()
        {
            // Mouse capture is released first so that the message that follows acts on the form
            // itself.
            Common.Utils.Utils.ReleaseCapture();
            Common.Utils.Utils.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Imprimir is enabled only by buscarRequisicion after it loads a requisition, so
        /// requisicion is set when this runs.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            imprimir(requisicion.estatus.ToString(), false);
        }

        /// <summary>
        /// Clears the search keys, the folio and requisicion, then reloads areas with cargando
        /// false, so the origin list is limited again to the employee's areas.
        /// </summary>
        private void btnNueva_Click(object sender, EventArgs e)
        {
            limpiar(false);
            cargarAreas();
        }

        /// <summary>
        /// Nothing is saved and the wait cursor is never shown when validacion returns false.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!validacion())
                return;

            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies the screen into requisicion and saves it through RequisicionModelo; on success
        /// the screen is locked, and on a non-positive id the form is left as it was, with no
        /// message shown here.
        /// </summary>
        private void guardar()
        {
            // buscarOrigen always leaves requisicion null, so a new requisition is created here
            // with the creating user, the current time and the user's current branch.
            if (requisicion == null)
            {
                requisicion = new Requisicion();
                requisicion.usuarioCreacion = UsuarioLoginCache.username;
                requisicion.fechaCreacion = DateTime.Now;
                requisicion.sucursal = UsuarioLoginCache.sucursalActual;
            }
            // The status from the combo is applied on every save, both new and received
            // requisitions.
            requisicion.estatus = (EstatusRequisicion)cboEstatus.SelectedValue;
            requisicion.comentariosEstatus = txtComentariosEstatus.Text.Trim();
            // A received requisition only changes its status and status comments; its origin,
            // areas and products are sent back exactly as they were loaded.
            if (!esRequisicionRecibida)
            {
                // Guardar is enabled only after a successful buscarOrigen, and any later change to
                // origin, branch or folio disables it again through limpiar(true), so these
                // controls still hold the keys that the origin was found with.
                requisicion.idOrigen = long.Parse(txtConsecutivoOrigen.Tag.ToString());
                requisicion.origen = (OrigenRequisicion)cboOrigen.SelectedValue;
                requisicion.consecutivoOrigen = int.Parse(txtConsecutivoOrigen.Text);
                requisicion.fechaOrigen = Convert.ToDateTime(txtFechaOrigen.Text);
                requisicion.sucursalOrigen = new Sucursal() { idSucursal = long.Parse(cboSucursal.SelectedValue.ToString()) };
                // The destination branch is always the logged-in user's current branch, whatever
                // branch the origin came from.
                requisicion.sucursalDestino = UsuarioLoginCache.sucursalActual;
                requisicion.areaOrigen = new Area() { idArea = long.Parse(cboAreaOrigen.SelectedValue.ToString()) };
                requisicion.areaDestino = new Area() { idArea = long.Parse(cboAreaDestino.SelectedValue.ToString()) };
                requisicion.solicita = txtSolicita.Text.Trim();
                requisicion.fechaRequerida = txtFechaRequerida.Value;
                requisicion.comentarios = txtComentarios.Text.Trim();
                List<ProductoRequisicion> prRequisicion = new List<ProductoRequisicion>();
                var count = 0;
                // Every grid row is read by column index; cell 6, the amount, is not saved.
                foreach (DataGridViewRow dgvr in dgvProductos.Rows)
                {
                    // Only rows with a requested quantity above zero are saved, and renglon is
                    // renumbered from 1 over those rows. For example, if rows 1 to 4 request 0, 2,
                    // 0 and 5, the saved lines get renglon 1 and 2.
                    if (double.Parse(dgvr.Cells[3].Value.ToString()) > 0)
                    {
                        count++;
                        // Prices and quantities are parsed back from the cell values; quantities
                        // typed as text, or set to "0" by the header toggle, parse the same way as
                        // the numbers placed by buscarOrigen.
                        prRequisicion.Add(new ProductoRequisicion()
                        {
                            idProducto = long.Parse(dgvr.Cells[0].Value.ToString()),
                            precio = double.Parse(dgvr.Cells[5].Value.ToString()),
                            cantidadOrigen = double.Parse(dgvr.Cells[2].Value.ToString()),
                            cantidadRequisicion = double.Parse(dgvr.Cells[3].Value.ToString()),
                            renglon = count,
                            codigoInterno = dgvr.Cells[1].Value.ToString(),
                            descripcion = dgvr.Cells[4].Value.ToString()
                        });
                    }
                }
                requisicion.productosRequisicion = prRequisicion;
            }
            // The model returns the saved requisition's id; only a value above zero counts as
            // success.
            var id = requisicionModelo.guardar(requisicion);
            if (id > 0)
            {
                // A positive id means the save succeeded; after that the request becomes read-only
                // and cannot be saved again from this screen.
                txtConsecutivo.Text = id.ToString();
                // Column 3 goes back to read-only so quantities cannot be changed after the save.
                dgvProductos.Columns[3].ReadOnly = true;
                this.bloquearDesbloquearControles(false);
                this.cboEstatus.Enabled = false;
                this.btnGuardar.Enabled = false;
                // When opened through inicializar the form is modal and closes after a successful
                // save.
                if (vieneDeInicializar)
                    this.Close();
            }
        }

        /// <summary>
        /// Prints two tickets of the current requisition, one for ALMACEN and one for FERRETERIA,
        /// using the printer found in UsuarioLoginCache.
        /// </summary>
        private void imprimir(string textoEstatus, bool reimpresion)
        {
            // Uses the first printer configured for "impresoraRequisicion"; without one nothing is
            // printed and the counter does not change.
            var impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraRequisicion")).FirstOrDefault();
            // requisicion.areaOrigen, areaDestino and sucursalOrigen must be set, which
            // buscarRequisicion provides for a loaded requisition.
            if (impresora != null)
            {
                // The descriptions are taken from the combo texts because the loaded requisition
                // objects may hold only the ids.
                requisicion.areaOrigen.descripcion = cboAreaOrigen.Text;
                requisicion.areaDestino.descripcion = cboAreaDestino.Text;
                requisicion.sucursalOrigen.descripcion = cboSucursal.Text;
                // Both tickets are marked as reprints once numeroImpresion is above zero. The
                // counter goes up and is stored only after both tickets are sent.
                Informes.ImpresionTicket.impresionRequisicion(impresora, requisicion, "ALMACEN", (requisicion.numeroImpresion > 0));
                Informes.ImpresionTicket.impresionRequisicion(impresora, requisicion, "FERRETERIA", (requisicion.numeroImpresion > 0));
                // Each printing raises the counter by one; for example, a first print sends two
                // original tickets and stores 1, and every later print sends reprints.
                requisicion.numeroImpresion++;
                requisicionModelo.actualizarNumeroImpresion(requisicion);
            }
            else
            {
                // With no printer configured, only the alert is shown and numeroImpresion is not
                // stored.
                Mensajes.alert("No se ha configurado una impresora para las requisiciones, favor de validar.", this.Text);
            }
        }

        /// <summary>
        /// Enables or disables the header fields as a group; cboEstatus and the buttons are set
        /// separately by each caller.
        /// </summary>
        private void bloquearDesbloquearControles(bool activar)
        {
            cboOrigen.Enabled = activar;
            cboSucursal.Enabled = activar;
            txtConsecutivoOrigen.Enabled = activar;
            cboAreaOrigen.Enabled = activar;
            cboAreaDestino.Enabled = activar;
            txtSolicita.Enabled = activar;
            txtFechaRequerida.Enabled = activar;
            txtComentarios.Enabled = activar;
            txtComentariosEstatus.Enabled = activar;
        }

        /// <summary>
        /// Gathers every missing item into one message and shows it once; returns false when at
        /// least one item was added.
        /// </summary>
        private bool validacion()
        {
            bool retorno = true;
            StringBuilder sb = new StringBuilder("");
            // DEFAULT is the value that limpiar selects, so an untouched origin combo fails this
            // check.
            if ((OrigenRequisicion)cboOrigen.SelectedValue == OrigenRequisicion.DEFAULT)
                sb.Append("==>Especificar un Origen\n");

            // -1 is the "none selected" entry in the branch and area lists; limpiar selects it
            // with -1L.
            if (cboSucursal.SelectedValue.ToString().Equals("-1"))
                sb.Append("==>Especificar una Sucursal Origen\n");

            if (cboAreaOrigen.SelectedValue.ToString().Equals("-1"))
                sb.Append("==>Especificar un Área origen\n");

            if (cboAreaDestino.SelectedValue.ToString().Equals("-1"))
                sb.Append("==>Especificar un Área destino\n");

            // Whitespace-only text counts as empty here and in the other text checks.
            if (txtSolicita.Text.Trim().Length == 0)
                sb.Append("==>Quien solicita\n");

            if (txtComentarios.Text.Trim().Length == 0)
                sb.Append("==>Los comentarios de la solicitud\n");

            if (esRequisicionRecibida)
            {
                // A received requisition has to move to a status other than GENERADA when it is
                // saved.
                if ((EstatusRequisicion)cboEstatus.SelectedItem == EstatusRequisicion.GENERADA)
                {
                    sb.Append("==>Seleccionar un estatus distinto a GENERADA\n");
                }
            }

            // Once a requisition exists, every further save needs a status comment.
            if (requisicion != null && requisicion.idRequisicion > 0)
            {
                if (txtComentariosEstatus.Text.Trim().Length == 0)
                    sb.Append("==>Los comentarios del estatus de la solicitud\n");
            }

            // The at-least-one-product rule applies only before the first save; once the
            // requisition has an id its products are not edited again.
            if (requisicion == null || (requisicion != null && requisicion.idRequisicion == 0))
            {
                var count = 0;
                foreach (DataGridViewRow dgvr in dgvProductos.Rows)
                {
                    if (double.Parse(dgvr.Cells[3].Value.ToString()) > 0)
                    {
                        count++;
                        break;
                    }
                }
                if (count == 0)
                    sb.Append("==>Se requiere al menos un producto para la Requisición\n");
            }

            // Each appended item is a non-empty line, so any failure makes the trimmed text
            // non-empty.
            if (sb.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + sb.ToString(), this.Text);
                retorno = false;
            }
            return retorno;
        }

        /// <summary>
        /// Runs once when the form is shown, before Shown; when opened by inicializar it runs
        /// inside ShowDialog.
        /// </summary>
        private void frmRequisicion_Load(object sender, EventArgs e)
        {
            // Must be loaded before cargarAreas, which reads catalogoAreasEmpleado to fill the
            // origin list when cargando is false.
            catalogoAreasEmpleado = areaModelo.empleadoAreas(UsuarioLoginCache.idEmpleado, true, true);
            cargarAreas();
            // limpiar and validacion expect the branch list to contain an entry whose idSucursal
            // is -1.
            cargarSucursales();
            // Setting these data sources can raise cboOrigen_SelectedIndexChanged, which runs
            // limpiar(true) on controls that are already bound by now.
            cargarOrigenesEstatus();
            // txtConsecutivo was filled by inicializar before the form was shown, so the
            // requisition is loaded during Load.
            if (vieneDeInicializar)
            {
                procesarBusqueda(txtConsecutivo.Text);
                btnNueva.Enabled = false;
                txtConsecutivo.Enabled = false;
                // A received requisition can be edited only while it is neither SURTIDA nor
                // CANCELADA; in any other case the loaded requisition stays read-only.
                if (esRequisicionRecibida &&
                    (estatusRequisicion != EstatusRequisicion.SURTIDA && estatusRequisicion != EstatusRequisicion.CANCELADA))
                {
                    // These three are turned on only here; each is set to esRequisicionRecibida,
                    // which is true inside this branch.
                    this.btnGuardar.Enabled = esRequisicionRecibida;
                    this.cboEstatus.Enabled = esRequisicionRecibida;
                    this.txtComentariosEstatus.Enabled = esRequisicionRecibida;
                }
            }
        }

        /// <summary>
        /// Binds both enum combos, listing values in ascending numeric order.
        /// </summary>
        private void cargarOrigenesEstatus()
        {
            // The value -2 is left out of the origin list and -1 out of the status list.
            cboOrigen.DataSource = Enum.GetValues(typeof(OrigenRequisicion))
                                .OfType<OrigenRequisicion>()
                                .OrderBy(x => { return (int)x; })
                                .Where(x => { return (int)x != -2; }).ToList();

            // Distinct drops repeated values where two enum names share the same number.
            cboEstatus.DataSource = Enum.GetValues(typeof(EstatusRequisicion))
                                .OfType<EstatusRequisicion>().Distinct()
                                .OrderBy(x => { return (int)x; })
                                .Where(x => { return (int)x != -1; }).ToList();
        }

        /// <summary>
        /// Binds the branch combo to the branch catalogue, showing descripcion and returning
        /// idSucursal.
        /// </summary>
        private void cargarSucursales()
        {
            IEnumerable<Sucursal> sucursales = new SucursalModelo().catalogo(true);
            cboSucursal.DisplayMember = "descripcion";
            cboSucursal.ValueMember = "idSucursal";
            cboSucursal.DataSource = sucursales;
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource, so the combos show descriptions
        /// and return idArea as soon as they are bound.
        /// </summary>
        private void cargarAreas()
        {
            cboAreaOrigen.DisplayMember = "descripcion";
            cboAreaOrigen.ValueMember = "idArea";
            cboAreaDestino.DisplayMember = "descripcion";
            cboAreaDestino.ValueMember = "idArea";
            // Fetched again on every call, so the destination list and its filter always use a
            // fresh catalogue.
            catalogoAreas = areaModelo.catalogo(true);
            cboAreaDestino.DataSource = catalogoAreas;
            // A new requisition may only start from the employee's own areas; a loaded one needs
            // the full catalogue so any stored origin area can be selected.
            if (!cargando)
                cboAreaOrigen.DataSource = catalogoAreasEmpleado.ToList();
            else
                cboAreaOrigen.DataSource = areaModelo.catalogo(true);

        }

        /// <summary>
        /// Narrows the destination list whenever a real origin area is picked on a new requisition;
        /// the -1 entry and a null selection leave the list unchanged.
        /// </summary>
        private void cboAreaOrigen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while cargando, so loading a saved requisition does not replace the
            // destination list before its stored area is selected.
            if (!cargando && cboAreaOrigen.SelectedValue != null && long.Parse(cboAreaOrigen.SelectedValue.ToString()) != -1)
            {
                // The destination list leaves out every area the employee belongs to, so origin
                // and destination can never both be one of the employee's areas.
                this.cboAreaDestino.DataSource = catalogoAreas.Where(p => !catalogoAreasEmpleado.Any(p2 => p2.idArea == p.idArea && p2.idArea != -1)).ToList();
            }
        }

        /// <summary>
        /// Looks up an origin document by origin type, branch and folio and fills the grid with its
        /// products so a new requisition can be made from it.
        /// </summary>
        private void buscarOrigen()
        {
            if (!validarBusqueda())
            {
                return;
            }
            // limpiar(true) keeps the origin type, branch and folio typed by the user and clears
            // everything that depends on them.
            limpiar(true);
            requisicion = new Requisicion();
            requisicion.origen = (OrigenRequisicion)cboOrigen.SelectedValue;
            requisicion.sucursalOrigen = new Sucursal() { idSucursal = long.Parse(cboSucursal.SelectedValue.ToString()) };
            requisicion.consecutivoOrigen = int.Parse(txtConsecutivoOrigen.Text.Trim());
            requisicion.sucursalDestino = UsuarioLoginCache.sucursalActual;
            // The model either returns the origin with its products or null when no origin
            // matches; the object built above serves only as the search keys.
            requisicion = requisicionModelo.buscarOrigen(requisicion);
            if (requisicion != null)
            {
                // Checks whether a requisition was already made from this origin id.
                var requisicionOrigen = requisicionModelo.buscarPorIdOrigen(requisicion.idOrigen);
                // A previous requisition on the same origin blocks the new one unless that
                // requisition was cancelled; the message goes through mensajeValidacion so it
                // shares the alert path with checks done by the model.
                if (requisicionOrigen != null && requisicionOrigen.estatus != EstatusRequisicion.CANCELADA)
                {
                    requisicion.mensajeValidacion = string.Format("El origen especificado ya contiene la requisición {0} con estatus {1}",
                                                                    requisicionOrigen.consecutivo, requisicionOrigen.estatus);
                }
                if (requisicion.mensajeValidacion != null && requisicion.mensajeValidacion.Trim().Length > 0)
                {
                    Mensajes.alert(requisicion.mensajeValidacion, this.Text);
                }
                else
                {
                    txtFechaOrigen.Text = requisicion.fechaOrigen.ToShortDateString();
                    foreach (ProductoRequisicion pr in requisicion.productosRequisicion)
                    {
                        // Products with no origin quantity are left out, so every row in the grid
                        // has a positive upper limit for CANT. REQ.
                        if (pr.cantidadOrigen > 0)
                        {
                            // Values follow the grid's column order; the amount is shown as "0.00"
                            // and the line number is kept in the hidden last column.
                            dgvProductos.Rows.Add(new object[] {
                                pr.idProducto, pr.codigoInterno,
                                pr.cantidadOrigen, pr.cantidadRequisicion,
                                pr.descripcion, pr.precio, "0.00", pr.renglon});
                        }
                    }
                    // Column 3 is the only one opened for editing; CellEndEdit then caps it at the
                    // origin quantity.
                    dgvProductos.Columns[3].ReadOnly = false;
                    btnGuardar.Enabled = true;
                    // guardar parses this Tag back into idOrigen; limpiar resets it to "0", so a
                    // save without a successful lookup carries idOrigen 0.
                    txtConsecutivoOrigen.Tag = requisicion.idOrigen.ToString();
                    // Relocked because changing the branch would clear the grid that was just
                    // loaded.
                    if ((OrigenRequisicion)cboOrigen.SelectedValue == OrigenRequisicion.TRASPASO)
                        cboSucursal.Enabled = false;
                }
            }
            else
            {
                Mensajes.alert("No se encontró información con el consecutivo especificado, favor de validar.", this.Text);
            }
            // The field is reset even after a successful lookup, so guardar always builds a new
            // Requisicion for an origin-based request; the origin id survives only in
            // txtConsecutivoOrigen.Tag.
            requisicion = null;
        }

        /// <summary>
        /// Checks the three search keys before buscarOrigen queries the model and shows the missing
        /// ones together in one message.
        /// </summary>
        private bool validarBusqueda()
        {
            bool retorno = true;
            var numero = 0;
            // TryParse leaves numero at 0 when the text is empty or does not parse.
            bool esNumero = int.TryParse(txtConsecutivoOrigen.Text.Trim(), out numero);
            StringBuilder sb = new StringBuilder("");
            if ((OrigenRequisicion)cboOrigen.SelectedValue == OrigenRequisicion.DEFAULT)
                sb.Append("==>Especificar un Origen\n");

            if (cboSucursal.SelectedValue.ToString().Equals("-1"))
                sb.Append("==>Especificar una Sucursal Origen\n");

            // Empty or unparsable text and an explicit zero folio are both rejected.
            if (!esNumero || numero == 0)
                sb.Append("==>Un Folio mayor a cero\n");

            if (sb.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + sb.ToString(), this.Text);
                retorno = false;
            }
            return retorno;
        }

        /// <summary>
        /// Restricts the origin folio box to digits through the shared key filter.
        /// </summary>
        private void txtConsecutivoOrigen_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumeros(txtConsecutivoOrigen, e);
        }

        /// <summary>
        /// Resets the screen; limpiar(false) starts a brand-new requisition, limpiar(true) clears
        /// only what depends on the search keys.
        /// </summary>
        private void limpiar(bool buscando)
        {
            todosSeleccionados = false;
            // Quantities stay locked until a successful buscarOrigen opens column 3 again.
            dgvProductos.Columns[3].ReadOnly = true;
            // buscando is true when only the origin search fields changed; those fields and the
            // current requisition are kept and everything that depends on them is cleared.
            if (!buscando)
            {
                this.cboOrigen.SelectedItem = OrigenRequisicion.DEFAULT;
                // The -1 value is given as a long so it matches the type of idSucursal bound as
                // the ValueMember.
                this.cboSucursal.SelectedValue = -1L;
                this.txtConsecutivoOrigen.Text = "";
                this.requisicion = null;
            }
            this.txtFechaOrigen.Text = "";
            this.cboAreaOrigen.SelectedValue = -1L;
            this.cboAreaDestino.SelectedValue = -1L;
            this.txtSolicita.Text = "";
            this.txtFechaRequerida.Value = DateTime.Now;
            // New requisitions always start as GENERADA; guardar copies this selection into the
            // saved status.
            this.cboEstatus.SelectedItem = EstatusRequisicion.GENERADA;
            // Under inicializar the folio typed by the caller must survive, because Load and
            // procesarBusqueda read it after clearing.
            if (!vieneDeInicializar)
                this.txtConsecutivo.Text = "";
            this.txtComentarios.Text = "";
            this.txtComentariosEstatus.Text = "";
            this.dgvProductos.Rows.Clear();
            // Guardar, Imprimir and Agregar Chofer are disabled after every reset, and each path
            // that needs one enables it again.
            this.btnGuardar.Enabled = false;
            this.btnImprimir.Enabled = false;
            this.cboSucursal.Enabled = true;
            this.btnAgregarChofer.Enabled = false;
            // Resets the stored origin id so a stale id from an earlier lookup cannot reach
            // guardar.
            this.txtConsecutivoOrigen.Tag = "0";
            this.bloquearDesbloquearControles(true);
        }

        /// <summary>
        /// Any change to the search keys clears the grid, so products can never stay on screen for
        /// a different origin.
        /// </summary>
        private void txtConsecutivoOrigen_TextChanged(object sender, EventArgs e)
        {
            limpiar(true);
        }

        /// <summary>
        /// Clears dependent fields and either fixes the branch for TRASPASO or asks for a branch
        /// again.
        /// </summary>
        private void cboOrigen_SelectedIndexChanged(object sender, EventArgs e)
        {
            limpiar(true);
            // A TRASPASO always starts from the user's current branch, so the branch is fixed and
            // locked.
            if ((OrigenRequisicion)cboOrigen.SelectedValue == OrigenRequisicion.TRASPASO)
            {
                // Changing the branch here raises cboSucursal_SelectedIndexChanged, which runs
                // limpiar(true) a second time.
                this.cboSucursal.SelectedValue = UsuarioLoginCache.sucursalActual.idSucursal;
                this.cboSucursal.Enabled = false;
                this.txtConsecutivoOrigen.Focus();
            }
            else
            {
                this.cboSucursal.Enabled = true;
                this.cboSucursal.SelectedValue = -1L;
            }
        }

        /// <summary>
        /// A branch change clears the grid so products cannot stay on screen for a different
        /// branch.
        /// </summary>
        private void cboSucursal_SelectedIndexChanged(object sender, EventArgs e)
        {
            limpiar(true);
        }

        private void dgvProductos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Keeps the value from before editing so CellEndEdit can restore it when the new entry
            // is rejected.
            dgvProductos.CurrentCell.Tag = dgvProductos.CurrentCell.Value;
        }

        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Column 3 (CANT. REQ.) may not exceed column 2 (CANT.); a larger value is cut back to
            // the origin quantity. For example, origin 4 and typed 7 leaves 4. Text that does not
            // parse, or an emptied cell, restores the value saved in the cell Tag by
            // CellBeginEdit.
            var valor = dgvProductos.CurrentCell.Value;
            // minimo holds the origin quantity from column 2 and acts as the upper limit; maximo
            // receives the typed value when it parses.
            var minimo = double.Parse(dgvProductos.CurrentRow.Cells[2].Value.ToString());
            if (valor != null)
            {
                double maximo = 0;
                if (double.TryParse(valor.ToString().Trim(), out maximo))
                {
                    if (maximo > minimo)
                        dgvProductos.CurrentCell.Value = minimo;
                }
                else if (maximo == 0)
                {
                    dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
                }
            }
            else
            {
                dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
            }
        }

        /// <summary>
        /// Filters keystrokes so column 3 accepts decimal input only.
        /// </summary>
        private void dgvProductos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The editing control is reused between columns, so the decimal-only key filter is
            // always removed first and added back only for column 3; this also stops it being
            // attached twice.
            e.Control.KeyPress -= new KeyPressEventHandler(Common.Utils.Utils.soloNumerosDecimal);
            if (dgvProductos.CurrentCell.ColumnIndex == 3)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Common.Utils.Utils.soloNumerosDecimal);
                }
            }
        }

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumeros(txtConsecutivo, e);
        }

        /// <summary>
        /// Enter in a non-empty folio box loads that requisition; digits only are allowed by the
        /// key filter.
        /// </summary>
        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter && txtConsecutivo.Text.Trim().Length > 0)
            {
                procesarBusqueda(txtConsecutivo.Text);
            }
        }

        /// <summary>
        /// Clears the screen and loads a stored requisition by folio with the full area catalogue.
        /// </summary>
        private void procesarBusqueda(string consecutivo)
        {
            // limpiar(false) also sets requisicion to null, so a failed lookup leaves no earlier
            // requisition behind.
            limpiar(false);
            // cargando must stay true through cargarAreas and buscarRequisicion; it chooses the
            // full area catalogue and keeps the area-change handler from filtering the destination
            // list.
            cargando = true;
            cargarAreas();
            buscarRequisicion(consecutivo);
            cargando = false;
        }

        /// <summary>
        /// Loads a requisition by folio within the user's current branch and copies it onto the
        /// screen, read-only.
        /// </summary>
        private void buscarRequisicion(string consecutivo)
        {
            requisicion = new Requisicion();
            // The folio field accepts digits only, but an empty field would still fail here.
            requisicion.consecutivo = int.Parse(consecutivo);
            requisicion.sucursal = UsuarioLoginCache.sucursalActual;
            requisicion = requisicionModelo.buscarRequisicion(requisicion);
            if (requisicion != null)
            {
                // The search keys are set first because each of their change handlers runs
                // limpiar(true), which clears the fields set later; limpiar(true) keeps
                // requisicion. A TRASPASO selection fixes the branch to the user's own, and the
                // next line then replaces it with the stored origin branch.
                this.cboOrigen.SelectedItem = requisicion.origen;
                this.cboSucursal.SelectedValue = requisicion.sucursalOrigen.idSucursal;
                this.txtConsecutivoOrigen.Text = requisicion.consecutivoOrigen.ToString();
                this.txtFechaOrigen.Text = requisicion.fechaOrigen.ToShortDateString();
                // While cargando is true the origin change handler does not filter destinations,
                // so the stored destination area is still in the list.
                this.cboAreaOrigen.SelectedValue = requisicion.areaOrigen.idArea;
                this.cboAreaDestino.SelectedValue = requisicion.areaDestino.idArea;
                this.txtSolicita.Text = requisicion.solicita;
                this.txtFechaRequerida.Value = requisicion.fechaRequerida;
                this.cboEstatus.SelectedItem = requisicion.estatus;
                this.txtConsecutivo.Text = requisicion.consecutivo.ToString();
                this.txtComentarios.Text = requisicion.comentarios;
                this.txtComentariosEstatus.Text = requisicion.comentariosEstatus;
                // A requisition with no product list still loads; the grid simply stays empty.
                if (requisicion.productosRequisicion != null)
                    foreach (ProductoRequisicion p in requisicion.productosRequisicion)
                    {
                        dgvProductos.Rows.Add(new object[] {
                            p.idProducto, p.codigoInterno,
                            p.cantidadOrigen, p.cantidadRequisicion,
                            p.descripcion, p.precio, "0.00", p.renglon});
                    }
                // The header fields stay disabled for a loaded requisition; only Load reopens the
                // status fields for received ones.
                this.bloquearDesbloquearControles(false);
                this.btnImprimir.Enabled = true;
                // Driver assignment is enabled only for users who hold the VEN_REQUI_CHOFER
                // permission.
                this.btnAgregarChofer.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REQUI_CHOFER");
            }
            else
            {
                Mensajes.alert("Folio no encontrado, favor de validar", this.Text);
            }
        }

        /// <summary>
        /// Enter runs the origin lookup under a wait cursor; other keys only pass through the digit
        /// filter.
        /// </summary>
        private void txtConsecutivoOrigen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                Cursor.Current = Cursors.WaitCursor;
                buscarOrigen();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the form modally on an existing requisition. vieneDeInicializar stays true only
        /// while the dialog is open, and limpiar keeps the folio text while it is set.
        /// </summary>
        public void inicializar(string consecutivo, bool esRequisicionRecibida, EstatusRequisicion estatusRequisicion, IWin32Window owner)
        {
            vieneDeInicializar = true;
            this.esRequisicionRecibida = esRequisicionRecibida;
            this.estatusRequisicion = estatusRequisicion;
            // Set before ShowDialog because frmRequisicion_Load reads it.
            txtConsecutivo.Text = consecutivo;
            // Blocks until the dialog closes; Load, and guardar's automatic Close, both run within
            // this call.
            this.ShowDialog(owner);
            vieneDeInicializar = false;
        }

        /// <summary>
        /// Lets the user pick a driver for the loaded requisition and stores it through the model.
        /// </summary>
        private void btnAgregarChofer_Click(object sender, EventArgs e)
        {
            // The driver chosen in the dialog is used only for this assignment; the previous
            // driver is put back on the object afterwards, even when the assignment succeeds.
            var choferActual = requisicion.chofer;
            frmAsignarChofer frmChofer = new frmAsignarChofer();
            // frmAsignarChofer receives the current requisition and returns the object whose
            // chofer is then checked.
            requisicion = frmChofer.inicializar(requisicion, this);
            if (requisicion.chofer != null && requisicion.chofer.idEmpleado > 0)
            {
                // A driver with idEmpleado above zero is required; the success message appears
                // only when the model returns a positive value.
                var iRetorno = requisicionModelo.asignarChofer(requisicion);
                if (iRetorno > 0)
                {
                    Mensajes.alert("El chofer se asignó correctamente", this.Text);
                }
            }
            requisicion.chofer = choferActual;
        }

        /// <summary>
        /// Double-clicks on any other header do nothing.
        /// </summary>
        private void dgvProductos_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                // Double-clicking the CANT. REQ. header toggles between copying every origin
                // quantity into the request and setting every request to zero.
                todosSeleccionados = !todosSeleccionados;
                foreach (DataGridViewRow dgvr in dgvProductos.Rows)
                {
                    // Products whose code is in this list are skipped by the select-all toggle and
                    // keep whatever quantity they had.
                    List<string> productosRequiereEnvio = Common.Utils.Listas.productosEnvio();
                    if (productosRequiereEnvio.Contains(dgvr.Cells[1].Value.ToString()))
                        continue;
                    if (todosSeleccionados)
                    {
                        // Copies the origin quantity from column 2 as it stands, which is the
                        // largest value CellEndEdit would allow.
                        dgvr.Cells[3].Value = dgvr.Cells[2].Value;
                    }
                    else
                    {
                        // The zero is stored as text; guardar and validacion parse it to 0 and
                        // leave the row out.
                        dgvr.Cells[3].Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Runs after Load, so rows filled during Load already exist when this check is made.
        /// </summary>
        private void frmRequisicion_Shown(object sender, EventArgs e)
        {
            /*en ocasiones las filas no se muestran la primera vez cuando se trae la cabecera y la informacion en linea*/
            if (dgvProductos.Rows.Count == 0)
            {
                dgvProductos.PerformLayout();
            }
        }

        /// <summary>
        /// Releases the designer components before the base form is disposed.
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
        /// Creates and lays out every control and wires all event handlers; btnGuardar,
        /// btnImprimir, btnAgregarChofer and cboEstatus start disabled, and txtConsecutivoOrigen's
        /// Tag starts as "0", matching limpiar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRequisicion));
            System.Windows.Forms.DataGridViewCellStyle estiloEncabezados = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloFilas = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloCantidad = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloCantidadEnviar = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloPrecio = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloImporte = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbOrigen = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboSucursal = new System.Windows.Forms.ComboBox();
            this.lblFechaOrigen = new System.Windows.Forms.Label();
            this.lblFolio = new System.Windows.Forms.Label();
            this.txtFechaOrigen = new System.Windows.Forms.TextBox();
            this.txtConsecutivoOrigen = new System.Windows.Forms.TextBox();
            this.lblOrigen = new System.Windows.Forms.Label();
            this.cboOrigen = new System.Windows.Forms.ComboBox();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnAgregarChofer = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            this.gbSolicitante = new System.Windows.Forms.GroupBox();
            this.txtSolicita = new System.Windows.Forms.TextBox();
            this.txtConsecutivo = new System.Windows.Forms.TextBox();
            this.cboAreaDestino = new System.Windows.Forms.ComboBox();
            this.lblAreaDestino = new System.Windows.Forms.Label();
            this.lblConsecutivo = new System.Windows.Forms.Label();
            this.cboAreaOrigen = new System.Windows.Forms.ComboBox();
            this.lblAreaOrigen = new System.Windows.Forms.Label();
            this.lblComentariosEstatus = new System.Windows.Forms.Label();
            this.txtComentariosEstatus = new System.Windows.Forms.TextBox();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.cboEstatus = new System.Windows.Forms.ComboBox();
            this.lblSolicita = new System.Windows.Forms.Label();
            this.lblFechaRequisicion = new System.Windows.Forms.Label();
            this.txtFechaRequerida = new System.Windows.Forms.DateTimePicker();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidadEnviar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRenglon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbOrigen.SuspendLayout();
            this.layoutBotones.SuspendLayout();
            this.gbSolicitante.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.SuspendLayout();
            // 
            // gbOrigen
            // 
            this.gbOrigen.BackColor = System.Drawing.Color.Transparent;
            this.gbOrigen.Controls.Add(this.label2);
            this.gbOrigen.Controls.Add(this.cboSucursal);
            this.gbOrigen.Controls.Add(this.lblFechaOrigen);
            this.gbOrigen.Controls.Add(this.lblFolio);
            this.gbOrigen.Controls.Add(this.txtFechaOrigen);
            this.gbOrigen.Controls.Add(this.txtConsecutivoOrigen);
            this.gbOrigen.Controls.Add(this.lblOrigen);
            this.gbOrigen.Controls.Add(this.cboOrigen);
            this.gbOrigen.Location = new System.Drawing.Point(7, 49);
            this.gbOrigen.Name = "gbOrigen";
            this.gbOrigen.Size = new System.Drawing.Size(969, 52);
            this.gbOrigen.TabIndex = 46;
            this.gbOrigen.TabStop = false;
            this.gbOrigen.Text = "Información Origen";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(297, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 20);
            this.label2.TabIndex = 84;
            this.label2.Text = "S. Origen";
            // 
            // cboSucursal
            // 
            this.cboSucursal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSucursal.FormattingEnabled = true;
            this.cboSucursal.Location = new System.Drawing.Point(387, 16);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new System.Drawing.Size(194, 28);
            this.cboSucursal.TabIndex = 1;
            this.cboSucursal.SelectedIndexChanged += new System.EventHandler(this.cboSucursal_SelectedIndexChanged);
            // 
            // lblFechaOrigen
            // 
            this.lblFechaOrigen.AutoSize = true;
            this.lblFechaOrigen.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaOrigen.Location = new System.Drawing.Point(770, 19);
            this.lblFechaOrigen.Name = "lblFechaOrigen";
            this.lblFechaOrigen.Size = new System.Drawing.Size(59, 20);
            this.lblFechaOrigen.TabIndex = 82;
            this.lblFechaOrigen.Text = "Fecha";
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.BackColor = System.Drawing.Color.Transparent;
            this.lblFolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFolio.Location = new System.Drawing.Point(602, 19);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(48, 20);
            this.lblFolio.TabIndex = 81;
            this.lblFolio.Text = "Folio";
            // 
            // txtFechaOrigen
            // 
            this.txtFechaOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaOrigen.Location = new System.Drawing.Point(835, 16);
            this.txtFechaOrigen.Name = "txtFechaOrigen";
            this.txtFechaOrigen.ReadOnly = true;
            this.txtFechaOrigen.Size = new System.Drawing.Size(127, 26);
            this.txtFechaOrigen.TabIndex = 80;
            this.txtFechaOrigen.TabStop = false;
            // 
            // txtConsecutivoOrigen
            // 
            this.txtConsecutivoOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsecutivoOrigen.Location = new System.Drawing.Point(656, 16);
            this.txtConsecutivoOrigen.MaxLength = 10;
            this.txtConsecutivoOrigen.Name = "txtConsecutivoOrigen";
            this.txtConsecutivoOrigen.Size = new System.Drawing.Size(97, 26);
            this.txtConsecutivoOrigen.TabIndex = 2;
            this.txtConsecutivoOrigen.Tag = "0";
            this.txtConsecutivoOrigen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtConsecutivoOrigen.TextChanged += new System.EventHandler(this.txtConsecutivoOrigen_TextChanged);
            this.txtConsecutivoOrigen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivoOrigen_KeyDown);
            this.txtConsecutivoOrigen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivoOrigen_KeyPress);
            // 
            // lblOrigen
            // 
            this.lblOrigen.AutoSize = true;
            this.lblOrigen.BackColor = System.Drawing.Color.Transparent;
            this.lblOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrigen.Location = new System.Drawing.Point(7, 20);
            this.lblOrigen.Name = "lblOrigen";
            this.lblOrigen.Size = new System.Drawing.Size(62, 20);
            this.lblOrigen.TabIndex = 56;
            this.lblOrigen.Text = "Origen";
            // 
            // cboOrigen
            // 
            this.cboOrigen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOrigen.FormattingEnabled = true;
            this.cboOrigen.Location = new System.Drawing.Point(75, 16);
            this.cboOrigen.Name = "cboOrigen";
            this.cboOrigen.Size = new System.Drawing.Size(202, 28);
            this.cboOrigen.TabIndex = 0;
            this.cboOrigen.SelectedIndexChanged += new System.EventHandler(this.cboOrigen_SelectedIndexChanged);
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnImprimir);
            this.layoutBotones.Controls.Add(this.btnAgregarChofer);
            this.layoutBotones.Controls.Add(this.btnSalir);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(982, 46);
            this.layoutBotones.TabIndex = 125;
            // 
            // btnNueva
            // 
            this.btnNueva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNueva.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNueva.Image = ((System.Drawing.Image)(resources.GetObject("btnNueva.Image")));
            this.btnNueva.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.Location = new System.Drawing.Point(3, 3);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new System.Drawing.Size(99, 39);
            this.btnNueva.TabIndex = 5;
            this.btnNueva.TabStop = false;
            this.btnNueva.Text = "&Nueva";
            this.btnNueva.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNueva.UseVisualStyleBackColor = true;
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Enabled = false;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(108, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(109, 39);
            this.btnGuardar.TabIndex = 6;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new System.Drawing.Point(223, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(119, 39);
            this.btnImprimir.TabIndex = 7;
            this.btnImprimir.TabStop = false;
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnAgregarChofer
            // 
            this.btnAgregarChofer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAgregarChofer.Enabled = false;
            this.btnAgregarChofer.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnAgregarChofer.Image = ((System.Drawing.Image)(resources.GetObject("btnAgregarChofer.Image")));
            this.btnAgregarChofer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarChofer.Location = new System.Drawing.Point(348, 3);
            this.btnAgregarChofer.Name = "btnAgregarChofer";
            this.btnAgregarChofer.Size = new System.Drawing.Size(164, 39);
            this.btnAgregarChofer.TabIndex = 129;
            this.btnAgregarChofer.Text = "&Agregar Chofer";
            this.btnAgregarChofer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarChofer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAgregarChofer.UseVisualStyleBackColor = true;
            this.btnAgregarChofer.Click += new System.EventHandler(this.btnAgregarChofer_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSalir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSalir.Image = ((System.Drawing.Image)(resources.GetObject("btnSalir.Image")));
            this.btnSalir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.Location = new System.Drawing.Point(518, 3);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(119, 39);
            this.btnSalir.TabIndex = 8;
            this.btnSalir.TabStop = false;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // gbSolicitante
            // 
            this.gbSolicitante.Controls.Add(this.txtSolicita);
            this.gbSolicitante.Controls.Add(this.txtConsecutivo);
            this.gbSolicitante.Controls.Add(this.cboAreaDestino);
            this.gbSolicitante.Controls.Add(this.lblAreaDestino);
            this.gbSolicitante.Controls.Add(this.lblConsecutivo);
            this.gbSolicitante.Controls.Add(this.cboAreaOrigen);
            this.gbSolicitante.Controls.Add(this.lblAreaOrigen);
            this.gbSolicitante.Controls.Add(this.lblComentariosEstatus);
            this.gbSolicitante.Controls.Add(this.txtComentariosEstatus);
            this.gbSolicitante.Controls.Add(this.lblComentarios);
            this.gbSolicitante.Controls.Add(this.txtComentarios);
            this.gbSolicitante.Controls.Add(this.lblEstatus);
            this.gbSolicitante.Controls.Add(this.cboEstatus);
            this.gbSolicitante.Controls.Add(this.lblSolicita);
            this.gbSolicitante.Controls.Add(this.lblFechaRequisicion);
            this.gbSolicitante.Controls.Add(this.txtFechaRequerida);
            this.gbSolicitante.Location = new System.Drawing.Point(7, 107);
            this.gbSolicitante.Name = "gbSolicitante";
            this.gbSolicitante.Size = new System.Drawing.Size(969, 150);
            this.gbSolicitante.TabIndex = 126;
            this.gbSolicitante.TabStop = false;
            this.gbSolicitante.Text = "Información solicitante";
            // 
            // txtSolicita
            // 
            this.txtSolicita.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtSolicita.BackColor = System.Drawing.SystemColors.Control;
            this.txtSolicita.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSolicita.Location = new System.Drawing.Point(363, 36);
            this.txtSolicita.MaxLength = 7;
            this.txtSolicita.Name = "txtSolicita";
            this.txtSolicita.Size = new System.Drawing.Size(167, 29);
            this.txtSolicita.TabIndex = 5;
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtConsecutivo.BackColor = System.Drawing.SystemColors.Control;
            this.txtConsecutivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsecutivo.Location = new System.Drawing.Point(883, 38);
            this.txtConsecutivo.MaxLength = 7;
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.Size = new System.Drawing.Size(79, 29);
            this.txtConsecutivo.TabIndex = 127;
            this.txtConsecutivo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtConsecutivo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivo_KeyDown);
            this.txtConsecutivo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivo_KeyPress);
            // 
            // cboAreaDestino
            // 
            this.cboAreaDestino.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAreaDestino.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAreaDestino.FormattingEnabled = true;
            this.cboAreaDestino.Location = new System.Drawing.Point(187, 37);
            this.cboAreaDestino.Name = "cboAreaDestino";
            this.cboAreaDestino.Size = new System.Drawing.Size(170, 28);
            this.cboAreaDestino.TabIndex = 4;
            // 
            // lblAreaDestino
            // 
            this.lblAreaDestino.AutoSize = true;
            this.lblAreaDestino.BackColor = System.Drawing.Color.Transparent;
            this.lblAreaDestino.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAreaDestino.Location = new System.Drawing.Point(183, 16);
            this.lblAreaDestino.Name = "lblAreaDestino";
            this.lblAreaDestino.Size = new System.Drawing.Size(111, 20);
            this.lblAreaDestino.TabIndex = 93;
            this.lblAreaDestino.Text = "Area destino";
            // 
            // lblConsecutivo
            // 
            this.lblConsecutivo.AutoSize = true;
            this.lblConsecutivo.BackColor = System.Drawing.Color.Transparent;
            this.lblConsecutivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsecutivo.Location = new System.Drawing.Point(879, 16);
            this.lblConsecutivo.Name = "lblConsecutivo";
            this.lblConsecutivo.Size = new System.Drawing.Size(71, 20);
            this.lblConsecutivo.TabIndex = 92;
            this.lblConsecutivo.Text = "Número";
            // 
            // cboAreaOrigen
            // 
            this.cboAreaOrigen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAreaOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAreaOrigen.FormattingEnabled = true;
            this.cboAreaOrigen.Items.AddRange(new object[] {
            "Generada",
            "Surtida",
            "Cancelada"});
            this.cboAreaOrigen.Location = new System.Drawing.Point(11, 37);
            this.cboAreaOrigen.Name = "cboAreaOrigen";
            this.cboAreaOrigen.Size = new System.Drawing.Size(170, 28);
            this.cboAreaOrigen.TabIndex = 3;
            this.cboAreaOrigen.SelectedIndexChanged += new System.EventHandler(this.cboAreaOrigen_SelectedIndexChanged);
            // 
            // lblAreaOrigen
            // 
            this.lblAreaOrigen.AutoSize = true;
            this.lblAreaOrigen.BackColor = System.Drawing.Color.Transparent;
            this.lblAreaOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAreaOrigen.Location = new System.Drawing.Point(7, 16);
            this.lblAreaOrigen.Name = "lblAreaOrigen";
            this.lblAreaOrigen.Size = new System.Drawing.Size(102, 20);
            this.lblAreaOrigen.TabIndex = 90;
            this.lblAreaOrigen.Text = "Area origen";
            // 
            // lblComentariosEstatus
            // 
            this.lblComentariosEstatus.AutoSize = true;
            this.lblComentariosEstatus.BackColor = System.Drawing.Color.Transparent;
            this.lblComentariosEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComentariosEstatus.Location = new System.Drawing.Point(495, 70);
            this.lblComentariosEstatus.Name = "lblComentariosEstatus";
            this.lblComentariosEstatus.Size = new System.Drawing.Size(175, 20);
            this.lblComentariosEstatus.TabIndex = 89;
            this.lblComentariosEstatus.Text = "Comentarios estatus";
            // 
            // txtComentariosEstatus
            // 
            this.txtComentariosEstatus.BackColor = System.Drawing.SystemColors.Control;
            this.txtComentariosEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComentariosEstatus.Location = new System.Drawing.Point(499, 93);
            this.txtComentariosEstatus.Multiline = true;
            this.txtComentariosEstatus.Name = "txtComentariosEstatus";
            this.txtComentariosEstatus.Size = new System.Drawing.Size(470, 50);
            this.txtComentariosEstatus.TabIndex = 9;
            // 
            // lblComentarios
            // 
            this.lblComentarios.AutoSize = true;
            this.lblComentarios.BackColor = System.Drawing.Color.Transparent;
            this.lblComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComentarios.Location = new System.Drawing.Point(7, 70);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.Size = new System.Drawing.Size(181, 20);
            this.lblComentarios.TabIndex = 87;
            this.lblComentarios.Text = "Comentarios solicitud";
            // 
            // txtComentarios
            // 
            this.txtComentarios.BackColor = System.Drawing.SystemColors.Control;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComentarios.Location = new System.Drawing.Point(11, 93);
            this.txtComentarios.Multiline = true;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(470, 50);
            this.txtComentarios.TabIndex = 8;
            // 
            // lblEstatus
            // 
            this.lblEstatus.AutoSize = true;
            this.lblEstatus.BackColor = System.Drawing.Color.Transparent;
            this.lblEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstatus.Location = new System.Drawing.Point(712, 16);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(71, 20);
            this.lblEstatus.TabIndex = 85;
            this.lblEstatus.Text = "Estatus";
            // 
            // cboEstatus
            // 
            this.cboEstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstatus.Enabled = false;
            this.cboEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEstatus.FormattingEnabled = true;
            this.cboEstatus.Location = new System.Drawing.Point(716, 39);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new System.Drawing.Size(155, 28);
            this.cboEstatus.TabIndex = 7;
            // 
            // lblSolicita
            // 
            this.lblSolicita.AutoSize = true;
            this.lblSolicita.BackColor = System.Drawing.Color.Transparent;
            this.lblSolicita.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSolicita.Location = new System.Drawing.Point(359, 16);
            this.lblSolicita.Name = "lblSolicita";
            this.lblSolicita.Size = new System.Drawing.Size(68, 20);
            this.lblSolicita.TabIndex = 83;
            this.lblSolicita.Text = "Solicita";
            // 
            // lblFechaRequisicion
            // 
            this.lblFechaRequisicion.AutoSize = true;
            this.lblFechaRequisicion.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaRequisicion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaRequisicion.Location = new System.Drawing.Point(532, 16);
            this.lblFechaRequisicion.Name = "lblFechaRequisicion";
            this.lblFechaRequisicion.Size = new System.Drawing.Size(140, 20);
            this.lblFechaRequisicion.TabIndex = 81;
            this.lblFechaRequisicion.Text = "Fecha requerida";
            // 
            // txtFechaRequerida
            // 
            this.txtFechaRequerida.CustomFormat = "dd/MM/yyyy";
            this.txtFechaRequerida.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaRequerida.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaRequerida.Location = new System.Drawing.Point(536, 39);
            this.txtFechaRequerida.Name = "txtFechaRequerida";
            this.txtFechaRequerida.Size = new System.Drawing.Size(171, 26);
            this.txtFechaRequerida.TabIndex = 6;
            // 
            // dgvProductos
            // 
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.AllowUserToResizeColumns = false;
            this.dgvProductos.AllowUserToResizeRows = false;
            this.dgvProductos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvProductos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvProductos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProductos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvProductos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            estiloEncabezados.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            estiloEncabezados.BackColor = System.Drawing.SystemColors.HotTrack;
            estiloEncabezados.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezados.ForeColor = System.Drawing.Color.White;
            estiloEncabezados.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloEncabezados.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloEncabezados.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductos.ColumnHeadersDefaultCellStyle = estiloEncabezados;
            this.dgvProductos.ColumnHeadersHeight = 35;
            this.dgvProductos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdProducto,
            this.colCodigo,
            this.colCantidad,
            this.colCantidadEnviar,
            this.colDescripcion,
            this.colPrecio,
            this.colImporte,
            this.colRenglon});
            this.dgvProductos.EnableHeadersVisualStyles = false;
            this.dgvProductos.Location = new System.Drawing.Point(7, 263);
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvProductos.RowHeadersVisible = false;
            estiloFilas.BackColor = System.Drawing.Color.Silver;
            estiloFilas.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloFilas.ForeColor = System.Drawing.Color.Black;
            estiloFilas.SelectionBackColor = System.Drawing.Color.CadetBlue;
            estiloFilas.SelectionForeColor = System.Drawing.Color.White;
            this.dgvProductos.RowsDefaultCellStyle = estiloFilas;
            this.dgvProductos.RowTemplate.Height = 24;
            this.dgvProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.Size = new System.Drawing.Size(969, 335);
            this.dgvProductos.TabIndex = 127;
            this.dgvProductos.TabStop = false;
            this.dgvProductos.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvProductos_CellBeginEdit);
            this.dgvProductos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductos_CellEndEdit);
            this.dgvProductos.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvProductos_ColumnHeaderMouseDoubleClick);
            this.dgvProductos.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvProductos_EditingControlShowing);
            // 
            // colIdProducto
            // 
            this.colIdProducto.DataPropertyName = "idProducto";
            this.colIdProducto.HeaderText = "idProducto";
            this.colIdProducto.Name = "colIdProducto";
            this.colIdProducto.ReadOnly = true;
            this.colIdProducto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdProducto.Visible = false;
            // 
            // colCodigo
            // 
            this.colCodigo.DataPropertyName = "codigoInterno";
            this.colCodigo.HeaderText = "CODIGO";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCodigo.Width = 120;
            // 
            // colCantidad
            // 
            this.colCantidad.DataPropertyName = "cantidadOrigen";
            estiloCantidad.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCantidad.DefaultCellStyle = estiloCantidad;
            this.colCantidad.HeaderText = "CANT.";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.ReadOnly = true;
            this.colCantidad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCantidad.Width = 90;
            // 
            // colCantidadEnviar
            // 
            this.colCantidadEnviar.DataPropertyName = "cantidadRequisicion";
            estiloCantidadEnviar.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCantidadEnviar.DefaultCellStyle = estiloCantidadEnviar;
            this.colCantidadEnviar.HeaderText = "CANT. REQ.";
            this.colCantidadEnviar.Name = "colCantidadEnviar";
            this.colCantidadEnviar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCantidadEnviar.Width = 110;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.DataPropertyName = "descripcion";
            this.colDescripcion.HeaderText = "DESCRIPCIÓN";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrecio
            // 
            this.colPrecio.DataPropertyName = "precio";
            estiloPrecio.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrecio.DefaultCellStyle = estiloPrecio;
            this.colPrecio.HeaderText = "PRECIO";
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.ReadOnly = true;
            this.colPrecio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrecio.Visible = false;
            // 
            // colImporte
            // 
            this.colImporte.DataPropertyName = "importe";
            estiloImporte.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colImporte.DefaultCellStyle = estiloImporte;
            this.colImporte.HeaderText = "IMPORTE";
            this.colImporte.Name = "colImporte";
            this.colImporte.ReadOnly = true;
            this.colImporte.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colImporte.Visible = false;
            // 
            // colRenglon
            // 
            this.colRenglon.DataPropertyName = "renglon";
            this.colRenglon.HeaderText = "renglon";
            this.colRenglon.Name = "colRenglon";
            this.colRenglon.ReadOnly = true;
            this.colRenglon.Visible = false;
            // 
            // frmRequisicion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 610);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.gbSolicitante);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.gbOrigen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmRequisicion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Requisición de Mercancia";
            this.Load += new System.EventHandler(this.frmRequisicion_Load);
            this.Shown += new System.EventHandler(this.frmRequisicion_Shown);
            this.gbOrigen.ResumeLayout(false);
            this.gbOrigen.PerformLayout();
            this.layoutBotones.ResumeLayout(false);
            this.gbSolicitante.ResumeLayout(false);
            this.gbSolicitante.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
