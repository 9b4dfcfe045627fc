/*
 * Windows form for recording and listing customer credit movements. A customer is picked through
 * the client form (F7) or passed in by inicializar, and either path ends in regresarCliente, which
 * loads the credit, its movement grid and the limit, consumed and available figures. The user
 * picks a movement type and origin and, for a remission origin, looks up the folio; guardar then
 * validates the fields and builds one MovimientosCredito. For an Abono it also builds one Pago per
 * checked, unprocessed grid row, saves through CreditoModelo and reloads the balance. Text box
 * Tags carry state across handlers: "0" in txtCliente, txtSaldoActual or txtConsecutivoElemento
 * means no customer, no credit record or no looked-up origin yet.
 */
using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmCreditos : Form, IOpenerRegreso
    {
        /// <summary>
        /// Data gateway used both to save a movement and to reload the customer's balance and
        /// movement list.
        /// </summary>
        CreditoModelo creditoModelo = new CreditoModelo();
        /// <summary>
        /// Current customer credit, loaded with its movements; guardar edits this instance when
        /// txtSaldoActual.Tag holds an id, so it must be loaded before saving an existing credit.
        /// </summary>
        Credito credito = null;
        /// <summary>
        /// Result of the last ticket lookup; it is replaced by whatever buscarTicket returns,
        /// including null.
        /// </summary>
        private Ticket ticket = null;
        private TicketModelo ticketModelo = new TicketModelo();
        /// <summary>
        /// Remission found by the folio lookup; guardar links its id to the new movement, and
        /// limpiar and a change of origin reset it to null.
        /// </summary>
        private Remision remision = null;
        private RemisionModelo remisionModelo = new RemisionModelo();
        /// <summary>
        /// Set only by inicializar; while true the form keeps the given customer, ignores F7 and
        /// skips combo loading in Load.
        /// </summary>
        private bool vieneDeReporte = false;
        private RemisionDTO remisionDTO;
        /// <summary>
        /// Running total of the absolute amounts of the checked grid rows, rebuilt from zero on
        /// every checkbox edit.
        /// </summary>
        private double montoSeleccionado = 0;
        /// <summary>
        /// Scratch value holding the absolute amount of the row being summed in
        /// dgvMovimientos_CellEndEdit.
        /// </summary>
        private double validacionMonto = 0;
        private FormaPagoModelo formaPagoModelo = new FormaPagoModelo();
        /// <summary>
        /// Payment method list bound to cboFormaPago; cambioFormaPago reads it to find out whether
        /// a method requires a reference.
        /// </summary>
        private IEnumerable<FormaPago> catalogo;

        public frmCreditos()
        {
            InitializeComponent();
            // Start date for every balance query and for the export; it defaults to six months
            // before now.
            dtFechaInicio.Value = DateTime.Now.AddMonths(-6);
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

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
            // Releases the mouse capture and sends a message to this form's own window handle
            // through Utils, which the mouse-move handlers use to drag the window.
            Utils.ReleaseCapture();
            Utils.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // The wait cursor is set only around the synchronous save, which also makes the
            // database calls.
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        private void guardar()
        {
            // Stops before anything is built when validaciones has already shown the list of
            // missing fields.
            if (!validaciones())
            {
                return;
            }

            // Origin NA needs no looked-up document, so the user has to confirm it before the save
            // goes on.
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.NA)
            {
                if (MessageBox.Show("El origen seleccionado es OTRO.\n" +
                    "¿Desea continuar?.", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }

            // Tag "0" means the customer has no credit record yet, so a new Credito is created;
            // otherwise the loaded credito receives the modification stamp.
            if (txtSaldoActual.Tag.ToString().Equals("0"))
            {
                credito = new Credito();
                credito.fechaCreacion = DateTime.Now;
                credito.usuarioCreacion = UsuarioLoginCache.username;
            }
            else
            {
                credito.fechaModificacion = DateTime.Now;
                credito.usuarioModificacion = UsuarioLoginCache.username;
            }

            credito.cliente = new Cliente()
            {
                idCliente = long.Parse(txtCliente.Tag.ToString())
            };

            MovimientosCredito elemento = new MovimientosCredito();
            elemento.tipo = (TipoMovimientoFinanciero)cboTipo.SelectedValue;
            elemento.origen = (OrigenMovimientoFinanciero)cboOrigen.SelectedValue;
            elemento.fechaOrigen = txtFechaOrigen.Value;

            // The branch comes from cboSucursal, which cboOrigen_SelectedIndexChanged sets to the
            // current branch unless the origin is ENVIO.
            elemento.sucursal = new Sucursal
            {
                idSucursal = long.Parse(cboSucursal.SelectedValue.ToString())
            };

            // Origin NA has no document, so the folio is stored as 0; otherwise the typed
            // consecutive is parsed.
            elemento.folio = (OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.NA ? 0 : int.Parse(txtConsecutivoElemento.Text);


            elemento.comentarios = txtComentarios.Text.Trim();
            // The amount box is formatted with "N", and double.Parse accepts the group separators
            // under the current culture.
            elemento.montoInicial = double.Parse(txtSaldoActual.Text);
            // A Credito movement is stored as a negative amount and an Abono as a positive one;
            // for example a balance of -2,000.00 and a credit of 500 give montoFinal -2,500.00.
            elemento.monto = (double.Parse(txtMontoFavor.Text) * ((TipoMovimientoFinanciero)cboTipo.SelectedValue == TipoMovimientoFinanciero.Credito ? -1 : 1));
            elemento.montoFinal = elemento.montoInicial + elemento.monto;
            elemento.fechaCreacion = DateTime.Now;
            // -1 and an empty reference are the defaults; only an Abono with origin NA replaces
            // them below.
            elemento.idFormaPago = -1;
            elemento.referencia = "";
            elemento.usuarioCreacion = UsuarioLoginCache.username;

            if (elemento.tipo == TipoMovimientoFinanciero.Abono)
            {
                // Only an Abono records the branch where it was processed, which is the logged-in
                // branch.
                elemento.sucursalProceso = UsuarioLoginCache.sucursalActual;
            }

            if (remision != null && remision.idRemision > 0)
            {
                elemento.idRemision = remision.idRemision;
            }

            // The credit's stored balance becomes the movement's final amount, so creditoActual
            // and montoFinal match when saved.
            credito.creditoActual = elemento.montoFinal;

            credito.movimientos = new List<MovimientosCredito>
            {
                elemento
            };

            if (elemento.tipo == TipoMovimientoFinanciero.Abono)
            {
                // SelectedItem can be cast because cboOrigen is bound directly to a list of the
                // enum values.
                if ((OrigenMovimientoFinanciero)cboOrigen.SelectedItem == OrigenMovimientoFinanciero.NA)
                {
                    elemento.idFormaPago = int.Parse(cboFormaPago.SelectedValue.ToString());
                    elemento.referencia = txtReferencia.Text.Trim();
                }

                credito.creditosProcesar = new List<long>();
                double total = 0;

                List<Pago> pagos = new List<Pago>();

                // Column positions follow the designer order: 0 is the selection checkbox, 1 the
                // movement id, 6 the folio, 9 the signed amount, 13 the processed flag and 14 the
                // remission id.
                foreach (DataGridViewRow row in dgvMovimientos.Rows)
                {
                    // Only rows the user checked and that are not yet processed are paid; each
                    // adds its movement id to creditosProcesar and produces one Pago.
                    if (bool.Parse(row.Cells[0].Value.ToString()) && !bool.Parse(row.Cells[13].Value.ToString()))
                    {
                        credito.creditosProcesar.Add(long.Parse(row.Cells[1].Value.ToString()));
                        // Credit amounts are stored as negatives, so the absolute value is summed;
                        // rows of -1,200 and -800 give a total of 2,000.
                        total = total + Math.Abs(double.Parse(row.Cells[9].Value.ToString()));

                        pagos.Add(new Pago()
                        {
                            elemento = Elemento.Venta,
                            idElemento = long.Parse(row.Cells[14].Value.ToString()),
                            formaPago = new FormaPago()
                            {
                                idFormaPago = int.Parse(cboFormaPago.SelectedValue.ToString()),
                            },
                            monto = Math.Abs(double.Parse(row.Cells[9].Value.ToString())),
                            fecha = DateTime.Now,
                            fechaElemento = DateTime.Now,
                            maquina = Environment.MachineName,
                            estatus = EstatusPago.VIGENTE,
                            comision = 0,
                            cambio = 0,
                            referencia = txtReferencia.Text.Trim(),
                            usuarioReportar = UsuarioLoginCache.username,
                            usuario = UsuarioLoginCache.username,
                            consecutivoElemento = int.Parse(row.Cells[6].Value.ToString()),
                            idSucursalElemento = UsuarioLoginCache.sucursalActual.idSucursal,
                        });
                    }
                }

                credito.pagos = pagos;

                // The payment must cover all selected credits: with a 2,000 total an Abono of
                // 1,500 is rejected, while 2,000 or more is accepted.
                if (credito.pagos.Count > 0)
                {
                    if (elemento.monto < total)
                    {
                        Mensajes.alert("El monto especificado [" + elemento.monto.ToString("N2") + "] es menor al monto de los creditos seleccionados [" + total.ToString("N2") + "]. Favor de validar.", this.Text);
                        return;
                    }
                }
            }

            // A positive returned id means success; any other value falls through to the error
            // message.
            long _idCredito = creditoModelo.guardar(credito);
            if (_idCredito > 0)
            {
                Mensajes.alert("Movimiento guardado correctamente", this.Text);
                // After a save only origin NA keeps Save enabled, so a document-based movement
                // needs a new lookup before another save.
                btnGuardar.Enabled = ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.NA);
                // The balance and movements are reloaded from the same start date as before, so
                // the grid shows the saved movement.
                credito = creditoModelo.buscarSaldoCliente(credito.cliente.idCliente, dtFechaInicio.Value, 0, false);
                if (credito != null)
                {
                    txtSaldoActual.Text = credito.creditoActual.ToString("N");
                    txtSaldoActual.Tag = credito.idCredito.ToString();

                    // Both branches reduce to creditoMaximo + creditoActual; a limit of 10,000
                    // with a balance of -2,500 leaves 7,500 available.
                    txtMontoDisponible.Text = (credito.creditoActual < 0 ? (credito.creditoMaximo - Math.Abs(credito.creditoActual)) : (credito.creditoMaximo + credito.creditoActual)).ToString("N2");

                    dgvMovimientos.DataSource = credito.movimientos;
                    txtMontoFavor.Text = "0.00";
                    txtComentarios.Text = "";
                    txtMontoSeleccionado.Text = "0.00";
                }
            }
            else
            {
                Mensajes.alert("Ocurrió un error en el guardado, favor de intentarlo nuevamente o reportarlo.", this.Text);
            }
        }

        /// <summary>
        /// Gathers every problem into one message rather than stopping at the first, and returns
        /// false when any was found.
        /// </summary>
        private bool validaciones()
        {
            bool res = true;
            StringBuilder sb = new StringBuilder();
            if (txtCliente.Tag.ToString().Equals("0"))
            {
                sb.Append("==>Favor de seleccionar un cliente.\n");
            }

            // With a document origin, the lookup must have stored an id in the folio Tag, and the
            // amount must be above zero and no more than the document total.
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue != OrigenMovimientoFinanciero.NA)
            {
                if (long.Parse(txtConsecutivoElemento.Tag.ToString()) == 0)
                {
                    sb.Append("==>No se tiene un origen válido.\n");
                }
                if (double.Parse(txtMontoFavor.Text.Trim()) > double.Parse(txtMontoOrigen.Text.Trim()))
                {
                    sb.Append("==>El monto a favor no puede ser mayor al monto del Origen.\n");
                }
                if (double.Parse(txtMontoFavor.Text) <= 0)
                {
                    sb.Append("==>Un Monto distinto a Cero.\n");
                }
            }
            else
            {
                // With origin NA any non-zero amount passes, and a reference is required only
                // while the selected payment method has enabled txtReferencia.
                if (double.Parse(txtMontoFavor.Text) == 0)
                {
                    sb.Append("==>Un Monto distinto a Cero.\n");
                }
                if (txtReferencia.Enabled && txtReferencia.Text.Trim().Length == 0)
                {
                    sb.Append("==>Una referencia para el método de Abono .\n");
                }

            }

            if ((TipoMovimientoFinanciero)cboTipo.SelectedValue == TipoMovimientoFinanciero.Credito)
            {
                // Limit check: with a balance of -8,000, a credit of 3,000 and a limit of 10,000,
                // -11,000 < -10,000 so the movement is refused.
                if ((double.Parse(txtSaldoActual.Text) + (double.Parse(txtMontoFavor.Text) * -1)) < (double.Parse(txtCreditoMaximo.Text) * -1))
                {
                    sb.Append("==>El monto total excede el monto del credito Máximo.\n");
                }
            }

            if (txtComentarios.Text.Trim().Length == 0)
            {
                sb.Append("==>Unos comentarios.\n");
            }

            if (sb.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n"
                    + sb.ToString(), this.Text);
                res = false;
            }

            return res;
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            limpiar(false);
        }

        private void limpiar(bool vieneDeCliente)
        {
            // The customer section is cleared only for a plain "new" action; a form opened from
            // the report, or a reload after picking a customer, keeps customer, balance and grid.
            if (!vieneDeReporte && !vieneDeCliente)
            {
                txtCliente.Text = "";
                txtCliente.Tag = "0";
                txtSaldoActual.Text = "0.00";
                txtSaldoActual.Tag = "0";
                dgvMovimientos.DataSource = null;
                txtCreditoMaximo.Text = "0.00";
                txtMontoDisponible.Text = "0.00";
                credito = null;
            }
            // The movement inputs and the selection total are always reset, and the remission link
            // is dropped so it cannot leak into the next save.
            txtConsecutivoElemento.Text = "";
            txtConsecutivoElemento.Tag = "0";
            txtMontoOrigen.Text = "0.00";
            txtMontoFavor.Text = "0.00";
            txtComentarios.Text = "";
            txtMontoSeleccionado.Text = "0.00";
            montoSeleccionado = 0;
            remision = null;
            btnRefrescar.Enabled = false;

            if (!vieneDeReporte && (OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.NA)
            {
                btnGuardar.Enabled = true;
            }
        }

        private void frmSaldoFavor_Load(object sender, EventArgs e)
        {
            // When opened through inicializar, the combos and payment methods have already been
            // loaded before ShowDialog raises Load.
            if (!vieneDeReporte)
            {
                cargarCombos();
                cargarFormasPago();
            }
            agregarTips();
        }

        private void agregarTips()
        {
            ToolTip tlp = new ToolTip();
            tlp.SetToolTip(btnNueva, "Nuevo");
            tlp.SetToolTip(btnGuardar, "Guardar");
            tlp.SetToolTip(btnRefrescar, "Refrescar información");
        }

        private void cargarFormasPago()
        {
            // Payment method id 9 is left out of the list offered for an Abono.
            catalogo = formaPagoModelo.catalogo().Where(x => x.idFormaPago != 9).ToList();
            cboFormaPago.ValueMember = "idFormaPago";
            cboFormaPago.DisplayMember = "descripcion";
            cboFormaPago.DataSource = catalogo;
        }

        private void cargarCombos()
        {
            SucursalModelo sucursalModelo = new SucursalModelo();
            IEnumerable<Sucursal> listaSucursales;
            listaSucursales = sucursalModelo.catalogo(true);
            cboSucursal.DisplayMember = "descripcion";
            cboSucursal.ValueMember = "idSucursal";
            cboSucursal.DataSource = listaSucursales;

            // Types are bound as enum values, so SelectedValue and SelectedItem can both be cast
            // back to TipoMovimientoFinanciero.
            cboTipo.DataSource = Enum.GetValues(typeof(TipoMovimientoFinanciero)).OfType<TipoMovimientoFinanciero>().Distinct().ToList();
            // Only origins NA and REMISION are offered, ordered by their numeric value.
            cboOrigen.DataSource = Enum.GetValues(typeof(OrigenMovimientoFinanciero)).OfType<OrigenMovimientoFinanciero>().Distinct().OrderBy(x => (int)x).Where(x => x == OrigenMovimientoFinanciero.NA || x == OrigenMovimientoFinanciero.REMISION).ToList();
        }

        private void txtFolio_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key typed in the folio box clears the previous lookup amounts; only Enter starts
            // a new search.
            txtMontoOrigen.Text = "0.00";
            txtMontoFavor.Text = "0.00";
            txtComentarios.Text = "";

            if (e.KeyData == Keys.Return)
            {
                buscarOrigen();
            }
        }

        private bool validarBusqueda()
        {
            bool res = true;
            int folio = 0;
            bool esEntero = int.TryParse(txtConsecutivoElemento.Text.Trim(), out folio);

            StringBuilder sb = new StringBuilder("");

            // "-1" is the branch value checked here as no branch chosen; it is the value set when
            // origin ENVIO is chosen.
            if (cboSucursal.SelectedValue.ToString().Equals("-1"))
            {
                sb.Append("==>Especificar una Sucursal Origen\n");
            }

            // TryParse failing or giving zero both count as a missing folio.
            if (!esEntero || folio == 0)
            {
                sb.Append("==>Un Folio mayor a cero\n");
            }

            if (sb.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n"
                    + sb.ToString(), this.Text);
                res = false;
            }

            return res;
        }

        private void buscarOrigen()
        {
            if (!validarBusqueda())
            {
                return;
            }

            txtMontoOrigen.Text = "0.00";
            txtMontoFavor.Text = "0.00";
            txtComentarios.Text = "";

            // The chosen origin picks the lookup; ENVIO and REMISION share one method, and origin
            // NA does no lookup.
            switch ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue)
            {
                case OrigenMovimientoFinanciero.TICKET:
                    buscarTicket();
                    break;
                case OrigenMovimientoFinanciero.ENVIO:
                case OrigenMovimientoFinanciero.REMISION:
                    buscarRemisionFrente();
                    break;
            }
        }

        private void buscarRemisionFrente()
        {
            // A remission is searched by consecutive alone; for an ENVIO the remission comes from
            // the shipment sent from the chosen branch to the current branch.
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.REMISION)
            {
                remision = new RemisionModelo().buscar(new RemisionDTO()
                {
                    consecutivo = int.Parse(txtConsecutivoElemento.Text),
                });
            }
            else
            {
                Envio envio = new EnvioModelo(TipoConexion.CENTRAL).obtenerEnvioPorConsecutivo(new EnvioDTO()
                {
                    consecutivo = int.Parse(txtConsecutivoElemento.Text),
                    idSucursalDestino = UsuarioLoginCache.sucursalActual.idSucursal,
                    idSucursalOrigen = long.Parse(cboSucursal.SelectedValue.ToString())
                });
                if (envio != null)
                {
                    remision = envio.remision;
                }
            }


            // A found remission is accepted only when a credit is loaded and its customer matches
            // the remission's customer.
            if (remision == null)
            {
                Mensajes.alert("No se encontró el consecutivo especificado. Favor de validar.", this.Text);
                txtConsecutivoElemento.Focus();
            }
            else if (credito == null || (credito.cliente.idCliente != remision.cliente.idCliente))
            {
                Mensajes.alert("Favor de validar lo siguiente:\nEl cliente seleccionado no corresponde con el cliente de la remision.\nNo se ha seleccionado cliente.", this.Text);
                txtConsecutivoElemento.Focus();
            }

            else if (remision != null)
            {
                txtMontoOrigen.Text = remision.total.ToString("N");
                // Storing the remission id in the folio Tag is what lets validaciones accept the
                // document origin.
                txtConsecutivoElemento.Tag = remision.idRemision.ToString();
                btnGuardar.Enabled = true;

                // A cancelled remission still fills the total but disables Save again.
                if (remision.estatus == EstatusVentas.CANCELADA)
                {
                    Mensajes.alert("La remisión especificada se encuentra CANCELADA, no se puede proceder", this.Text);
                    btnGuardar.Enabled = false;
                }
            }
            else
            {
                Mensajes.alert("La remisión para la fecha especificada no se encontró, favor de validar.", this.Text);
                txtConsecutivoElemento.Focus();
            }
        }

        private void buscarTicket()
        {
            ticket = new Ticket();

            // The ticket identifier is the picked date formatted as two-digit year, month and day,
            // parsed as an integer.
            ticket.identificador = int.Parse(txtFechaOrigen.Value.ToString("yyMMdd"));
            ticket.consecutivo = int.Parse(txtConsecutivoElemento.Text);
            ticket.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;

            // The lookup result replaces the ticket field, so a miss leaves it null.
            ticket = ticketModelo.buscarTicket(ticket);

            if (ticket != null)
            {
                txtMontoOrigen.Text = ticket.monto.ToString("N");

                txtConsecutivoElemento.Tag = ticket.idTicket.ToString();
                btnGuardar.Enabled = true;

                if (ticket.estatus == EstatusVentas.CANCELADA)
                {
                    Mensajes.alert("El ticket especificado se encuentra CANCELADO, no se puede proceder", this.Text);
                    btnGuardar.Enabled = false;
                }
            }
            else
            {
                Mensajes.alert("El ticket para la fecha especificada no se encontró, favor de validar.", this.Text);
                txtConsecutivoElemento.Focus();
            }
        }

        private void cboOrigen_SelectedIndexChanged(object sender, EventArgs e)
        {
            remision = null;
            // Every change of origin resets the lookup state; the branch combo is editable only
            // for ENVIO.
            cboSucursal.Enabled = false;
            txtMontoOrigen.Text = "0.00";
            txtMontoFavor.Text = "0.00";
            txtFechaOrigen.Enabled = true;
            txtConsecutivoElemento.Enabled = true;
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.ENVIO)
            {
                cboSucursal.SelectedValue = -1L;
                cboSucursal.Enabled = true;
            }
            else
            {
                cboSucursal.SelectedValue = UsuarioLoginCache.sucursalActual.idSucursal;
            }


            // Origin NA needs no document, so date and folio are locked, the date is set to now
            // and Save is enabled right away.
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.NA)
            {
                btnGuardar.Enabled = true;
                txtFechaOrigen.Enabled = false;
                txtFechaOrigen.Value = DateTime.Now;
                cboSucursal.Enabled = false;
                txtConsecutivoElemento.Enabled = false;
                txtMontoOrigen.Text = "0.00";
                txtMontoFavor.Text = "0.00";
                txtConsecutivoElemento.Text = "";
            }

            // Without a customer the folio box stays disabled, whatever the origin.
            if (txtCliente.Tag.ToString().Equals("0"))
            {
                txtConsecutivoElemento.Enabled = false;
            }
        }

        private void frmSaldoFavor_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview on the form lets F7 reach this handler from any control; it is ignored
            // when the customer was fixed by inicializar.
            if (e.KeyData == Keys.F7 && !vieneDeReporte)
            {
                obtenerClientes();
            }
        }

        private void obtenerClientes()
        {
            abrirFormulario<frmClientes>(true, true);
        }

        private void abrirFormulario<MyForm>(bool permiteRegreso, bool aplicaCredito) where MyForm : Form, new()
        {
            Form formulario;
            // An already open owned instance of the same form type is reused instead of opening a
            // second one.
            formulario = (Form)OwnedForms.OfType<MyForm>().FirstOrDefault();
            if (formulario == null)
            {
                formulario = new MyForm();
            }

            if (permiteRegreso)
            {
                // For the client form the return button is shown and this form is set as opener,
                // so the chosen customer can come back through regresarCliente.
                if (formulario.Name.Equals("frmClientes"))
                {
                    (formulario as frmClientes).btnRegresar.Visible = permiteRegreso;
                    (formulario as frmClientes).aplicaCredito = aplicaCredito;
                    (formulario as frmClientes).opener = this;
                }
            }

            formulario.WindowState = FormWindowState.Normal;
            formulario.Show(this);
            formulario.BringToFront();
        }

        public void regresarCliente(Cliente cliente, Domicilio domicilio, bool nuevaRemision)
        {
            if (cliente != null)
            {
                // Type "F" shows first name and both surnames; any other type shows the nombre
                // field alone.
                if (cliente.persona.tipoPersona.tipoPersona.Equals("F"))
                {
                    txtCliente.Text = string.Format("{0} {1} {2}",
                    cliente.persona.nombre,
                    cliente.persona.apellidoPaterno,
                    cliente.persona.apellidoMaterno);
                }
                else
                {
                    txtCliente.Text = string.Format("{0}",
                        cliente.persona.nombre);
                }


                // The credit is loaded before limpiar(true), which keeps it and only clears the
                // movement inputs.
                credito = creditoModelo.buscarSaldoCliente(cliente.idCliente, dtFechaInicio.Value, 0, false);
                limpiar(true);
                if (credito != null)
                {
                    // Columns come from the designer with DataPropertyName bindings, so automatic
                    // column generation is turned off.
                    dgvMovimientos.AutoGenerateColumns = false;
                    txtSaldoActual.Text = credito.creditoActual.ToString("N");
                    txtSaldoActual.Tag = credito.idCredito.ToString();
                    dgvMovimientos.DataSource = credito.movimientos;
                    txtCreditoMaximo.Text = credito.creditoMaximo.ToString("N");
                    txtMontoDisponible.Text = (credito.creditoActual < 0 ? (credito.creditoMaximo - Math.Abs(credito.creditoActual)) : (credito.creditoMaximo + credito.creditoActual)).ToString("N2");
                }
                else
                {
                    txtSaldoActual.Text = "0.00";
                    txtSaldoActual.Tag = "0";
                    dgvMovimientos.DataSource = null;
                    txtCreditoMaximo.Text = "0.00";
                    txtMontoDisponible.Text = "0.00";
                }
                // The customer Tag is set before the origin is switched to NA, because the origin
                // handler reads this Tag to decide whether the folio box is enabled.
                txtCliente.Tag = cliente.idCliente.ToString();
                cboOrigen.SelectedItem = OrigenMovimientoFinanciero.NA;
                btnRefrescar.Enabled = true;
            }
        }

        private void txtConsecutivoElemento_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(txtConsecutivoElemento, e);
        }

        private void txtMontoFavor_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(txtMontoFavor, e);
        }

        private void txtMontoFavor_Leave(object sender, EventArgs e)
        {
            double _montoFavor = 0;

            if (!double.TryParse(txtMontoFavor.Text.Trim(), out _montoFavor))
            {
                txtMontoFavor.Text = "0.00";
            }
            else
            {
                // Reformats a valid amount with "N", for example 1234.5 becomes 1,234.50 under a
                // comma grouping culture; anything unparsable resets to 0.00.
                txtMontoFavor.Text = double.Parse(txtMontoFavor.Text).ToString("N");
            }
        }

        public void regresarIncidencia(IncidenciaCliente incidenciaCliente)
        {
        }

        /// <summary>
        /// Opens the form modally for one customer: the flag is set first so limpiar and F7 keep
        /// that customer, then the data and combos are loaded and the dialog is shown.
        /// </summary>
        public void inicializar(long idCliente, IWin32Window owner)
        {
            vieneDeReporte = true;
            buscarCliente(idCliente);
            cargarCombos();
            cargarFormasPago();
            ShowDialog(owner);
        }

        private void buscarCliente(long idCliente)
        {
            ClienteModelo clienteModelo = new ClienteModelo();
            // An unknown id leaves the form without a customer.
            Cliente cliente = clienteModelo.clientePorId(idCliente);
            if (cliente != null)
            {
                regresarCliente(cliente, null, false);
            }
        }

        private void dgvMovimientos_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMovimientos.ClearSelection();
            foreach (DataGridViewRow row in dgvMovimientos.Rows)
            {
                // Rows already selected or of type ABONO get a read-only checkbox and Tomato
                // background; that color is the marker dgvMovimientos_CellEndEdit uses to skip
                // them.
                if (bool.Parse(row.Cells[0].Value.ToString()) || row.Cells[3].Value.ToString().Equals("ABONO"))
                {
                    row.Cells[0].ReadOnly = true;
                    row.DefaultCellStyle.BackColor = Color.Tomato;
                }
            }
        }

        private void dgvMovimientos_MouseUp(object sender, MouseEventArgs e)
        {
            if (dgvMovimientos.CurrentRow != null)
            {
                // Ending the edit on the checkbox column commits the tick at once, so CellEndEdit
                // runs and refreshes the selected total.
                if (dgvMovimientos.CurrentCell.ColumnIndex == 0)
                {
                    dgvMovimientos.EndEdit();
                }
            }
        }

        private void dgvMovimientos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvMovimientos.CurrentRow != null)
            {
                if (e.ColumnIndex == 0)
                {
                    txtMontoSeleccionado.Text = "0.00";
                    montoSeleccionado = 0;
                    validacionMonto = 0;

                    foreach (DataGridViewRow row in dgvMovimientos.Rows)
                    {
                        // Recomputes from scratch over all rows not marked Tomato; checked rows of
                        // -500 and -250 show 750.00.
                        if (row.DefaultCellStyle.BackColor != Color.Tomato)
                        {
                            bool esSeleccionado = bool.Parse(row.Cells[0].Value.ToString().ToLower());
                            validacionMonto = Math.Abs(double.Parse(row.Cells[9].Value.ToString().ToLower()));
                            if (esSeleccionado)
                            {
                                montoSeleccionado = montoSeleccionado + validacionMonto;
                            }
                            txtMontoSeleccionado.Text = montoSeleccionado.ToString("N2");
                        }
                    }
                }
            }
        }

        private void cboFormaPago_SelectedValueChanged(object sender, EventArgs e)
        {
            txtReferencia.Text = "";
            // SelectedValue is null while the combo is being bound or emptied, so there is nothing
            // to look up then.
            if (cboFormaPago.SelectedValue == null)
                return;
            cambioFormaPago(int.Parse(cboFormaPago.SelectedValue.ToString()));
        }

        private void cambioFormaPago(int idFormaPago)
        {
            // Finds the chosen method in catalogo; the reference box is enabled and focused only
            // for methods that require a reference.
            bool esRequierido = catalogo.Where(i => i.idFormaPago == idFormaPago).FirstOrDefault().requiereReferencia;
            txtReferencia.Enabled = esRequierido;
            if (esRequierido)
            {
                txtReferencia.Focus();
            }

        }

        private void cboTipo_SelectedValueChanged(object sender, EventArgs e)
        {
            // Changing the type goes back to payment method 1 and clears the reference.
            cboFormaPago.SelectedValue = 1;
            txtReferencia.Text = "";
            if (cboTipo.SelectedValue != null)
            {
                // The payment method can be chosen only for an Abono with origin NA, the only case
                // in which guardar stores it on the movement.
                cboFormaPago.Enabled = ((TipoMovimientoFinanciero)cboTipo.SelectedItem == TipoMovimientoFinanciero.Abono) && ((OrigenMovimientoFinanciero)cboOrigen.SelectedItem == OrigenMovimientoFinanciero.NA);
            }
        }
        private void cboOrigen_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same reset and enable rule as for a type change, so the method combo follows
            // whichever of the two combos changes.
            cboFormaPago.SelectedValue = 1;
            txtReferencia.Text = "";
            if (cboOrigen.SelectedValue != null)
            {
                cboFormaPago.Enabled = ((TipoMovimientoFinanciero)cboTipo.SelectedItem == TipoMovimientoFinanciero.Abono) && ((OrigenMovimientoFinanciero)cboOrigen.SelectedItem == OrigenMovimientoFinanciero.NA);
            }
        }

        private void dgvMovimientos_KeyUp(object sender, KeyEventArgs e)
        {
            if (dgvMovimientos.CurrentRow != null)
            {
                // Same commit as on mouse up, for a checkbox toggled with the keyboard.
                if (dgvMovimientos.CurrentCell.ColumnIndex == 0)
                {
                    dgvMovimientos.EndEdit();
                }
            }
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            if (txtCliente.Tag != null)
            {
                // Needs a picked customer; it reloads balance, limit, available amount and grid
                // from the current start date.
                if (!txtCliente.Tag.ToString().Equals("0"))
                {
                    credito = creditoModelo.buscarSaldoCliente(long.Parse(txtCliente.Tag.ToString().Trim()), dtFechaInicio.Value, 0, false);
                    if (credito != null)
                    {
                        dgvMovimientos.AutoGenerateColumns = false;
                        txtSaldoActual.Text = credito.creditoActual.ToString("N");
                        txtSaldoActual.Tag = credito.idCredito.ToString();
                        dgvMovimientos.DataSource = credito.movimientos;
                        txtCreditoMaximo.Text = credito.creditoMaximo.ToString("N");
                        txtMontoDisponible.Text = (credito.creditoActual < 0 ? (credito.creditoMaximo - Math.Abs(credito.creditoActual)) : (credito.creditoMaximo + credito.creditoActual)).ToString("N2");
                    }
                }
            }
        }

        private void frmCreditos_Shown(object sender, EventArgs e)
        {
            // With no rows to show, the grid layout is forced once the form is displayed.
            if (dgvMovimientos.Rows.Count == 0)
            {
                dgvMovimientos.PerformLayout();
            }
        }

        private void dgvMovimientos_Leave(object sender, EventArgs e)
        {
            dgvMovimientos.ClearSelection();
        }

        private void chkUsuario_CheckedChanged(object sender, EventArgs e)
        {
            // Each checkbox shows or hides one grid column, looked up by its designer name.
            if (dgvMovimientos.Columns.Contains("colUsuarioCreacion"))
            {
                this.dgvMovimientos.Columns["colUsuarioCreacion"].Visible = chkUsuario.Checked;
            }
        }

        private void chkSucursalOrigen_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("colSucursalOrigen"))
            {
                this.dgvMovimientos.Columns["colSucursalOrigen"].Visible = chkSucursalOrigen.Checked;
            }
        }

        private void chkSucursalPago_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("colSucursalPago"))
            {
                this.dgvMovimientos.Columns["colSucursalPago"].Visible = chkSucursalPago.Checked;
            }
        }

        private void chkFechaPago_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("colFechaProceso"))
            {
                this.dgvMovimientos.Columns["colFechaProceso"].Visible = chkFechaPago.Checked;
            }
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            exportarInformacion();
            Cursor.Current = Cursors.Default;
        }

        private void exportarInformacion()
        {
            // The export needs an existing credit id, which is kept in txtSaldoActual.Tag.
            if (txtSaldoActual.Tag.ToString().Equals("0"))
            {
                Mensajes.alert("Favor de especificar un cliente valido y con credito", this.Text);
                return;
            }

            ReporteDTO rdto = new ReporteDTO()
            {
                idCredito = long.Parse(txtSaldoActual.Tag.ToString()),
                fechaInicio = dtFechaInicio.Value
            };

            // The report is built from the credit id and the same start date as the grid.
            rdto = new ReporteModelo().buscarSaldoClienteCredito(rdto);

            if (rdto != null)
            {
                if (rdto.reporte != null)
                {
                    if (rdto.reporte.Rows.Count > 0)
                    {
                        // Internal id and flag columns are removed before the table goes to Excel,
                        // so only readable columns are exported.
                        if (rdto.reporte.Columns.Contains("idMovimientoCredito"))
                        {
                            rdto.reporte.Columns.Remove("idMovimientoCredito");
                        }
                        if (rdto.reporte.Columns.Contains("idCredito"))
                        {
                            rdto.reporte.Columns.Remove("idCredito");
                        }
                        if (rdto.reporte.Columns.Contains("procesado"))
                        {
                            rdto.reporte.Columns.Remove("procesado");
                        }
                        if (rdto.reporte.Columns.Contains("seleccionado"))
                        {
                            rdto.reporte.Columns.Remove("seleccionado");
                        }
                        if (rdto.reporte.Columns.Contains("idSucursalPago"))
                        {
                            rdto.reporte.Columns.Remove("idSucursalPago");
                        }
                        if (rdto.reporte.Columns.Contains("idSucursal"))
                        {
                            rdto.reporte.Columns.Remove("idSucursal");
                        }
                        if (rdto.reporte.Columns.Contains("idRemision"))
                        {
                            rdto.reporte.Columns.Remove("idRemision");
                        }

                        Utils.exportarTablaExcelCreditos(rdto.reporte, "CreditosCliente", txtCliente.Text);
                    }
                }
            }
        }
    }
}
