/*
 * Records one or more payments against tickets, remissions, rentals or shipped orders, and shows
 * the payments already stored for them. Callers use one of the public entry points (the pagar
 * overloads, pagarTablero, cargarPagosFrente, verPagos). Each entry point fills the shared fields
 * (elemento, idElemento, elementosPagar, envio, estatusElemento), binds the grids and blocks in
 * ShowDialog, then hands the outcome back from those fields. While the dialog is open, agregarPago
 * validates each amount and adds a row to dgvPagos, and calcularTotales recomputes the paid total,
 * the change and whether saving is allowed. On save, btnGuardar_Click runs its checks and then
 * guardar writes the payments, marks each element paid, may issue a voucher for the change, and
 * updates the daily withdrawal counter.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmPagar : Form
    {
        #region Declaraciones
        /// <summary>
        /// Filled by cargarFormasPago. cambioFormaPago looks up requiereReferencia here by
        /// idFormaPago, so this list must be loaded before the combo raises its first selection
        /// change.
        /// </summary>
        private IEnumerable<FormaPago> catalogo;
        private FormaPagoModelo formaPagoModelo = new FormaPagoModelo();
        /// <summary>
        /// Kind of thing being paid. The entry points set it, and guardar switches it to
        /// Consolidado when several elements are paid together. It is written into every Pago and
        /// decides which origin fields generarNuevoVale uses.
        /// </summary>
        private Common.ValueObjects.Elemento elemento;
        /// <summary>
        /// Id stored in each Pago. In the consolidated path it is replaced by the id that
        /// pagoConsolidado returns, so all new payments point at the consolidated record and not at
        /// a single element.
        /// </summary>
        private long idElemento = 0;
        /// <summary>
        /// Element date copied into each Pago. guardar resets it to the current time when a
        /// consolidated record is created.
        /// </summary>
        private  DateTime fechaElemento;
        /// <summary>
        /// Set only by pagar(Remision) and pagarTablero, and reloaded by cargarPagos.
        /// generarNuevoVale reads its creation date, consecutive and id when the change voucher
        /// comes from a remission.
        /// </summary>
        private Remision remision;
        private Ticket ticket;
        /// <summary>
        /// Result of PagoModelo.pagar inside guardar. pagar(Ticket) and pagarTablero return it
        /// after the dialog closes, so it stays false if the user leaves without saving.
        /// </summary>
        private bool resultadoPago = false;
        private RetiroModelo retiroModelo = new RetiroModelo();
        /// <summary>
        /// Today's withdrawal record. procesarRetiro replaces it on each call, either with the
        /// saved record or with the one it looks up.
        /// </summary>
        private Common.Entities.RetiroDiario retiroDiario = null;
        // monto maximo de retiros
        private double montoRetiros = 0;
        // conteo de advertencias
        private int recordatorioRetiro = 0;
        // intentos permitidos de no cumplir con los retiros
        private int intentosPermitidosRetiro = 0;
        /// <summary>
        /// When this is not null, generarNuevoVale takes the voucher origin from the rental rather
        /// than the remission, as long as the element is not a ticket.
        /// </summary>
        private Renta renta;
        /// <summary>
        /// Elements being paid, bound to dgvElementosNoPagados. The grid's row count and this list
        /// are used interchangeably: guardar picks the consolidated or single path from the grid
        /// count but reads the data from this list.
        /// </summary>
        private List<CatalogoElementosPago> elementosPagar;
        /// <summary>
        /// Shipment passed to pagar(Remision), pagar(Renta) or pagarTablero. pagarElementos updates
        /// it for PedidoMaterial and PedidoExclusivo elements, and cargarPagos reads its remission
        /// for those kinds.
        /// </summary>
        private Envio envio = null;
        /// <summary>
        /// Paid flag of the element as received. dgvPagos_KeyDown refuses to delete payment rows
        /// while it is true.
        /// </summary>
        private bool pagado = false;
        /// <summary>
        /// Starts as the element's status. guardar sets it to PagadoParcial or Pagado after a
        /// successful save, and the pagar overloads copy it back onto the returned object once the
        /// dialog closes.
        /// </summary>
        private EstatusVentas estatusElemento;
        private DevolucionModelo devolucionModelo = new DevolucionModelo();
        // permite guardar pagos con total en cero
        private bool permitePagoCero = false;
        #endregion

        /// <summary>
        /// Builds the designer controls and turns off automatic column generation for the elements
        /// grid.
        /// </summary>
        public frmPagar()
        {
            InitializeComponent();
            // With automatic columns off, binding CatalogoElementosPago fills only the designer
            // columns, matched by DataPropertyName. The fixed column order this gives (0
            // idElemento, 1 consecutivo, 5 elemento) is what validarPagos and validarDevoluciones
            // read by index.
            dgvElementosNoPagados.AutoGenerateColumns = false;
        }


        #region Eventos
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

        /// <summary>
        /// Releases mouse capture, then sends a message with fixed arguments to this form's own
        /// handle. Both calls go through Utils, and each mouse-move handler above calls this on
        /// every move.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs the save checks in order: the terminal type, at least one payment, confirmation
        /// when the payment is partial, returns (only when paying in full), and already-paid
        /// elements. Only then does it call guardar.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Only terminals of type PuntoVenta or PuntoDual may record payments. Any other type
            // stops here before anything else is checked.
            if (UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo != (int)TipoEquipoEnum.PuntoVenta && UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo != (int)TipoEquipoEnum.PuntoDual)
            {
                Mensajes.alert("El equipo no está configurado para realizar pagos. Favor de validar.", this.Text);
                return;
            }

            if (dgvPagos.Rows.Count == 0)
            {
                Mensajes.alert("No se han especificado pagos, no se puede continuar. Favor de validar.", this.Text);
                return;
            }

            if (this.lblCambio.Text.Trim().Equals("Restan") && !this.chkPagoParcial.Checked)
            {
                MessageBox.Show("El monto abonado es menor que el monto Total.", "Pagos");
                txtAbono.Focus();
                txtAbono.SelectAll();
            }

            // Partial payments need an explicit Yes. Answering No leaves the form open with its
            // rows intact.
            if (chkPagoParcial.Checked)
            {
                DialogResult dr = MessageBox.Show("¿Confirma que desea realizar un pago parcial?.", this.Text, MessageBoxButtons.YesNo);
                if (dr == DialogResult.No)
                {
                    return;
                }
            }

            // The check for returns runs only for a full payment. A partial payment skips it and
            // goes straight to the already-paid check.
            if (!chkPagoParcial.Checked)
            {
                bool validado = validarDevoluciones();
                if (!validado)
                {
                    return;
                }
            }


            // Asks the payment model again just before saving, so an element that was paid
            // elsewhere after this form opened is refused here.
            if (!validarPagos())
            {
                return;
            }

            // The wait cursor covers the synchronous database work in guardar and is put back once
            // it returns.
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// For each row of the elements grid, reads the id (column 0), the kind (column 5, parsed
        /// as an Elemento name) and the consecutive (column 1), and asks PagoModelo.elementoPagado.
        /// Every element already paid adds one line, and all the lines are shown in a single alert
        /// that returns false.
        /// </summary>
        private bool validarPagos()
        {
            try
            {
                StringBuilder sb = new StringBuilder("");
                PagoModelo pagoModelo = new PagoModelo();
                foreach (DataGridViewRow item in dgvElementosNoPagados.Rows)
                {
                    bool pagado = pagoModelo.elementoPagado(long.Parse(item.Cells[0].Value.ToString()), Utils.ParseEnum<Common.ValueObjects.Elemento>(item.Cells[5].Value.ToString()), int.Parse(item.Cells[1].Value.ToString()));
                    if (pagado)
                    {
                        sb.Append($"El elemento {Utils.ParseEnum<Common.ValueObjects.Elemento>(item.Cells[5].Value.ToString())} {int.Parse(item.Cells[1].Value.ToString())} ya está pagado\n");
                    }
                }
                // An empty builder means no element was reported as paid, so the method continues
                // to return true.
                if (sb.ToString().Trim().Length>0)
                {
                    Mensajes.alert("Favor de validar lo siguiente\n\n"+ sb.ToString(),this.Text);
                    return false;
                }
            }
            catch
            {

            }
            return true;
        }

        /// <summary>
        /// Blocks a full payment when any listed remission or ticket has a return recorded. Each
        /// row's kind picks the matching ElementoDevolucion and its message, and
        /// devolucionModelo.existeDevolucion is asked about the row's id. Example: rows for
        /// Remisión 15 (with a return) and Ticket 8 (without one) produce the single line "La
        /// Remisión 15 contiene una devolución." and the method returns false.
        /// </summary>
        private bool validarDevoluciones()
        {
            bool contieneDevolucion = false;
            ElementoDevolucion tipoDevolucion = 0;
            Common.ValueObjects.Elemento tipoElemento;
            StringBuilder sb = new StringBuilder("");

            string mensajeElemento = "";
            long idElemento = 0;
            foreach (DataGridViewRow item in dgvElementosNoPagados.Rows)
            {
                tipoElemento = Utils.ParseEnum<Common.ValueObjects.Elemento>(item.Cells[5].Value.ToString());
                idElemento = long.Parse(item.Cells[0].Value.ToString());
                if (tipoElemento == Common.ValueObjects.Elemento.Remision)
                {
                    tipoDevolucion = ElementoDevolucion.Remision;
                    mensajeElemento = "La Remisión "+ item.Cells[1].Value.ToString() + " contiene una devolución.";
                }
                else if (tipoElemento == Common.ValueObjects.Elemento.Ticket)
                {
                    tipoDevolucion = ElementoDevolucion.Ticket;
                    mensajeElemento = "El Ticket " + item.Cells[1].Value.ToString() + " contiene una devolución.";
                }
                    
                // Asked with the type chosen for this row and the id read from column 0.
                contieneDevolucion = devolucionModelo.existeDevolucion(tipoDevolucion, idElemento);
                if (contieneDevolucion)
                {
                    sb.Append(mensajeElemento + "\n");                    
                }
            }

            // All offending elements are reported together rather than stopping at the first one.
            if (sb.ToString().Trim().Length>0)
            {
                Mensajes.alert("No se puede continuar con el pago total debido a lo siguiente:\n\n"+ sb.ToString(),this.Text);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Metodo para verificar si el elemento ya se envio o no al destino
        /// </summary>
        /// <param name="tipoEnvio">(deEntrada / deSalida)</param>
        /// <param name="idElemento">idTicket / idRemision</param>
        /// <param name="consecutivoElemento"> numero de consecutivo</param>
        /// <param name="idSucursalOrigen"> de donde se envía</param>
        /// <returns>(existe, envioExiste, parcialbidadExiste, idEnvio, idEnvioParcialbidad)</returns>
        private (bool, bool, bool, long, long) validarEnvioExistente(TipoEnvio tipoEnvio, long idElemento, int consecutivoElemento, long idSucursalOrigen)
        {
            // Asks the destination branch for shipments of one element and condenses the result
            // into five values. existe is true when any row comes back. The normal and partial
            // flags are set by the tipo of the rows, and each id is the idEnvio of the first row
            // of that tipo, or 0 when there is none. Example: one normal row with idEnvio 40 and
            // no partial rows gives (true, true, false, 40, 0).
            bool existe = false;
            bool envioExiste = false;
            bool parcialbidadExiste = false;
            long idEnvio = 0;
            long idEnvioParcialbidad = 0;

            // The element id travels in the idRemision field of the DTO, whatever kind of element
            // it is.
            EnvioDTO envioDTO = new EnvioDTO()
            {
                idRemision = idElemento,
                consecutivo = consecutivoElemento,
                idSucursalOrigen = idSucursalOrigen,
                tipo = tipoEnvio
            };

            InformacionEnvioDTO informacionEnvio = new InformacionEnvioDTO()
            {
                existe = false,
                estatus = FlujoPedido.Ninguno
            };

            // TipoConexion.SyratraSucursalDestino points the query at the destination branch, not
            // the local database.
            EnvioModelo envioModelo = new EnvioModelo(TipoConexion.SyratraSucursalDestino);
            List<InformacionEnvioDTO> envios = envioModelo.buscarEnvioExistente(envioDTO);
            // Any row at all counts as an existing shipment, whatever its tipo.
            if (envios.Count() > 0)
            {
                existe = true;
            }
            // The partial and normal checks are independent, so both flags can be true at once
            // when the destination holds shipments of both types.
            parcialbidadExiste = envios.Where(x => x.tipo == TipoEnvio.pedidoParcialbilidad).Count() > 0;
            if (parcialbidadExiste)
            {
                idEnvioParcialbidad = envios.Where(x => x.tipo == TipoEnvio.pedidoParcialbilidad).FirstOrDefault().idEnvio;
            }
            envioExiste = envios.Where(x => x.tipo == TipoEnvio.normal).Count() > 0;
            if (envioExiste)
            {
                idEnvio = envios.Where(x => x.tipo == TipoEnvio.normal).FirstOrDefault().idEnvio;
            }
            return (existe, envioExiste, parcialbidadExiste, idEnvio, idEnvioParcialbidad);

        }

        /// <summary>
        /// Turns the new rows of dgvPagos into Pago records and saves them in one call. On success
        /// it marks each element paid, issues a change voucher when one is needed, updates the
        /// withdrawal counter and closes the form. On failure the form stays open with its rows.
        /// </summary>
        private void guardar()
        {
            List<Pago> pagosActualizar = new List<Pago>();
            PagoModelo pagoModelo = new PagoModelo();
            int consecutivoElemento = 0;
            long idSucursalElemento = 0;
            // The partial checkbox decides the status of every Pago and consolidated row:
            // Pendiente when partial, Pagado otherwise.
            EstatusPago estatusPago = chkPagoParcial.Checked ? EstatusPago.Pendiente : EstatusPago.Pagado;
            bool contieneFrente = false;
            bool validado = false;
            string consecutivoString;

            // Several elements (not a form reopened on a partial payment) are paid as one
            // consolidated record. Remission types are checked for a front shipment at the
            // destination. Each element's result is stored on the element, and contieneFrente ends
            // up holding the result of the last remission checked.
            if (this.dgvElementosNoPagados.Rows.Count > 1 && estatusElemento != EstatusVentas.PagadoParcial)
            {
                elemento = Common.ValueObjects.Elemento.Consolidado;
                List<PagoConsolidado> pagosConsolidado = new List<PagoConsolidado>();
                foreach (CatalogoElementosPago item in elementosPagar)
                {
                    validado = false;
                    // Only these four remission types are checked against the destination. Tickets
                    // and other kinds keep validado false.
                    if ((item.tipoElemento == TipoElemento.RemisionNormal || item.tipoElemento == TipoElemento.RemisionVitamina ||
                    item.tipoElemento == TipoElemento.RemisionPedido) || item.tipoElemento == TipoElemento.RemisionEspecial)
                    {
                        (validado, _, _, _, _) = validarEnvioExistente(TipoEnvio.normal, item.idElemento, item.consecutivo, item.idSucursalElemento);
                        contieneFrente = validado;
                    }
                    // pagarElementos reads this per-element flag later to decide whether to also
                    // pay the remission at the destination branch.
                    item.contieneFrente = validado;
                    // Every consolidated row carries the same grand total from txtTotal and the
                    // same reference string listing all elements as "tipo consecutivo", for
                    // example "TicketNormal 12,RemisionNormal 30".
                    pagosConsolidado.Add(new PagoConsolidado()
                    {
                        idElemento = item.idElemento,
                        monto = item.monto,
                        elemento = item.elemento,
                        fecha = DateTime.Now,
                        fechaElemento = item.fecha,
                        estatus = estatusPago,
                        consecutivoElemento = item.consecutivo,
                        tipoElemento = item.tipoElemento,
                        totalConsolidado = double.Parse(this.txtTotal.Text),
                        usuarioReportar = UsuarioLoginCache.username,
                        usuario = UsuarioLoginCache.username,
                        referencia = string.Join(",", elementosPagar.Select(x => x.tipoElemento.ToString() + " " + x.consecutivo.ToString()).ToList()),
                        idSucursalElemento = item.idSucursalElemento,
                        esFrente = validado
                    });
                }

                // The id that comes back becomes idElemento, so every Pago built below points at
                // the consolidated record.
                idElemento = pagoModelo.pagoConsolidado(pagosConsolidado);
                fechaElemento = DateTime.Now;
            }

            // With exactly one element, its consecutive and branch go into the payments. The
            // destination front check runs only when elemento is still Remision, so
            // PedidoMaterial, PedidoExclusivo, Ticket and Renta keep contieneFrente false.
            if (this.dgvElementosNoPagados.Rows.Count == 1)
            {
                consecutivoElemento = elementosPagar.Select(x => x.consecutivo).FirstOrDefault();
                idSucursalElemento = elementosPagar.Select(x => x.idSucursalElemento).FirstOrDefault();
                if (elemento == Common.ValueObjects.Elemento.Remision)
                {
                    
                    (contieneFrente, _, _, _, _) = validarEnvioExistente(TipoEnvio.normal, idElemento, consecutivoElemento, idSucursalElemento);
                }
                // The single element gets the same flag so that pagarElementos can pay its front
                // too.
                elementosPagar.FirstOrDefault().contieneFrente = contieneFrente;
            }
            else
            {
                // Several elements have no single source branch, so the payments are recorded
                // under the current branch.
                idSucursalElemento = UsuarioLoginCache.sucursalActual.idSucursal;
            }

            // Builds one tag per element, for example "[TicketNormal_12_<short date>]", joined by
            // commas. procesarRetiro later uses it as the withdrawal description.
            consecutivoString = string.Join(",", elementosPagar.Select(x => "[" + x.tipoElemento.ToString() + "_" + x.consecutivo.ToString() + "_" + x.fecha.ToShortDateString() + "]").ToList());
            // Only rows whose estatus cell is "0" are sent. agregarPago gives new rows that value,
            // while rows loaded from stored payments carry the estatus read from the database, so
            // payments already saved are not sent twice. Cells are read by index: 0 form id, 2
            // amount, 3 reference, 4 commission, 5 change.
            foreach (DataGridViewRow item in dgvPagos.Rows)
            {
                if (item.Cells["colEstatus"].Value.ToString().Equals("0"))
                {
                    pagosActualizar.Add(new Pago()
                    {
                        idPago = 0,
                        elemento = elemento,
                        idElemento = idElemento,
                        formaPago = new FormaPago() { idFormaPago = int.Parse(item.Cells[0].Value.ToString()) },
                        monto = double.Parse(item.Cells[2].Value.ToString()),
                        fecha = DateTime.Now,
                        fechaElemento = fechaElemento,
                        maquina = Environment.MachineName,
                        estatus = estatusPago,
                        comision = double.Parse(item.Cells[4].Value.ToString()),
                        cambio = double.Parse(item.Cells[5].Value.ToString()),
                        referencia = item.Cells[3].Value.ToString(),
                        usuarioReportar = UsuarioLoginCache.username,
                        usuario = UsuarioLoginCache.username,
                        consecutivoElemento = consecutivoElemento,
                        idSucursalElemento = idSucursalElemento,
                        consecutivoString = consecutivoString,
                        contieneFrente = contieneFrente
                    });
                }

            }

            // All new payments go in one call. The later steps run only if this call reports
            // success.
            resultadoPago = pagoModelo.pagar(pagosActualizar, false);

            if (resultadoPago)
            {
                // Saved back into the shared field so that the entry point can copy it onto the
                // caller's object after ShowDialog returns.
                estatusElemento = (estatusPago == EstatusPago.Pendiente) ? EstatusVentas.PagadoParcial : EstatusVentas.Pagado;

                // The order matters. Elements are marked first, then generarNuevoVale and
                // procesarRetiro read txtCambio and chkPagoParcial while the form is still open,
                // and only then does it close.
                pagarElementos(elementosPagar, estatusElemento);
                generarNuevoVale(pagosActualizar);
                procesarRetiro(pagosActualizar, false);
                Close();
            }
            else
            {
                MessageBox.Show("El pago no se pudo realizar, favor de intentar nuevamente.", "Pagos");
            }
            pagoModelo = null;
        }


        /// <summary>
        /// Marks each element paid with the model that matches its kind. A remission with a front
        /// shipment is also paid at the destination, and on a full payment its partial shipment is
        /// closed. Shipped orders update the shared envio first.
        /// </summary>
        private void pagarElementos(List<CatalogoElementosPago> elementosPagar, EstatusVentas estatusVentas)
        {
            bool resultado = false;
            foreach (CatalogoElementosPago item in elementosPagar)
            {

                

                if (item.elemento == Common.ValueObjects.Elemento.Ticket)
                {
                    resultado = new TicketModelo().pagar(item.idElemento, estatusVentas);
                }
                else if (item.elemento == Common.ValueObjects.Elemento.Remision)
                {
                    // Pays the remission in the local database first. The destination copy is paid
                    // only if this call succeeds.
                    resultado = new RemisionModelo().pagar(item.idElemento, UsuarioLoginCache.username, UsuarioLoginCache.sucursalActual.idSucursal, estatusVentas, item.elemento, item.tipoElemento, false);
                    // se paga frente?
                    if (resultado && item.contieneFrente)
                    {
                        // The same remission id is paid again through the destination connection,
                        // which keeps both branches' records in step.
                        RemisionModelo remisionFrente = new RemisionModelo() { tipoConexion = TipoConexion.SyratraSucursalDestino };
                        resultado = remisionFrente.pagar(item.idElemento, UsuarioLoginCache.username, UsuarioLoginCache.sucursalActual.idSucursal, estatusVentas, item.elemento, item.tipoElemento, false);

                        // si se paga el frente, entonces hay que cerrar el envio

                        (_, _, bool parcialbidadExiste, _, long idEnvio) = validarEnvioExistente(TipoEnvio.normal, item.idElemento, item.consecutivo, item.idSucursalElemento);
                        // The deconstruction binds the fifth tuple value, the partial shipment's
                        // id, to idEnvio. That shipment is marked Pagado only on a full payment. A
                        // partial payment leaves it open.
                        if (parcialbidadExiste && estatusVentas == EstatusVentas.Pagado)
                        {
                            new EnvioModelo().cambiarEstatusPago(new Envio()
                            {
                                idEnvio = idEnvio,
                                usuarioPago = UsuarioLoginCache.username,
                                fechaPago = DateTime.Now,
                                estatus = FlujoPedido.Pagado,
                                tipo = TipoEnvio.pedidoParcialbilidad,
                                remision = new Remision()
                                {
                                    idRemision = item.idElemento
                                },
                                sucursalOrigen = new Sucursal()
                            });
                        }
                    }

                }
                else if (item.elemento == Common.ValueObjects.Elemento.PedidoMaterial || item.elemento== Common.ValueObjects.Elemento.PedidoExclusivo)
                {
                    // Uses the Envio passed to pagar. On a full payment, the shipment must be
                    // marked paid before the destination delivery note is paid.
                    resultado = true;
                    // On a partial payment the shipment status is left as it is, and resultado
                    // stays true, so the destination remission is still paid with PagadoParcial.
                    if (estatusVentas == EstatusVentas.Pagado)
                    {
                        envio.usuarioPago = UsuarioLoginCache.username;
                        envio.fechaPago = DateTime.Now;
                        envio.estatus = FlujoPedido.Pagado;
                        resultado = new EnvioModelo().cambiarEstatusPago(envio);
                    }

                    // The remission at the destination is paid only if the shipment update (or the
                    // skip on a partial payment) succeeded.
                    if (resultado)
                    {
                        RemisionModelo remisionFrente = new RemisionModelo() { tipoConexion = TipoConexion.SyratraSucursalDestino };
                        resultado = remisionFrente.pagar(item.idElemento, UsuarioLoginCache.username, UsuarioLoginCache.sucursalActual.idSucursal, estatusVentas, item.elemento, item.tipoElemento, false);
                        if (resultado)
                        {
                            // These fields are set on the caller's Envio object, so the caller can
                            // see who paid, when, and at which branch.
                            envio.remision.usuarioPago = UsuarioLoginCache.username;
                            envio.remision.fechaPago = DateTime.Now;
                            envio.remision.sucursalPago = UsuarioLoginCache.sucursalActual;
                        }
                    }
                }
                else if (item.elemento == Common.ValueObjects.Elemento.Renta)
                {
                    // Rentals are paid only in the local database. No destination step follows.
                    resultado = new RentaModelo().pagar(item.idElemento, UsuarioLoginCache.username, UsuarioLoginCache.sucursalActual.idSucursal, estatusVentas, item.elemento, item.tipoElemento, false);
                }


                // A failure here is reported for this element and the loop goes on. Elements
                // already processed stay paid, because there is no rollback.
                if (!resultado)
                {
                    Mensajes.alert($"El/La {item.tipoElemento} {item.consecutivo} no se pudo pagar. Favor de validar o reportarlo.", this.Text);
                }
            }
        }

        /// <summary>
        /// Issues a voucher for the change when every row in the payments grid was paid by voucher,
        /// the change is positive and the payment is full. Example: total 300.00 paid with one
        /// 500.00 voucher leaves txtCambio 200.00, so a new 200.00 voucher is created. Note that
        /// the count compares new payments with all grid rows, including rows loaded from earlier
        /// payments.
        /// </summary>
        private void generarNuevoVale(List<Pago> pagos)
        {
            int pagosVale = pagos.Where(pago => pago.formaPago.idFormaPago == (int)FormasPagoEnum.Vale).Count();

            if (pagosVale == dgvPagos.Rows.Count)
            {
                // txtCambio holds the change only on a full payment, which is why the status is
                // checked too.
                if(double.Parse(txtCambio.Text.Trim())>0 && estatusElemento == EstatusVentas.Pagado)
                {
                    Vale vale = new Vale();

                    vale.fechaCreacion = DateTime.Now;
                    vale.usuarioCreacion = UsuarioLoginCache.username;
                    vale.identificador = UsuarioLoginCache.sucursalActual.abreviatura;
                    vale.fechaModificacion = DateTime.Now;
                    vale.autoriza = UsuarioLoginCache.username;
                    vale.estatus = EstatusMovimientoFinanciero.Nuevo;
                    // A consolidated payment has no single source document, so the voucher points
                    // at the consolidated record id, with consecutive 0, and lists every element
                    // in its concept.
                    if (elemento == Common.ValueObjects.Elemento.Consolidado)
                    {
                        vale.origen = OrigenMovimientoFinanciero.PagoConsolidado;                        
                        vale.fechaOrigen = DateTime.Now;
                        vale.consecutivoOrigen = 0;
                        vale.idOrigen = idElemento;
                        vale.concepto = $"Cambio del pago de [{string.Join(",", elementosPagar.Select(x => x.tipoElemento.ToString() + " " + x.consecutivo.ToString()).ToList())}] mediante vale";
                    }
                    else
                    {
                        // If it is not a ticket, the rental fields are used when a rental is being
                        // paid, otherwise the delivery-note fields.
                        vale.origen = elemento == Common.ValueObjects.Elemento.Ticket ? OrigenMovimientoFinanciero.Ticket : OrigenMovimientoFinanciero.Remision;
                        vale.fechaOrigen = elemento == Common.ValueObjects.Elemento.Ticket ? ticket.fechaCreacion : renta != null ? renta.fechaCreacion : remision.fechaCreacion;
                        vale.consecutivoOrigen = elemento == Common.ValueObjects.Elemento.Ticket ? ticket.consecutivo : renta != null ? renta.consecutivo : remision.consecutivo;
                        vale.idOrigen = elemento == Common.ValueObjects.Elemento.Ticket ? ticket.idTicket : renta != null ? renta.idRenta : remision.idRemision;
                        vale.concepto = $"Cambio del pago de [{ vale.origen.ToString()}-{vale.consecutivoOrigen}] mediante vale";
                    }
                    
                    // The voucher is worth the whole change shown to the cashier.
                    vale.montoVale = double.Parse(txtCambio.Text.Trim());
                    vale.comentarioEstatus = "";
                    vale.sucursal = UsuarioLoginCache.sucursalActual;
                    // vale.idVale is still 0 here; ValeModelo records the branch movement under the
                    // saved voucher's id.
                    vale.movimientoSucursal = movimientoSucursalInicializar(vale.idVale, vale.CODIGO_MODELO, "Vale: "+vale.concepto);
                    long idVale = new ValeModelo().guardar(vale);

                    // Printing happens only after the voucher has been saved with a positive id.
                    if (idVale>0)
                    {
                        if (vale.estatus == EstatusMovimientoFinanciero.Nuevo)
                        {
                            imprimirVale(vale);
                        }
                        
                    }
                }
                
            }
        }

        /// <summary>
        /// Builds a capture-mode branch movement stamped with the current user, the current time
        /// and the current branch. codigoModelo must be an integer in text form, or int.Parse
        /// throws.
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            MovimientoSucursal movimientoSucursal = new MovimientoSucursal();
            movimientoSucursal.modoMovimiento = ModoMovimiento.Captura;
            movimientoSucursal.fechaModificacion = DateTime.Now;
            movimientoSucursal.usuarioModificacion = UsuarioLoginCache.username;
            movimientoSucursal.usuarioCreacion = UsuarioLoginCache.username;
            movimientoSucursal.fechaCreacion = DateTime.Now;
            movimientoSucursal.descripcion = "Registro de " + descripcion;
            movimientoSucursal.codigoModelo = int.Parse(codigoModelo);
            movimientoSucursal.idEntidad = idEntidad;
            movimientoSucursal.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;
            return movimientoSucursal;
        }

        /// <summary>
        /// Looks up the printer configured for "impresoraVales" in the cached printer list. Without
        /// one the voucher stays saved but unprinted, and the user is told.
        /// </summary>
        private void imprimirVale(Vale vale)
        {
            ConfiguracionImpresoras configuracionImpresoras = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraVales")).FirstOrDefault();
            if (configuracionImpresoras != null)
            {
                ImpresionTicket.impresionVale(configuracionImpresoras, vale, false);
            }
            else
            {
                Mensajes.alert("No se ha configurado una impresora para los vales, favor de validar.", this.Text);
            }
        }

        /// <summary>
        /// Funcion para validar si se debe restar los retiros
        /// </summary>
        private void procesarRetiro(List<Pago> pagos, bool validarRetiro)
        {
            // Works in two modes. After a save (validarRetiro false), the cash taken, minus change
            // on a full payment, is added to today's withdrawal record. When the form opens
            // (validarRetiro true, from retiros), today's record is only looked up. Either way the
            // accumulated amount is then compared with the branch limit, and the reminder counter
            // may advance or the payment panel may be disabled.
            retiroDiario = new Common.Entities.RetiroDiario();
            bool nuevoRetiro = false;


            // The identifier packs the two-digit year, month and day into a six-digit number, so
            // every payment made on the same day uses the same identifier.
            retiroDiario.identificador = int.Parse(DateTime.Now.ToString("yyMMdd"));
            retiroDiario.sucursal = UsuarioLoginCache.sucursalActual;
            if (!validarRetiro)
            {
                // Only cash payments count toward withdrawals. Example: cash rows of 500.00 and
                // 200.00 with 50.00 change give 650.00.
                double montoAumentar = pagos.Where(pago => pago.formaPago.idFormaPago == (int)FormasPagoEnum.Efectivo).Sum(pago => pago.monto);
                if (!chkPagoParcial.Checked)
                {
                    // On a partial payment txtCambio holds the amount still owed (the "Restan"
                    // value), not change, so it is not subtracted.
                    montoAumentar -= double.Parse(txtCambio.Text.Trim());
                }
                // A positive amount needs at least one cash payment larger than the change, so the
                // FirstOrDefault below always finds a cash Pago.
                if (montoAumentar > 0)
                {
                    retiroDiario.montoAumentar = montoAumentar;
                    retiroDiario.montoActual = montoAumentar;
                    retiroDiario.usuarioCreacion = UsuarioLoginCache.username.ToUpper();
                    retiroDiario.fechaCreacion = DateTime.Now;
                    retiroDiario.usuarioModificacion = UsuarioLoginCache.username.ToUpper();
                    retiroDiario.fechaModificacion = DateTime.Now;
                    retiroDiario.usuarioReportar = UsuarioLoginCache.username;
                    retiroDiario.descripcion = pagos.Where(pago => pago.formaPago.idFormaPago == (int)FormasPagoEnum.Efectivo).FirstOrDefault().consecutivoString;

                    // The saved record is kept and nuevoRetiro skips the lookup below, so the
                    // limit check uses the amounts just saved.
                    retiroDiario = retiroModelo.guardarRetiroDiario(retiroDiario);
                    validarRetiro = true;
                    nuevoRetiro = true;
                }
            }


            if (validarRetiro)
            {
                if (!nuevoRetiro)
                {
                    retiroDiario = retiroModelo.buscarRetiroDiario(retiroDiario);
                }

                // A montoRetiros of 0 means the branch has no configured limit, and the check is
                // skipped.
                if (montoRetiros > 0 && retiroDiario != null)
                {
                    if (montoRetiros <= retiroDiario.montoActual)
                    {
                        // The counter goes up before the comparison. Example: limit 5000, 3
                        // attempts allowed, montoActual 5200, counter at 2: it becomes 3 and
                        // "Recordatorio de retiro 3 de 3" is shown. On the next call it becomes 4,
                        // which exceeds 3, and the payment panel is disabled.
                        if (++recordatorioRetiro <= intentosPermitidosRetiro)
                        {
                            Mensajes.alert($"Recordatorio de retiro {recordatorioRetiro} de {intentosPermitidosRetiro}.", "Retiros");
                            // The counter is written to the application's config file so that it
                            // survives restarts. retiros reads it back from AppSettings with the
                            // same key.
                            System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                            configuration.AppSettings.Settings["recordatorioRetiro"].Value = recordatorioRetiro.ToString();
                            configuration.Save(ConfigurationSaveMode.Modified, true);
                            ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
                        }
                        else
                        {

                            Mensajes.alert("Favor de realizar retiro. Las opciones de pago no estarán disponibles", "Retiros");
                            // Disabling the panel blocks adding payments for the rest of this
                            // dialog only.
                            panelFormasPago.Enabled = false;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Collects every input problem into one message before a payment row is added. The checks
        /// cover: the reference when required, the voucher lookup for form id 9, the amount being
        /// positive unless zero payments are allowed, and the overpayment rules for each payment
        /// form.
        /// </summary>
        private bool validarEntradas()
        {
            bool validacionCorrecta = true;
            double abono = 0;
            StringBuilder sb = new StringBuilder();
            if (txtReferencia.Enabled && txtReferencia.Text.Trim().Length == 0)
            {
                sb.Append("==>La Referencia del pago\n");
            }

            // A null value or form id 9 goes through the voucher lookup. The typed amount is
            // discarded, and the amount is taken from the found record only when its status is
            // Nuevo.
            if (cboFormaPago.SelectedValue == null || cboFormaPago.SelectedValue.ToString().Equals("9"))
            {
                txtAbono.Text = "0.00";
                Vale vale = validarReferenciaVale();
                if (vale != null)
                {
                    if (vale.estatus != EstatusMovimientoFinanciero.Nuevo)
                    {
                        sb.Append($"==>El vale especificado está en estatus {vale.estatus.ToString()}\n");
                    }
                    else
                    {
                        txtAbono.Text = vale.montoVale.ToString("N");
                    }
                }
                else
                {
                    sb.Append("==>El vale especificado no se encontró o ya se agregó\n");
                }
            }

            // TryParse leaves abono at 0 on bad text, so text that cannot be parsed falls into the
            // "greater than zero" message.
            bool abonoCorrecto = double.TryParse(this.txtAbono.Text, out abono);
            if (abono <= 0 && !permitePagoCero)
            {
                sb.Append("==>Un abono válido y mayor a cero\n");
            }

            int formaPago = int.Parse(cboFormaPago.SelectedValue.ToString());

            // For forms other than cash and voucher, exceeding the total is refused only once
            // something has already been paid. Example: total 100, paid 60, card 50 → refused.
            // With nothing paid yet, this branch does not fire and the list check below decides.
            if ((formaPago == (int)FormasPagoEnum.Efectivo || formaPago == (int)FormasPagoEnum.Vale) ? false : ((double.Parse(txtTotalAbonado.Text) + abono) > double.Parse(txtTotal.Text)) && double.Parse(this.txtTotalAbonado.Text) > 0)
            {
                sb.Append($"==>La forma de pago seleccionada no permite exceder el total.\n");
            } else if (Listas.formasPagoValidacionExcedente().Contains(formaPago) && ((double.Parse(txtTotalAbonado.Text) + abono) > double.Parse(txtTotal.Text)))
            {
                sb.Append($"==>La forma de pago seleccionada no permite exceder el total.\n");
            }

            // Once the paid total already covers the total, no more cash can be added. The change
            // is computed from the rows already present.
            if (formaPago == (int)FormasPagoEnum.Efectivo && double.Parse(this.txtTotalAbonado.Text) >= double.Parse(txtTotal.Text) && double.Parse(this.txtTotalAbonado.Text) > 0)
            {
                sb.Append($"==>El total abonado ya excede el total a pagar.\n");
            }


            if (sb.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar/validar lo siguiente:\n\n" + sb.ToString(), this.Text);
                validacionCorrecta = false;
            }

            return validacionCorrecta;
        }


        /// <summary>
        /// Returns the voucher matching the typed reference, or null when it is not found or its
        /// reference already appears in column 3 of a payment row, so one voucher cannot be used
        /// twice in the same payment. On a hit it fills the amount and upper-cases the reference.
        /// </summary>
        private Vale validarReferenciaVale()
        {
            ValeModelo valeModelo = new ValeModelo();
            bool yaAgregado = false;

            foreach (DataGridViewRow item in dgvPagos.Rows)
            {
                if (item.Cells[3].Value.ToString().Equals(txtReferencia.Text.Trim().ToUpper()))
                {
                    yaAgregado = true;
                    break;
                }
            }

            if (yaAgregado)
            {
                return null;
            }

            // The lookup uses the trimmed reference as typed. The duplicate check above compares
            // the upper-cased form.
            Vale vale = valeModelo.buscarPorReferencia(txtReferencia.Text.Trim());

            if (vale != null)
            {
                txtAbono.Text = vale.montoVale.ToString("N");
                txtReferencia.Text = txtReferencia.Text.ToUpper();
                return vale;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Soporte

        /// <summary>
        /// Método para pagar elemento: ticket
        /// </summary>
        public bool pagar(Ticket ticket, IWin32Window owner)
        {
            // Prepares the dialog for one ticket. The shared fields are set before
            // cargarFormasPago, whose binding fires the selection handler, and txtCambio starts at
            // the full amount under the "Restan" label.
            this.dgvElementosNoPagados.AutoGenerateColumns = false;
            elemento = Common.ValueObjects.Elemento.Ticket;
            idElemento = ticket.idTicket;
            fechaElemento = ticket.fechaCreacion;
            pagado = ticket.pagado;
            this.ticket = ticket;

            txtTotal.Text = ticket.monto.ToString("N");
            txtCambio.Text = ticket.monto.ToString("N");
            lblCambio.Text = "Restan";
            txtUsuarioPago.Text = UsuarioLoginCache.username;
            estatusElemento = ticket.estatus;
            cargarFormasPago();

            // The ticket is reloaded from the database so that the paid and partial checks below
            // use stored data, not the caller's copy.
            ticket = new TicketModelo().buscarTicket(ticket);

            // A paid or partially paid ticket shows its stored payments. A fully paid one also has
            // all input disabled. In both cases adding more elements is turned off.
            if (ticket.pagado || ticket.estatus == EstatusVentas.PagadoParcial)
            {
                lblFechaPago.Text = ticket.fechaPago.ToShortDateString();
                cargarPagos(ticket.idTicket, Common.ValueObjects.Elemento.Ticket);
                if (ticket.estatus == EstatusVentas.Pagado)
                {
                    btnGuardar.Enabled = false;
                    cboFormaPago.Enabled = false;
                    txtReferencia.Enabled = false;
                    txtAbono.Enabled = false;
                }
                chkAgregar.Enabled = false;
                txtUsuarioPago.Text = ticket.usuarioPago;
            }
            else
            {
                lblFechaPago.Text = DateTime.Now.ToShortDateString();
                // An unpaid ticket becomes the only element, with esOrigen 1 to mark it as the one
                // the form was opened for.
                elementosPagar = new List<CatalogoElementosPago>();
                elementosPagar.Add(new CatalogoElementosPago()
                {
                    idElemento = ticket.idTicket,
                    consecutivo = ticket.consecutivo,
                    monto = ticket.monto,
                    elemento = Common.ValueObjects.Elemento.Ticket,
                    fecha = ticket.fechaCreacion,
                    tipoElemento = TipoElemento.TicketNormal,
                    esOrigen = 1,
                    idSucursalElemento = ticket.idSucursal
                });

                dgvElementosNoPagados.DataSource = elementosPagar;

                // Loads the withdrawal limits and checks today's total. This may disable the
                // payment panel before the dialog even shows.
                retiros();
            }
            // Blocks until the dialog closes. The status set by guardar is then copied onto the
            // ticket.
            this.ShowDialog(owner);
            ticket.estatus = estatusElemento;
            return resultadoPago;
        }

        /// <summary>
        /// Método para pagar elemento: remision
        /// </summary>
        public Remision pagar(Remision remision, Envio envio, IWin32Window owner)
        {
            // Same flow as the ticket version, for a remission. A non-null envio turns it into a
            // shipped-order payment, which changes elemento, disables adding elements and may
            // replace the total.
            this.envio = envio;
            this.dgvElementosNoPagados.AutoGenerateColumns = false;
            elemento = Common.ValueObjects.Elemento.Remision;
            idElemento = remision.idRemision;
            fechaElemento = remision.fechaCreacion;
            pagado = remision.pagado;
            this.remision = remision;

            txtTotal.Text = remision.total.ToString("N");
            txtCambio.Text = remision.total.ToString("N");
            lblCambio.Text = "Restan";
            txtUsuarioPago.Text = UsuarioLoginCache.username;
            estatusElemento = remision.estatus;
            cargarFormasPago();

            if (envio == null)
            {
                // Without a shipment the remission is reloaded from the local database, asking for
                // numeroViaje 1.
                remision = new RemisionModelo().buscar(new RemisionDTO()
                {
                    idRemision = remision.idRemision,
                    numeroViaje = 1
                });
            }
            else
            {

                // A partial-type shipment is paid as PedidoExclusivo. If that shipment is already
                // paid, the remission is treated as paid so that its stored payments are shown.
                if (this.envio.tipo == TipoEnvio.pedidoParcialbilidad)
                {
                    this.Text = "Pago de Remisiones - [Solo para Cobro]";
                    this.Text = this.Text;

                    chkAgregar.Enabled = false;
                    elemento = Common.ValueObjects.Elemento.PedidoExclusivo;
                    if (envio.estatus == FlujoPedido.Pagado)
                    {
                        remision.fechaPago = envio.fechaPago;
                        remision.pagado = true;
                    }
                }
                else
                {
                    chkAgregar.Enabled = false;
                    elemento = Common.ValueObjects.Elemento.PedidoMaterial;
                }

                // When the shipping mode id is 2, the amount due is the shipment's remaining
                // balance instead of the remission total.
                if (envio.modoEnvio.idModoEnvio == 2)
                {
                    txtTotal.Text = envio.restante.ToString("N");
                    txtCambio.Text = envio.restante.ToString("N");
                }
            }


            // A partial payment is reopened for viewing only at the branch that took it. At any
            // other branch the remission falls through to the else branch and a new payment can be
            // started.
            if (remision.pagado || (remision.estatus == EstatusVentas.PagadoParcial && remision.sucursalPago.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal))
            {

                lblFechaPago.Text = remision.fechaPago.ToShortDateString();
                cargarPagos(remision.idRemision, elemento);

                if (remision.estatus == EstatusVentas.Pagado)
                {
                    btnGuardar.Enabled = false;
                    cboFormaPago.Enabled = false;
                    txtReferencia.Enabled = false;
                    txtAbono.Enabled = false;
                }
                chkAgregar.Enabled = false;
                txtUsuarioPago.Text = remision.usuarioPago;
            }
            else
            {
                lblFechaPago.Text = DateTime.Now.ToShortDateString();
                elementosPagar = new List<CatalogoElementosPago>();
                elementosPagar.Add(new CatalogoElementosPago()
                {
                    idElemento = remision.idRemision,
                    consecutivo = remision.consecutivo,
                    monto = remision.total,
                    elemento = elemento,
                    fecha = remision.fechaCreacion,
                    tipoElemento = (TipoElemento)remision.tipo.idTipo,
                    esOrigen = 1,
                    idSucursalElemento = remision.sucursal.idSucursal
                });

                dgvElementosNoPagados.DataSource = elementosPagar;

                retiros();
            }
            this.ShowDialog(owner);
            // The remission handed back carries the status from this session. Pagado also sets the
            // pagado flag.
            remision.estatus = estatusElemento;
            if (remision.estatus == EstatusVentas.Pagado)
            {
                remision.pagado = true;
            }
            return remision;
        }

        /// <summary>
        /// Shows, read-only, the payments stored at the destination branch for a remission. When
        /// the remission was paid as part of a consolidated payment, the elements and payments come
        /// from that consolidated record. If none is found, it returns without showing the dialog.
        /// </summary>
        public void cargarPagosFrente(Remision remision, bool esConsolidado, IWin32Window owner)
        {
            this.dgvElementosNoPagados.AutoGenerateColumns = false;
            PagoModelo pagoModelo = new PagoModelo() { tipoConexion = TipoConexion.SyratraSucursalDestino };
            string usuario = "", fecha="";
            idElemento = remision.idRemision;

            DataTable pagos = pagoModelo.pagosElemento(idElemento);
            // The direct lookup by remission id comes first. The consolidated record is tried only
            // when the caller says the payment was consolidated.
            if ((pagos == null || pagos.Rows.Count == 0) && esConsolidado)
            {
                
                pagos = pagoModelo.buscarPagoConsolidado(idElemento);
                if (pagos == null || pagos.Rows.Count == 0)
                {
                    return;
                }
                elementosPagar = new List<CatalogoElementosPago>();
                foreach (DataRow item in pagos.Rows)
                {
                    elementosPagar.Add(new CatalogoElementosPago()
                    {
                        idElemento = long.Parse(item["idElemento"].ToString()),
                        consecutivo = int.Parse(item["consecutivoElemento"].ToString()),
                        monto = double.Parse(item["monto"].ToString()),
                        elemento = (Common.ValueObjects.Elemento)int.Parse(item["elemento"].ToString()),
                        fecha = Convert.ToDateTime(item["fechaElemento"].ToString()),
                        tipoElemento = (TipoElemento)int.Parse(item["tipoElemento"].ToString()),
                        esOrigen = 1,
                        idSucursalElemento = long.Parse(item["idSucursalElemento"].ToString())
                    });
                }
                // Payments of a consolidated record are stored under its own id, so the payment
                // lookup is repeated with that id.
                idElemento = long.Parse(pagos.Rows[0]["idPagoConsolidado"].ToString());
                pagos = pagoModelo.pagosElemento(idElemento);
            }

            if (!esConsolidado)
            {
                elementosPagar = new List<CatalogoElementosPago>();
                elementosPagar.Add(new CatalogoElementosPago()
                {
                    idElemento = remision.idRemision,
                    consecutivo = remision.consecutivo,
                    monto = remision.total,
                    elemento = elemento,
                    fecha = remision.fechaCreacion,
                    tipoElemento = (TipoElemento)remision.tipo.idTipo,
                    esOrigen = 1,
                    idSucursalElemento = remision.sucursal.idSucursal
                });
            }
            dgvElementosNoPagados.DataSource = elementosPagar;
            if (pagos.Rows.Count>0)
            {
                foreach (DataRow item in pagos.Rows)
                {
                    dgvPagos.Rows.Add(new object[]{
                            item["idFormaPago"].ToString(),
                            item["descripcion"].ToString(),
                            double.Parse(item["monto"].ToString()).ToString("N2"),
                            item["referencia"].ToString(),
                            double.Parse(item["comision"].ToString()).ToString("N2"),
                            double.Parse(item["cambio"].ToString()).ToString("N2"),
                            item["estatus"].ToString(),
                            item["fecha"].ToString(),
                            item["usuario"].ToString()
                    });
                    // After the loop, the user and date shown come from the last payment row.
                    usuario = item["usuario"].ToString();
                    fecha = Convert.ToDateTime(item["fecha"].ToString()).ToShortDateString();
                }
            }

            // In this view the total is the sum of the element amounts, formatted with two
            // decimals.
            txtTotal.Text = elementosPagar.Sum(x => x.monto).ToString("N2");
            calcularTotales();
            lblFechaPago.Text = fecha;
            btnGuardar.Enabled = false;
            cboFormaPago.Enabled = false;
            txtReferencia.Enabled = false;
            txtAbono.Enabled = false;

            chkAgregar.Enabled = false;
            txtUsuarioPago.Text = usuario;
            dgvPagos.ReadOnly = true;
            ShowDialog(owner);
        }

        /// <summary>
        /// Metodo para cargar pagos de elementos
        /// </summary>
        private void cargarPagos(long idElemento, Common.ValueObjects.Elemento elemento)
        {
            // Fills the payments grid with what is stored for an element. When nothing is stored
            // under the element id, it falls back to a consolidated record: it rebuilds the
            // element list from that record, takes its grand total, and reads the payments under
            // the consolidated id. Here elemento and idElemento are the parameters, which hide the
            // fields of the same name, so the assignments below only steer this method.
            PagoModelo pagoModelo = new PagoModelo();            
            DataTable pagos = pagoModelo.pagosElemento(idElemento);
            if (pagos == null || pagos.Rows.Count == 0)
            {
                // The id is looked up as an element of a consolidated payment. An empty result on
                // both lookups ends with an alert and no rows.
                pagos = pagoModelo.buscarPagoConsolidado(idElemento);
                if (pagos == null || pagos.Rows.Count == 0)
                {
                    Mensajes.alert("No fue posible cargar los pagos del " + elemento.ToString() + " favor de validar o reportarlo.", this.Text);
                    return;
                }
                elementosPagar = new List<CatalogoElementosPago>();
                foreach (DataRow item in pagos.Rows)
                {
                    elementosPagar.Add(new CatalogoElementosPago()
                    {
                        idElemento = long.Parse(item["idElemento"].ToString()),
                        consecutivo = int.Parse(item["consecutivoElemento"].ToString()),
                        monto = double.Parse(item["monto"].ToString()),
                        elemento = (Common.ValueObjects.Elemento)int.Parse(item["elemento"].ToString()),
                        fecha = Convert.ToDateTime(item["fechaElemento"].ToString()),
                        tipoElemento = (TipoElemento)int.Parse(item["tipoElemento"].ToString()),
                        esOrigen = 1,
                        idSucursalElemento = long.Parse(item["idSucursalElemento"].ToString())
                    });                    
                }

                dgvElementosNoPagados.DataSource = elementosPagar;
                // Setting the local kind to Consolidado makes none of the per-kind branches below
                // match, so the consolidated element list built here stays bound.
                elemento = Common.ValueObjects.Elemento.Consolidado;
                idElemento = long.Parse(pagos.Rows[0]["idPagoConsolidado"].ToString());
                // The grand total of the consolidated payment replaces the single element's total
                // in txtTotal.
                txtTotal.Text = double.Parse(pagos.Rows[0]["totalConsolidado"].ToString()).ToString("N");
                pagos = pagoModelo.pagosElemento(idElemento);
            }

            if (pagos.Rows.Count > 0)
            {
                foreach (DataRow item in pagos.Rows)
                {
                    dgvPagos.Rows.Add(new object[]{
                            item["idFormaPago"].ToString(),
                            item["descripcion"].ToString(),
                            double.Parse(item["monto"].ToString()).ToString("N2"),
                            item["referencia"].ToString(),
                            double.Parse(item["comision"].ToString()).ToString("N2"),
                            double.Parse(item["cambio"].ToString()).ToString("N2"),
                            item["estatus"].ToString(),
                            item["fecha"].ToString(),
                            item["usuario"].ToString()


                    });
                }
                // For a direct (non-consolidated) payment, the element is reloaded by kind and the
                // grid shows it as the only entry.
                TicketModelo ticketModelo = new TicketModelo();

                if (elemento == Common.ValueObjects.Elemento.Ticket)
                {
                    ticket = new Ticket()
                    {
                        idTicket = idElemento
                    };
                    ticket = ticketModelo.buscarTicket(ticket);
                    if (ticket != null)
                    {
                        elementosPagar = new List<CatalogoElementosPago>();
                        elementosPagar.Add(new CatalogoElementosPago()
                        {
                            idElemento = ticket.idTicket,
                            consecutivo = ticket.consecutivo,
                            monto = ticket.monto,
                            elemento = Common.ValueObjects.Elemento.Ticket,
                            fecha = ticket.fechaCreacion,
                            tipoElemento = TipoElemento.TicketNormal,
                            esOrigen = 1,
                            idSucursalElemento = ticket.idSucursal
                        });
                        dgvElementosNoPagados.DataSource = elementosPagar;
                    }
                }
                else if (elemento == Common.ValueObjects.Elemento.Remision)
                {
                    RemisionModelo remisionModelo = new RemisionModelo();
                    remision = remisionModelo.buscar(new RemisionDTO()
                    {
                        idRemision = idElemento

                    });
                    if (remision != null)
                    {
                        elementosPagar = new List<CatalogoElementosPago>();
                        elementosPagar.Add(new CatalogoElementosPago()
                        {
                            idElemento = remision.idRemision,
                            consecutivo = remision.consecutivo,
                            monto = remision.total,
                            elemento = Common.ValueObjects.Elemento.Remision,
                            fecha = remision.fechaCreacion,
                            tipoElemento = (TipoElemento)remision.tipo.idTipo,
                            esOrigen = 1,
                            idSucursalElemento = remision.sucursal.idSucursal
                        });
                        dgvElementosNoPagados.DataSource = elementosPagar;
                    }
                }
                else if (elemento == Common.ValueObjects.Elemento.PedidoMaterial || elemento == Common.ValueObjects.Elemento.PedidoExclusivo)
                {
                    // Shipped orders take their element from the remission attached to the shared
                    // envio, not from a database lookup.
                    if (envio.remision != null)
                    {
                        elementosPagar = new List<CatalogoElementosPago>();
                        elementosPagar.Add(new CatalogoElementosPago()
                        {
                            idElemento = envio.remision.idRemision,
                            consecutivo = envio.remision.consecutivo,
                            monto = envio.remision.total,
                            elemento = elemento,
                            fecha = envio.remision.fechaCreacion,
                            tipoElemento = (TipoElemento)envio.remision.tipo.idTipo,
                            esOrigen = 1,
                            idSucursalElemento = envio.remision.sucursal.idSucursal
                        });
                        dgvElementosNoPagados.DataSource = elementosPagar;
                    }
                }
                else if (elemento == Common.ValueObjects.Elemento.Renta)
                {
                    RentaModelo rentaModelo = new RentaModelo();
                    renta = rentaModelo.buscar(new RentaDTO()
                    {
                        idRenta = idElemento

                    });

                    if (renta != null)
                    {
                        elementosPagar = new List<CatalogoElementosPago>();
                        elementosPagar.Add(new CatalogoElementosPago()
                        {
                            idElemento = renta.idRenta,
                            consecutivo = renta.consecutivo,
                            monto = renta.total,
                            elemento = Common.ValueObjects.Elemento.Renta,
                            fecha = renta.fechaCreacion,
                            tipoElemento = TipoElemento.RentaNormal,
                            esOrigen = 1,
                            idSucursalElemento = renta.sucursal.idSucursal
                        });
                        dgvElementosNoPagados.DataSource = elementosPagar;
                    }
                }
            }

            // Runs in every case, so the paid total, the change label and the save button match
            // the rows just loaded.
            calcularTotales();
        }


        /// <summary>
        /// Ver pagos sin permitir modificar
        /// </summary>
        public void verPagos(Remision remision, DataTable pagos, IWin32Window owner)
        {
            // Shows the given payment rows for a remission with every input disabled. The element
            // kind comes from the current value of the elemento field. Any exception while filling
            // the form closes it instead of showing it.
            try
            {
                string usuario = "";
                string fecha = "";
                // The user shown is taken from the last payment row. With no rows the box stays
                // empty.
                if (pagos.Rows.Count > 0)
                {
                    foreach (DataRow item in pagos.Rows)
                    {
                        dgvPagos.Rows.Add(new object[]{
                            item["idFormaPago"].ToString(),
                            item["descripcion"].ToString(),
                            double.Parse(item["monto"].ToString()).ToString("N2"),
                            item["referencia"].ToString(),
                            double.Parse(item["comision"].ToString()).ToString("N2"),
                            double.Parse(item["cambio"].ToString()).ToString("N2"),
                            item["estatus"].ToString(),
                            item["fecha"].ToString(),
                            item["usuario"].ToString()

                        });
                        usuario = item["usuario"].ToString();
                        fecha = Convert.ToDateTime(item["fecha"].ToString()).ToShortDateString();
                    }
                }

                cargarFormasPago();
                this.elementosPagar = new List<CatalogoElementosPago>();
                this.elementosPagar.Add(new CatalogoElementosPago()
                {
                    idElemento = remision.idRemision,
                    consecutivo = remision.consecutivo,
                    monto = remision.total,
                    elemento = elemento,
                    fecha = remision.fechaCreacion,
                    tipoElemento = (TipoElemento)remision.tipo.idTipo,
                    esOrigen = 1,
                    idSucursalElemento = remision.sucursal.idSucursal
                });
                dgvElementosNoPagados.DataSource = elementosPagar;
                txtTotal.Text = remision.total.ToString("N2");
                calcularTotales();
                btnGuardar.Enabled = false;
                cboFormaPago.Enabled = false;
                txtReferencia.Enabled = false;
                txtAbono.Enabled = false;
                chkAgregar.Enabled = false;
                txtUsuarioPago.Text = usuario;
                dgvElementosNoPagados.Enabled = false;
                dgvPagos.Enabled = false;
                // In this view the date label shows today's date, not the date of a payment.
                lblFechaPago.Text = DateTime.Now.ToShortDateString();
                this.ShowDialog(owner);
            }
            catch (Exception)
            {
                Close();
            }


        }

        /// <summary>
        /// Ver pagos sin permitir modificar
        /// </summary>
        public void verPagos(Renta renta, DataTable pagos, IWin32Window owner)
        {
            // Read-only view for a rental, built the same way as the remission overload. The
            // rental's own tipo gives the element type, and any exception closes the form.
            try
            {
                string usuario = "";
                string fecha = "";
                if (pagos.Rows.Count > 0)
                {
                    foreach (DataRow item in pagos.Rows)
                    {
                        dgvPagos.Rows.Add(new object[]{
                            item["idFormaPago"].ToString(),
                            item["descripcion"].ToString(),
                            double.Parse(item["monto"].ToString()).ToString("N2"),
                            item["referencia"].ToString(),
                            double.Parse(item["comision"].ToString()).ToString("N2"),
                            double.Parse(item["cambio"].ToString()).ToString("N2"),
                            item["estatus"].ToString(),
                            item["fecha"].ToString(),
                            item["usuario"].ToString()

                        });
                        usuario = item["usuario"].ToString();
                        fecha = Convert.ToDateTime(item["fecha"].ToString()).ToShortDateString();
                    }
                }

                cargarFormasPago();
                this.elementosPagar = new List<CatalogoElementosPago>();
                this.elementosPagar.Add(new CatalogoElementosPago()
                {
                    idElemento = renta.idRenta,
                    consecutivo = renta.consecutivo,
                    monto = renta.total,
                    elemento = elemento,
                    fecha = renta.fechaCreacion,
                    tipoElemento = (TipoElemento)renta.tipo.idTipo,
                    esOrigen = 1,
                    idSucursalElemento = renta.sucursal.idSucursal
                });
                dgvElementosNoPagados.DataSource = elementosPagar;
                txtTotal.Text = renta.total.ToString("N2");
                calcularTotales();
                btnGuardar.Enabled = false;
                cboFormaPago.Enabled = false;
                txtReferencia.Enabled = false;
                txtAbono.Enabled = false;
                chkAgregar.Enabled = false;
                txtUsuarioPago.Text = usuario;
                dgvElementosNoPagados.Enabled = false;
                dgvPagos.Enabled = false;
                lblFechaPago.Text = DateTime.Now.ToShortDateString();
                this.ShowDialog(owner);
            }
            catch (Exception)
            {
                Close();
            }


        }

        /// <summary>
        /// Pays a rental the same way pagar(Remision) pays a remission. It reloads by idRenta when
        /// there is no shipment and lists the rental as a RentaNormal element.
        /// </summary>
        public Renta pagar(Renta renta, Envio envio, IWin32Window owner)
        {
            this.envio = envio;
            this.dgvElementosNoPagados.AutoGenerateColumns = false;
            elemento = Common.ValueObjects.Elemento.Renta;
            idElemento = renta.idRenta;
            fechaElemento = renta.fechaCreacion;
            pagado = renta.pagado;
            this.renta = renta;

            txtTotal.Text = renta.total.ToString("N");
            txtCambio.Text = renta.total.ToString("N");
            lblCambio.Text = "Restan";
            txtUsuarioPago.Text = UsuarioLoginCache.username;
            estatusElemento = renta.estatus;
            cargarFormasPago();

            if (envio == null)
            {
                renta = new RentaModelo().buscar(new RentaDTO()
                {
                    idRenta = renta.idRenta
                });
            }
            else
            {

                if (this.envio.tipo == TipoEnvio.pedidoParcialbilidad)
                {
                    this.Text = "Pago de Remisiones - [Solo para Cobro]";
                    this.Text = this.Text;

                    chkAgregar.Enabled = false;
                    elemento = Common.ValueObjects.Elemento.PedidoExclusivo;
                    if (envio.estatus == FlujoPedido.Pagado)
                    {
                        renta.fechaPago = envio.fechaPago;
                        renta.pagado = true;
                    }
                }
                else
                {
                    chkAgregar.Enabled = false;
                    elemento = Common.ValueObjects.Elemento.PedidoMaterial;
                }

                if (envio.modoEnvio.idModoEnvio == 2)
                {
                    txtTotal.Text = envio.restante.ToString("N");
                    txtCambio.Text = envio.restante.ToString("N");
                }
            }

            // As with remissions, a partial payment is reopened for viewing only at the branch
            // that took it.
            if (renta.pagado || (renta.estatus == EstatusVentas.PagadoParcial && renta.sucursalPago.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal))
            {

                lblFechaPago.Text = renta.fechaPago.ToShortDateString();
                cargarPagos(renta.idRenta, elemento);

                if (renta.estatus == EstatusVentas.Pagado)
                {
                    btnGuardar.Enabled = false;
                    cboFormaPago.Enabled = false;
                    txtReferencia.Enabled = false;
                    txtAbono.Enabled = false;
                }
                chkAgregar.Enabled = false;
                txtUsuarioPago.Text = renta.usuarioPago;
            }
            else
            {
                lblFechaPago.Text = DateTime.Now.ToShortDateString();
                elementosPagar = new List<CatalogoElementosPago>();
                elementosPagar.Add(new CatalogoElementosPago()
                {
                    idElemento = renta.idRenta,
                    consecutivo = renta.consecutivo,
                    monto = renta.total,
                    elemento = elemento,
                    fecha = renta.fechaCreacion,
                    tipoElemento = TipoElemento.RentaNormal,
                    esOrigen = 1,
                    idSucursalElemento = renta.sucursal.idSucursal
                });

                dgvElementosNoPagados.DataSource = elementosPagar;

                retiros();
            }
            this.ShowDialog(owner);
            renta.estatus = estatusElemento;
            if (renta.estatus == EstatusVentas.Pagado)
            {
                renta.pagado = true;
            }
            return renta;
        }

        /// <summary>
        /// Remission payment used by callers that want a bool result. Unlike pagar(Remision), it
        /// reloads without numeroViaje, never replaces the total with the shipment balance, and
        /// reopens any partial payment for viewing whatever branch took it.
        /// </summary>
        public bool pagarTablero(Remision remision, Envio envio, IWin32Window owner)
        {
            this.envio = envio;
            this.dgvElementosNoPagados.AutoGenerateColumns = false;
            elemento = Common.ValueObjects.Elemento.Remision;
            idElemento = remision.idRemision;
            fechaElemento = remision.fechaCreacion;
            pagado = remision.pagado;
            this.remision = remision;

            txtTotal.Text = remision.total.ToString("N");
            txtCambio.Text = remision.total.ToString("N");
            lblCambio.Text = "Restan";
            txtUsuarioPago.Text = UsuarioLoginCache.username;
            estatusElemento = remision.estatus;
            cargarFormasPago();


            if (envio == null)
            {
                remision = new RemisionModelo().buscar(new RemisionDTO()
                {
                    idRemision = remision.idRemision
                });
            }
            else
            {

                if (this.envio.tipo == TipoEnvio.pedidoParcialbilidad)
                {
                    this.Text = "Pago de Remisiones - [Solo para Cobro]";
                    this.Text = this.Text;

                    chkAgregar.Enabled = false;
                    elemento = Common.ValueObjects.Elemento.PedidoExclusivo;
                    if (envio.estatus == FlujoPedido.Pagado)
                    {
                        remision.fechaPago = envio.fechaPago;
                        remision.pagado = true;
                    }
                }
                else
                {
                    chkAgregar.Enabled = false;
                    elemento = Common.ValueObjects.Elemento.PedidoMaterial;
                }
            }

            // Any PagadoParcial status leads to the stored-payments view here. There is no branch
            // comparison.
            if (remision.pagado || remision.estatus == EstatusVentas.PagadoParcial)
            {

                lblFechaPago.Text = remision.fechaPago.ToShortDateString();
                cargarPagos(remision.idRemision, elemento);

                if (remision.estatus == EstatusVentas.Pagado)
                {
                    btnGuardar.Enabled = false;
                    cboFormaPago.Enabled = false;
                    txtReferencia.Enabled = false;
                    txtAbono.Enabled = false;
                }
                chkAgregar.Enabled = false;
                txtUsuarioPago.Text = remision.usuarioPago;
            }
            else
            {
                lblFechaPago.Text = DateTime.Now.ToShortDateString();
                elementosPagar = new List<CatalogoElementosPago>();
                elementosPagar.Add(new CatalogoElementosPago()
                {
                    idElemento = remision.idRemision,
                    consecutivo = remision.consecutivo,
                    monto = remision.total,
                    elemento = elemento,
                    fecha = remision.fechaCreacion,
                    tipoElemento = (TipoElemento)remision.tipo.idTipo,
                    esOrigen = 1,
                    idSucursalElemento = remision.sucursal.idSucursal
                });

                dgvElementosNoPagados.DataSource = elementosPagar;

                retiros();
            }
            this.ShowDialog(owner);

            return resultadoPago;
        }

        /// <summary>
        /// Sums column 2 of every payment row into the paid total. Saving is enabled once the paid
        /// total covers the total and the user holds either payment permission. txtCambio shows the
        /// absolute difference. Example: total 1,000.00 → paid 1,200.00 shows "Cambio" 200.00, paid
        /// 600.00 shows "Restan" 400.00. Values formatted with "N" carry group separators, and
        /// double.Parse's default style accepts them.
        /// </summary>
        private void calcularTotales()
        {
            double totalCalculado = 0;
            foreach (DataGridViewRow item in dgvPagos.Rows)
            {
                totalCalculado += double.Parse(item.Cells[2].Value.ToString());
            }

            txtTotalAbonado.Text = totalCalculado.ToString("N2");
            if (totalCalculado >= double.Parse(txtTotal.Text))
            {
                btnGuardar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_TICKETS_PAGAR") || UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                lblCambio.Text = "Cambio";
            }
            else
            {
                btnGuardar.Enabled = false;
                lblCambio.Text = "Restan";
            }
            double cambio = (totalCalculado - double.Parse(txtTotal.Text));
            txtCambio.Text = Math.Abs(cambio).ToString("N2");


            // Unchecking first raises CheckedChanged, which hides the partial-status label. The
            // box is checked again below only when the conditions still hold.
            chkPagoParcial.Checked = false;
            if (dgvPagos.Rows.Count > 0)
            {
                // A partial payment is offered only when there is at least one payment, the amount
                // is short, the user has MNU_VENT_PAG_PARCIAL and exactly one element is listed.
                // Adding a second element therefore always turns it off.
                if (cambio < 0 && UsuarioLoginCache.permisos.Contains("MNU_VENT_PAG_PARCIAL") && dgvElementosNoPagados.Rows.Count == 1)
                {
                    chkPagoParcial.Checked = true;
                    btnGuardar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_TICKETS_PAGAR") || UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                }
            }


        }

        /// <summary>
        /// Metodo para cargar formas de pago
        /// </summary>
        private void cargarFormasPago()
        {
            // ValueMember and DisplayMember are set before DataSource, so the SelectedValueChanged
            // raised by the binding already carries idFormaPago, and catalogo is ready for
            // cambioFormaPago.
            catalogo = formaPagoModelo.catalogo();
            cboFormaPago.ValueMember = "idFormaPago";
            cboFormaPago.DisplayMember = "descripcion";
            cboFormaPago.DataSource = catalogo;
        }
        /// <summary>
        /// Every change of payment form clears the reference and the amount. A null value occurs
        /// while the binding is not yet ready, and the handler returns.
        /// </summary>
        private void cboFormaPago_SelectedValueChanged(object sender, EventArgs e)
        {
            this.txtReferencia.Text = "";
            this.txtAbono.Text = "0.00";
            if (cboFormaPago.SelectedValue == null)
            {
                return;
            }
            cambioFormaPago(int.Parse(cboFormaPago.SelectedValue.ToString()));
        }


        private void cambioFormaPago(int idFormaPago)
        {
            // The id must exist in catalogo. FirstOrDefault on a missing id would make the
            // property access throw.
            bool requerirReferencia = catalogo.Where(i => i.idFormaPago == idFormaPago).FirstOrDefault().requiereReferencia;
            this.txtReferencia.Enabled = requerirReferencia;
            this.txtAbono.Enabled = true;

            if (requerirReferencia)
            {
                this.txtReferencia.Focus();
            }
            else
            {
                this.txtAbono.Focus();
            }

            // For id 9 the amount box is disabled, so that amount can only come from the lookup in
            // validarEntradas.
            if (idFormaPago == 9)
            {
                this.txtAbono.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to both the reference box and the amount box, so Enter in either adds the payment.
        /// </summary>
        private void txtReferencia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                agregarPago();
            }

        }


        /// <summary>
        /// Método para agregar pago
        /// Trae el monto y la referencia para procesamiento ulterior de los pagos
        /// </summary>
        private void agregarPago()
        {

            // Validation may overwrite txtAbono (voucher amounts), so the amount is read only
            // after it passes.
            if (!validarEntradas())
            {
                return;
            }

            double cambio = 0;
            // Change on a row is only the part above the total. Example: total 100, already paid
            // 80, new amount 50 → change 30.
            if (double.Parse(this.txtAbono.Text) + double.Parse(this.txtTotalAbonado.Text) > double.Parse(this.txtTotal.Text))
            {
                cambio = double.Parse(this.txtAbono.Text) + double.Parse(this.txtTotalAbonado.Text) - double.Parse(this.txtTotal.Text);
            }
            // The row values follow the column order of dgvPagos. Commission starts at "0.00" and
            // estatus "0" marks the row as new, so guardar will save it and Delete may remove it.
            this.dgvPagos.Rows.Add(new object[] {
                    this.cboFormaPago.SelectedValue.ToString(),
                    this.cboFormaPago.Text,
                    double.Parse(this.txtAbono.Text).ToString("N2"),
                    this.txtReferencia.Text,
                    "0.00",
                    cambio.ToString("N"),
                    "0",
                    DateTime.Now.ToString(),
                    UsuarioLoginCache.username
            });

            calcularTotales();

            this.txtReferencia.Text = "";
            this.txtReferencia.Enabled = false;
            // Resetting to form id 1 can raise SelectedValueChanged. The lines after it restore a
            // clean amount and put focus on it.
            this.cboFormaPago.SelectedValue = 1;
            this.txtAbono.Text = "0.00";
            this.txtAbono.Focus();
            this.txtAbono.SelectAll();

        }

        /// <summary>
        /// Lets only decimal-number keystrokes through, using the shared Utils filter.
        /// </summary>
        private void txtAbono_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        /// <summary>
        /// On leaving, text that cannot be parsed becomes "0.00" and a valid number is reformatted
        /// with group separators and two decimals.
        /// </summary>
        private void txtAbono_Leave(object sender, EventArgs e)
        {
            double abono = 0;
            bool abonoCorrecto = double.TryParse(this.txtAbono.Text.Trim(), out abono);

            if (!abonoCorrecto)
            {
                this.txtAbono.Text = "0.00";
            }
            else
            {
                this.txtAbono.Text = double.Parse(this.txtAbono.Text).ToString("N");
            }
        }

        /// <summary>
        /// Lectura del archivo de configuración e inicialización de las variables 
        /// que controlan los retiros por día
        /// </summary>
        private void retiros()
        {
            //obtenemos el monto maximo permitido en la sucursal
            ConfiguracionSucursal configuracionSucursal = new ConfiguracionSucursalModelo().obtenerConfiguracionPorId("00001", UsuarioLoginCache.sucursalActual.idSucursal);
            // Each limit keeps its previous value, 0 on a new form, when the branch has no setting
            // for it. The recordatorioRetiro app setting must exist and be an integer, or
            // Int32.Parse throws when the dialog opens.
            if (configuracionSucursal != null)
            {
                montoRetiros = double.Parse(configuracionSucursal.valor);
            }

            //obtenemos el numero de intentos cuando ya se paso el limite de los retiros
            configuracionSucursal = new ConfiguracionSucursalModelo().obtenerConfiguracionPorId("00002", UsuarioLoginCache.sucursalActual.idSucursal);
            if (configuracionSucursal != null)
            {
                // After loading the counter, the check-only call to procesarRetiro compares
                // today's withdrawal total with the limit. With pagos null it skips the cash
                // summation.
                intentosPermitidosRetiro = Int32.Parse(configuracionSucursal.valor);
            }

            //obtenemos las veces que se ha pagado dado que se supero los retiros permitidos
            recordatorioRetiro = Int32.Parse(ConfigurationManager.AppSettings["recordatorioRetiro"].ToString());

            //validamos los pagos para validar los retiros
            procesarRetiro(null, true);

        }

        /// <summary>
        /// Reads the zero-payment permission used by validarEntradas, and shows the commission
        /// column only when the MOSTRAR_COMISION_PAGOS parameter is active.
        /// </summary>
        private void frmPagar_Load(object sender, EventArgs e)
        {
            this.txtAbono.Focus();
            txtAbono.Select();
            permitePagoCero = UsuarioLoginCache.permisos.Contains("MNU_VENT_PAG_CERO");
            dgvPagos.Columns["colComision"].Visible = UsuarioLoginCache.parametrosActivos.Contains(Common.Objetos.Parametros.MOSTRAR_COMISION_PAGOS);
        }
        #endregion

        #region Remision frente
        /// <summary>
        /// Delete removes a payment row only when the grid is editable, the element was not already
        /// paid and the row is new (estatus "0"). Stored payments cannot be removed here.
        /// </summary>
        private void dgvPagos_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvPagos.CurrentRow!=null)
            {
                if (!dgvPagos.ReadOnly)
                {
                    if (e.KeyData==Keys.Delete && !pagado && dgvPagos.CurrentRow.Cells["colEstatus"].Value.ToString().Equals("0"))
                    {
                        eliminarFila(dgvPagos.CurrentRow);
                    }
                }
            }
        }

        /// <summary>
        /// Recalculates totals after removal. With no rows left, focus returns to the amount box.
        /// </summary>
        private void eliminarFila(DataGridViewRow fila)
        {
            dgvPagos.Rows.Remove(fila);
            calcularTotales();
            if (dgvPagos.Rows.Count==0)
            {
                this.txtAbono.Focus();
                this.txtAbono.SelectAll();
            }
            
        }

        /// <summary>
        /// Enter with a numeric consecutive looks up that ticket and adds it to the elements being
        /// paid. Other text is ignored.
        /// </summary>
        private void txtTicketAgregar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData==Keys.Return)
            {
                int consecutivo = 0;
                if (int.TryParse(txtTicketAgregar.Text.Trim(), out consecutivo))
                {
                    buscarElemento(Common.ValueObjects.Elemento.Ticket, consecutivo, txtTicketAgregar);
                }
            }
        }


        /// <summary>
        /// Adds a ticket or remission, found by consecutive, to the elements being paid, then
        /// rebinds the grid and recomputes the total. Duplicates are detected by consecutive
        /// together with kind. Added elements get esOrigen 0. With more than one element, guardar
        /// takes the consolidated path.
        /// </summary>
        private void buscarElemento(Common.ValueObjects.Elemento elemento, int consecutivo, TextBox txtConsecutivo)
        {
            int elementoExiste = elementosPagar.Where(x => x.consecutivo == consecutivo && x.elemento == elemento).Count();
            if (elementoExiste > 0)
            {
                MessageBox.Show("El Consecutivo especificado ya se encuentra en los elementos a pagar. Favor de validar", this.Text);
                txtConsecutivo.SelectAll();
                return;
            }

            // Ticket lookup is limited to the current branch and today's identifier, so only
            // today's tickets from this branch can be added. The remission box is cleared so that
            // only one lookup box holds a value.
            if (elemento == Common.ValueObjects.Elemento.Ticket)
            {
                txtRemisionAgregar.Text = "";
                Ticket ticket = new Ticket()
                {
                    consecutivo = consecutivo,
                    idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                    identificador = int.Parse(DateTime.Now.ToString("yyMMdd"))
                };
                ticket = new TicketModelo().buscarTicket(ticket);
                if (ticket != null)
                {
                    if (ticket.pagado)
                    {
                        Mensajes.alert("El Ticket especificado ya está pagado. Favor de validar.", this.Text);
                        txtConsecutivo.SelectAll();
                        return;
                    }
                    // Unbinding before the change and rebinding afterwards makes the grid show the
                    // new entry, because a plain List raises no change notifications.
                    dgvElementosNoPagados.DataSource = null;
                    elementosPagar.Add(new CatalogoElementosPago()
                    {
                        idElemento = ticket.idTicket,
                        consecutivo = ticket.consecutivo,
                        monto = ticket.monto,
                        elemento = Common.ValueObjects.Elemento.Ticket,
                        fecha = ticket.fechaCreacion,
                        tipoElemento = TipoElemento.TicketNormal,
                        esOrigen = 0,
                        idSucursalElemento = ticket.idSucursal
                    });

                    txtConsecutivo.Text = "";
                }
                else
                {
                    Mensajes.alert("El Ticket especificado no se encontró. Favor de validar.", this.Text);
                }
            }
            else if (elemento == Common.ValueObjects.Elemento.Remision)
            {
                // The ticket box is cleared, and the remission is looked up by consecutive alone.
                txtTicketAgregar.Text = "";
                Remision remision = new RemisionModelo().buscar(new RemisionDTO()
                {
                    consecutivo = consecutivo
                });
                if (remision != null)
                {
                    // A shipped remission paid at its destination is paid in the central record only.
                    if (remision.pagado || new RemisionModelo { tipoConexion = TipoConexion.INTERNET }.buscar(new RemisionDTO { idRemision = remision.idRemision })?.pagado == true)
                    {
                        Mensajes.alert("La Remisión especificada ya está pagada. Favor de validar.", this.Text);
                        txtConsecutivo.SelectAll();
                        return;
                    }
                    // Unprinted remissions are refused even when they are unpaid.
                    if (!remision.impreso)
                    {
                        Mensajes.alert("Favor de imprimir la remisión antes de pagarla.", this.Text);
                        txtConsecutivo.SelectAll();
                        return;
                    }

                    dgvElementosNoPagados.DataSource = null;
                    elementosPagar.Add(new CatalogoElementosPago()
                    {
                        idElemento = remision.idRemision,
                        consecutivo = remision.consecutivo,
                        monto = remision.total,
                        elemento = Common.ValueObjects.Elemento.Remision,
                        fecha = remision.fechaCreacion,
                        tipoElemento = (TipoElemento)remision.tipo.idTipo,
                        esOrigen = 0,
                        idSucursalElemento = remision.sucursal.idSucursal
                    });
                    txtConsecutivo.Text = "";
                }
                else
                {
                    Mensajes.alert("La Remisión especificada no se encontró. Favor de validar.", this.Text);

                }
            }

            // Rebinding happens even when nothing was added, so the grid always shows the current
            // list.
            dgvElementosNoPagados.DataSource = elementosPagar;

            // The total becomes the sum of all element amounts. calcularTotales then re-evaluates
            // the change, the save button and the partial option against it.
            double total = elementosPagar.Select(x => x.monto).Sum();
            txtTotal.Text = total.ToString("N");

            calcularTotales();
            txtConsecutivo.SelectAll();
        }

        private void txtRemisionAgregar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                int consecutivo = 0;
                if (int.TryParse(txtRemisionAgregar.Text.Trim(), out consecutivo))
                {
                    buscarElemento(Common.ValueObjects.Elemento.Remision, consecutivo, txtRemisionAgregar);
                }
            }
        }

        private void txtTicketAgregar_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(txtTicketAgregar, e);
        }

        private void txtRemisionAgregar_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(txtRemisionAgregar, e);
        }

        /// <summary>
        /// Enables both lookup boxes only while the box is checked, and puts focus in the ticket
        /// box when turned on.
        /// </summary>
        private void chkAgregar_CheckedChanged(object sender, EventArgs e)
        {
            txtTicketAgregar.Enabled = chkAgregar.Checked;
            txtRemisionAgregar.Enabled = chkAgregar.Checked;
            if (chkAgregar.Checked)
            {
                txtTicketAgregar.Focus();
                txtTicketAgregar.SelectAll();
            }
        }


        #endregion

        /// <summary>
        /// The status label is visible exactly while a partial payment is selected.
        /// </summary>
        private void chkPagoParcial_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPagoParcial.Checked)
            {
                lblEstatusPago.Visible = true;
            }
            else
            {
                lblEstatusPago.Visible = false;
            }
        }

        /// <summary>
        /// Clears the highlighted row when focus leaves the elements grid.
        /// </summary>
        private void dgvElementosNoPagados_Leave(object sender, EventArgs e)
        {
            dgvElementosNoPagados.ClearSelection();
        }

        /// <summary>
        /// Clears the highlighted row when focus leaves the payments grid.
        /// </summary>
        private void dgvPagos_Leave(object sender, EventArgs e)
        {
            dgvPagos.ClearSelection();
        }
    }
}
