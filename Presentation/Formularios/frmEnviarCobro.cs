/*
 * Lets the user look up a remisión by its folio, send it to another branch for payment, and list
 * or cancel those payment shipments in the grid. Typing in the folio box clears the previous
 * lookup, Enter loads the remisión, and the send button is enabled only when it is found and has
 * no devolución. Sending checks the input, rejects an existing payment shipment, builds an Envio,
 * copies missing client records from the local database to the server, and saves locally. The
 * shared envioModelo stays on the server connection except during that save, and the grid reloads
 * after each send or cancellation.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmEnviarCobro : Form
    {
        /// <summary>
        /// Created again on every lookup in buscarRemision.
        /// </summary>
        RemisionModelo remisionModelo;
        RemisionDTO remisionDTO;
        /// <summary>
        /// The remisión from the last successful lookup; reset to null on any folio edit, so
        /// validaciones rejects a send after the text changes until Enter is pressed again.
        /// </summary>
        Common.Entities.Remision remision = null;
        /// <summary>
        /// Reused for the shipment being sent and for the one loaded from a grid row by a
        /// double-click.
        /// </summary>
        Common.Entities.Envio envio = null;
        /// <summary>
        /// Starts on the server connection; enviar switches it to LOCAL only around enviarParaCobro
        /// and back afterwards, so listing and grid lookups run against the server.
        /// </summary>
        EnvioModelo envioModelo = new EnvioModelo(TipoConexion.SERVIDOR);
        /// <summary>
        /// Id returned by enviarParaCobro; a value greater than zero means the send succeeded, and
        /// it is reset to 0 on every new lookup or folio edit.
        /// </summary>
        long regreso = 0;

        public frmEnviarCobro()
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

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            this.moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            this.moverVentana();
        }

        private void moverVentana()
        {
            // Releases mouse capture and sends a message to this form's window handle; it is
            // called from the title-bar and control-box mouse-move handlers.
            Utils.ReleaseCapture(); Utils.SendMessage(this.Handle, 274, 61458,
                0);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Clears the client, address and total fields and disables sending before the lookup, so a
        /// failed lookup leaves a blank form that cannot be sent.
        /// </summary>
        private void buscarPedido()
        {
            txtCliente.Text = "";
            txtDireccion.Text = "";
            txtTotal.Text = "0.00";
            btnEnviar.Enabled = false;
            regreso = 0;

            buscarRemision(AccionesRemision.BUSCAR_POR_CONSECUTIVO);
        }
        private void buscarRemision(AccionesRemision accionesRemision)
        {
            int consecutivo;
            // Empty or non-numeric text returns silently, leaving the fields as buscarPedido
            // cleared them.
            if (!int.TryParse(txtConsecutivo.Text.Trim(), out consecutivo)) return;

            remisionModelo = new RemisionModelo();
            remisionDTO = new RemisionDTO();
            remisionDTO.consecutivo = consecutivo;
            remision = remisionModelo.buscar(remisionDTO);
            if (remision != null)
            {
                // Shown in N2 format; enviar later parses this text back to get the shipment
                // total.
                txtTotal.Text = remision.total.ToString("N2");
                btnEnviar.Enabled = true;
                poblarInformacionRemision(remision);

                // A devolución on the remisión disables sending again right after it was enabled,
                // so the enabled state depends on this check coming last.
                bool existeDev = new DevolucionModelo().existeDevolucion(ElementoDevolucion.REMISION, remision.idRemision);
                if (existeDev)
                {
                    Mensajes.alert("La remisión tiene una devolución, no se puede continuar con el envio para cobro.", Text);
                    btnEnviar.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Enter is the only key that starts a lookup; plain typing only clears the form through
        /// TextChanged.
        /// </summary>
        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                buscarPedido();
            }
        }

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(txtConsecutivo, e);
        }

        /// <summary>
        /// Rebuilds the client name and address from the remisión, reading the domicilio again by
        /// its id; if that read returns null, an error box is shown and both text boxes stay empty.
        /// </summary>
        private void poblarInformacionRemision(Remision remision)
        {
            Domicilio dmilio = new DomicilioModelo().domicilioPorId(remision.domicilio.idDomicilio);
            if (dmilio != null)
            {
                // A persona type of "F" shows name plus both surnames; any other type shows the
                // name alone.
                if (remision.cliente.persona.tipoPersona.tipoPersona.Equals("F"))
                {
                    txtCliente.Text = string.Format("{0} {1} {2}", remision.cliente.persona.nombre,
                        remision.cliente.persona.apellidoPaterno,
                        remision.cliente.persona.apellidoMaterno);
                }
                else
                {
                    txtCliente.Text = string.Format("{0}", remision.cliente.persona.nombre);
                }
                // Produces "calle #número, colonia, municipio, código postal".
                txtDireccion.Text = string.Format("{0} #{1}, {2}, {3}, {4}", dmilio.calle, dmilio.numero, dmilio.colonia.descripcion,
                   dmilio.municipio.descripcion, dmilio.colonia.codigoPostal);

            }
            else
            {
                MessageBox.Show("Error al buscar el Domicilio del pedido/cotización", "Remisiones");
            }

        }

        #region métodos de envio
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
        private void frmEnviarCobro_Load(object sender, EventArgs e)
        {
            // Without this, binding the DataTable would add columns beyond the designer ones, and
            // the double-click handler reads cells by fixed column index.
            dgvPedidosEnviados.AutoGenerateColumns = false;

            cargarSucursales();
            buscarEnviosCobro();
    
        }
        private void cargarSucursales()
        {
            // Display and value members are set before the data source so the combo shows
            // descriptions and SelectedValue is the branch id.
            cboSucursalDestino.DisplayMember = "descripcion";
            cboSucursalDestino.ValueMember = "idSucursal";

            var sucursales = new SucursalModelo().catalogo(true);
            // Removes the user's current branch from the destination list, so a remisión cannot be
            // sent to its own branch.
            cboSucursalDestino.DataSource = sucursales.Where(i => !new long[] { UsuarioLoginCache.sucursalActual.idSucursal }.Contains(i.idSucursal)).ToList();
        }
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            enviar();
            Cursor.Current = Cursors.Default;
        }
        private void enviar()
        {
            // Order matters: input checks first, then the server lookup for an existing payment
            // shipment, then confirmation; any of them stops the send.
            if (!validaciones()) return;

            if (validarEnvioExistente()) return;

            DialogResult confirma = MessageBox.Show(
                string.Format("¿Confirma que desea enviar para cobro la remision {0} a la sucursal {1}?", txtConsecutivo.Text, cboSucursalDestino.Text),
                this.Text,
                MessageBoxButtons.YesNoCancel);

            // Both No and Cancel abort the send.
            if (confirma != DialogResult.Yes) return;


            envio = new Common.Entities.Envio();
            envio.remision = remision;
            envio.productosEnvio = remision.productosRemision;
            envio.usuarioCreacion = UsuarioLoginCache.username;
            envio.fechaCreacion = DateTime.Now;
            // Entrega date and origin branch come from the remisión, while creation and
            // modification use the logged-in user and the current time.
            envio.fechaEntrega = envio.remision.fechaEntrega;
            envio.fechaModificacion = DateTime.Now;
            envio.usuarioModificacion = UsuarioLoginCache.username;
            envio.sucursalOrigen = envio.remision.sucursal;
            envio.tipo = TipoEnvio.ENVIO_COBRO;
            envio.modoEnvio = new CatalogoModoEnvio() {idModoEnvio = 1 };
            // Abono is zero, so restante equals total; for a total of 1,250.00 the shipment starts
            // with abono 0.00 and restante 1,250.00.
            envio.total = double.Parse(txtTotal.Text);
            envio.abono = 0.00;
            envio.restante = double.Parse(txtTotal.Text);
            envio.montosCeros = false;
            // SelectedValue is the idSucursal of the chosen branch because of ValueMember set in
            // cargarSucursales.
            envio.sucursalDestino = new Sucursal() { idSucursal = long.Parse(cboSucursalDestino.SelectedValue.ToString()) };
            envio.envia = "SISTEMA";
            envio.comentarios = "Envio de pedido para cobro";
            envio.estatus = FlujoPedido.PENDIENTE_PAGO;
            envio.numeroImpresion = 0;
            envio.accion = AccionesEnvio.GUARDAR;

            // The save runs on the local connection; the next lines call the data checks and then
            // restore the server connection.
            envioModelo.tipoConexion = TipoConexion.LOCAL;

            //se llama el método para migrar, descargar o enea algún registro necesario
            validarDatosNecesarios();

            regreso = envioModelo.enviarParaCobro(envio);
            envioModelo.tipoConexion = TipoConexion.SERVIDOR;
            // Success refreshes the grid so the new shipment appears; both outcomes disable the
            // send button, so another send needs a new lookup.
            if (regreso > 0)
            {
                Mensajes.alert("La Remisión ha sido enviada.", Text);
                btnEnviar.Enabled = false;

                buscarEnviosCobro();
            }
            else
            {
                Mensajes.alert("No se pudo enviar la Remisión, favor de intentarlo nuevamente.", Text);
                btnEnviar.Enabled = false;
            }

        }
        /// <summary>
        /// Each record is checked on the server after the records it refers to: the cliente holds
        /// the persona and the domicilio holds the colonia.
        /// </summary>
        private void validarDatosNecesarios()
        {
            //validando Persona
            validaPersona(envio.remision.cliente.persona.idPersona);

            //validando Colonia
            validaColonia(envio.remision.domicilio.idDomicilio);

            //validando Domicilio
            validaDomicilio(envio.remision.domicilio.idDomicilio);

            //validando Cliente
            validaCliente(envio.remision.cliente.idCliente);
        }
        /// <summary>
        /// When the client is missing on the server, it is read from the local database and saved
        /// through guardaMigradoDescargado with an INSERTAR movement; the connection is set back to
        /// SERVIDOR before saving.
        /// </summary>
        private void validaCliente(long idCliente)
        {
            ClienteModelo clienteMod = new ClienteModelo();
            clienteMod.tipoConexion = TipoConexion.SERVIDOR;
            Cliente cliente = clienteMod.clientePorId(idCliente);
            if (cliente == null)
            {
                clienteMod.tipoConexion = TipoConexion.LOCAL;
                cliente = clienteMod.clientePorId(idCliente);
                clienteMod.tipoConexion = TipoConexion.SERVIDOR;

                cliente.movimientoSucursal = movimientoSucursalInicializar(cliente.idCliente, cliente.CODIGO_MODELO, "Cliente Envio");
                clienteMod.guardaMigradoDescargado(cliente, TipoMovimiento.INSERTAR);
            }
        }
        /// <summary>
        /// Same pattern as validaCliente, applied to the domicilio of the remisión.
        /// </summary>
        private void validaDomicilio(long idDomicilio)
        {
            DomicilioModelo domicilioMod = new DomicilioModelo();
            domicilioMod.tipoConexion = TipoConexion.SERVIDOR;
            Domicilio domi = domicilioMod.domicilioPorId(idDomicilio);
            if (domi == null)
            {
                domicilioMod.tipoConexion = TipoConexion.LOCAL;
                domi = domicilioMod.domicilioPorId(idDomicilio);
                domicilioMod.tipoConexion = TipoConexion.SERVIDOR;

                domi.movimientoSucursal = movimientoSucursalInicializar(domi.idDomicilio, domi.CODIGO_MODELO, "Domicilio Envio");
                domicilioMod.guardaMigradoDescargado(domi, TipoMovimiento.INSERTAR);
            }
        }
        /// <summary>
        /// Reads the domicilio from the local database only to get its colonia id, then checks the
        /// colonia on the server and copies the local one when absent; a domicilio missing locally
        /// skips the check.
        /// </summary>
        private void validaColonia(long idDomicilio)
        {
            DomicilioModelo domicilioMod = new DomicilioModelo();
            domicilioMod.tipoConexion = TipoConexion.LOCAL;
            Domicilio domi = domicilioMod.domicilioPorId(idDomicilio);
            if (domi != null)
            {
                ColoniaModelo coloniaMod = new ColoniaModelo();
                coloniaMod.tipoConexion = TipoConexion.SERVIDOR;
                Colonia colo = coloniaMod.coloniaPorId(domi.colonia.idColonia);
                if (colo == null)
                {
                    coloniaMod.tipoConexion = TipoConexion.LOCAL;
                    colo = coloniaMod.coloniaPorId(domi.colonia.idColonia);
                    coloniaMod.tipoConexion = TipoConexion.SERVIDOR;

                    colo.movimientoSucursal = movimientoSucursalInicializar(colo.idColonia, colo.CODIGO_MODELO, "Colonia Envio");
                    coloniaMod.guardaMigradoDescargado(colo, TipoMovimiento.INSERTAR);
                }
            }
        }
        /// <summary>
        /// Same server-then-local pattern for the persona of the client.
        /// </summary>
        private void validaPersona(long idPersona)
        {
            PersonaModelo personaMod = new PersonaModelo();
            personaMod.tipoConexion = TipoConexion.SERVIDOR;
            Persona per = personaMod.personaPorId(idPersona);
            if (per == null)
            {
                personaMod.tipoConexion = TipoConexion.LOCAL;
                per = personaMod.personaPorId(idPersona);
                personaMod.tipoConexion = TipoConexion.SERVIDOR;

                per.movimientoSucursal = movimientoSucursalInicializar(per.idPersona, per.CODIGO_MODELO, "Persona Envio");
                personaMod.guardaMigradoDescargado(per, TipoMovimiento.INSERTAR);
            }
        }
        /// <summary>
        /// Collects every missing item before showing one message, so a null remisión and no
        /// destination branch give two lines in the same box; the returned bool is this local
        /// variable, not the regreso field.
        /// </summary>
        private bool validaciones()
        {
            bool regreso = true;
            StringBuilder mensaje = new StringBuilder();
            if (remision == null)
            {
                mensaje.Append("==>Un número de Remisión válido.\n");
            }

            // A SelectedValue of "-1" is treated as no destination branch chosen.
            if (cboSucursalDestino.SelectedValue.ToString() == "-1")
            {
                mensaje.Append("==>La Sucursal Destino.\n");
            }

            if (mensaje.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + mensaje.ToString(), Text);
                regreso = false;
            }

            return regreso;
        }
        /// <summary>
        /// Counts all shipments of any type (NINGUNO filter) on the server for the remisión, folio
        /// and origin branch; the count goes to cambiarEstatusPorEliminarEnvioCobro when a shipment
        /// is cancelled.
        /// </summary>
        private int validarFrenteEnvioCobro(long idRemision, int consecutivo, long idSucursalOrigen)
        {
            EnvioDTO envioDTO = new EnvioDTO() { idRemision = idRemision, consecutivo = consecutivo, idSucursalOrigen = idSucursalOrigen, tipo = TipoEnvio.NINGUNO };

            EnvioModelo envioModelo = new EnvioModelo();
            envioModelo.tipoConexion = TipoConexion.SERVIDOR;
            var existeDoc = envioModelo.buscarEnvioExistente(envioDTO);

            return existeDoc.Count();
        }
        /// <summary>
        /// Looks for an existing payment shipment on the server for the current remisión and
        /// returns whether one exists, showing a message when it is not cancelled.
        /// </summary>
        private bool validarEnvioExistente()
        {
            EnvioDTO envioDTO = new EnvioDTO()
            {
                idRemision = remision.idRemision,
                consecutivo = remision.consecutivo,
                idSucursalOrigen = remision.sucursal.idSucursal,
                tipo = TipoEnvio.ENVIO_COBRO
            };

            // Default used when the server finds nothing: existe false with status NINGUNO, so the
            // method returns false and no message is shown.
            var existeDoc = new InformacionEnvioDTO()
            {
                existe = false,
                estatus = FlujoPedido.NINGUNO
            };

            EnvioModelo envioModelo = new EnvioModelo();
            envioModelo.tipoConexion = TipoConexion.SERVIDOR;
            var resultado = envioModelo.buscarEnvioExistente(envioDTO);
            if (resultado.Count() > 0)
            {
                // Only ENVIO_COBRO entries count; if none of the results has that type, existeDoc
                // becomes null and envioDTO keeps existe as false.
                existeDoc = resultado.Where(x => x.tipo == TipoEnvio.ENVIO_COBRO).FirstOrDefault();

                if (existeDoc != null)
                {
                    envioDTO.idEnvio = existeDoc.idEnvio;
                    envioDTO.estatus = existeDoc.estatus;
                    envioDTO.existe = existeDoc.existe;
                    envioDTO.pagado = existeDoc.pagado;

                    envioDTO.idSucursalDestino = existeDoc.idSucursalDestino;
                    envioDTO.idSucursalPago = existeDoc.idSucursalPago;
                    envioDTO.tipo = existeDoc.tipo;
                }
            }

            // The message appears only for a non-cancelled match; the return value is the existe
            // flag copied from the matched record, which this status check does not change.
            if (existeDoc != null && existeDoc.existe && existeDoc.estatus != FlujoPedido.CANCELADO)
            {
                MessageBox.Show("La Remisión actual contiene un frente o un envio para cobro con estatus " + envioDTO.estatus.ToString() + ".\nFavor de solicitar la cancelación para poder continuar.",
                    "Remisiones");
            }
            return envioDTO.existe;
        }
        /// <summary>
        /// Builds the movement attached to a record copied from local to server: NUEVO mode,
        /// INSERTAR type, current user and branch as origin, and estatus -2; codigoModelo must be a
        /// numeric string or int.Parse throws.
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            MovimientoSucursal movimientoSucursal = new MovimientoSucursal();
            movimientoSucursal.idEntidad = idEntidad;
            movimientoSucursal.modoMovimiento = ModoMovimiento.NUEVO;
            movimientoSucursal.tipoMovimiento = TipoMovimiento.INSERTAR;
            movimientoSucursal.fechaModificacion = DateTime.Now;
            movimientoSucursal.usuarioModificacion = UsuarioLoginCache.username;
            movimientoSucursal.usuarioCreacion = UsuarioLoginCache.username;
            movimientoSucursal.fechaCreacion = DateTime.Now;
            movimientoSucursal.descripcion = "Registro de " + descripcion;
            movimientoSucursal.codigoModelo = int.Parse(codigoModelo);
            movimientoSucursal.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;

            movimientoSucursal.estatus = -2;

            return movimientoSucursal;

        }
        /// <summary>
        /// Any edit to the folio drops the loaded remisión and envio, so a stale lookup can never
        /// be sent.
        /// </summary>
        private void txtConsecutivo_TextChanged(object sender, EventArgs e)
        {
            txtCliente.Text = "";
            txtDireccion.Text = "";
            txtTotal.Text = "0.00";
            btnEnviar.Enabled = false;
            regreso = 0;

            remision = null;
            envio = null;
        }
        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            buscarEnviosCobro();
        }
        /// <summary>
        /// Lists payment shipments for the user's branch between the two picker dates; a null table
        /// leaves the grid's previous contents in place.
        /// </summary>
        private void buscarEnviosCobro()
        {

            DataTable dt = envioModelo.buscarEnviosCobro(UsuarioLoginCache.sucursalActual.idSucursal, txtFechaInicio.Value, txtFechaFin.Value);
            if (dt != null)
            {
                dgvPedidosEnviados.DataSource = dt;
            }
        }
        #endregion

        /// <summary>
        /// Column positions follow the designer order: 0 idEnvio, 1 folio, 7 destino, 8
        /// idSucursalOrigen, 14 estatus, 15 the cancel image, 16 idRemision.
        /// </summary>
        private void dgvPedidosEnviados_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvPedidosEnviados.CurrentRow == null) return;
            
            long idEnvio = 0;
            // A double-click on any column up to the estatus column opens the shipment; only
            // column 15, the cancel image, starts a cancellation.
            if (dgvPedidosEnviados.CurrentCell.ColumnIndex <= 14 )
            {
                idEnvio = long.Parse(dgvPedidosEnviados.CurrentRow.Cells[0].Value.ToString());
                envio = envioModelo.obtenerInformacionEnvio(idEnvio);
                if (envio != null)
                {

                    // Copies the shipment's products into its remisión before handing both to
                    // frmRemision along with this form.
                    envio.remision.productosRemision = envio.productosEnvio;
                    frmRemision frm = new frmRemision();
                    frm.inicializarEnvio(envio, this);
                }
                else
                {
                    Mensajes.alert("No se pudo obtener el pedido enviado para cobro, favor de validar.", Text);
                }
            }
            else
            {
                if (dgvPedidosEnviados.CurrentCell.ColumnIndex == 15)
                {
                    string estatus = dgvPedidosEnviados.CurrentRow.Cells[14].Value.ToString();

                    long idSucursalOrigen = long.Parse(dgvPedidosEnviados.CurrentRow.Cells[8].Value.ToString());

                    // A paid shipment can never be cancelled, whichever branch is looking at it.
                    if (estatus == "Pagado")
                    {
                        Mensajes.alert("La remisión ya está pagada, la cancelacion ya no puede aplicarse.", Text);
                        return;
                    }

                    // Cancellation runs in two steps: the destination branch marks the row "Por
                    // Eliminar", then the origin branch completes it; e.g. an origin branch seeing
                    // status "Pendiente" is told to ask the destination branch named in column 7.
                    if (estatus != "Por Eliminar" && idSucursalOrigen == UsuarioLoginCache.sucursalActual.idSucursal)
                    {
                        Mensajes.alert($"Para poder eliminar el Envio del cobro, Favor de solicitar a la sucursal [{dgvPedidosEnviados.CurrentRow.Cells[7].Value.ToString()}] el cancelado.", Text);
                        return;
                    }

                    // The destination branch cannot act again on a row it has already marked.
                    if (estatus == "Por Eliminar" && idSucursalOrigen != UsuarioLoginCache.sucursalActual.idSucursal)
                    {
                        Mensajes.alert("La remisión ya está marcada para eliminar.", Text);
                        return;
                    }

                    DialogResult confirma = MessageBox.Show("¿Confirma que desea cancelar el envío para cobro seleccionado?",
                        Text, MessageBoxButtons.YesNoCancel);
                    if (confirma != DialogResult.Yes) return;

                    idEnvio = long.Parse(dgvPedidosEnviados.CurrentRow.Cells[0].Value.ToString());
                    envio = envioModelo.obtenerInformacionEnvio(idEnvio);

                    if (envio == null) {
                        Mensajes.alert("No se pudo obtener el envío para cobro, favor de validar.", Text);
                        return;
                    }

                    // The status is set to ELIMINADO on the object here; the model call below
                    // receives it together with the current branch id and the shipment count.
                    envio.estatus = FlujoPedido.ELIMINADO;
                    envio.fechaModificacion = DateTime.Now;
                    envio.usuarioModificacion = UsuarioLoginCache.username;

                    // Reads idRemision from column 16 and the folio from column 1 of the selected
                    // row, with the origin branch read above.
                    int frenteExistente = validarFrenteEnvioCobro(long.Parse(dgvPedidosEnviados.CurrentRow.Cells[16].Value.ToString()),
                                                                  int.Parse(dgvPedidosEnviados.CurrentRow.Cells[1].Value.ToString()),
                                                                  idSucursalOrigen);

                    bool resultado = envioModelo.cambiarEstatusPorEliminarEnvioCobro(envio, UsuarioLoginCache.sucursalActual.idSucursal, frenteExistente);
                    if (!resultado)
                    {
                        Mensajes.alert("No fue posible procesar la accion solicitada, favor de intentarlo nuevamente.", Text); 
                        return;
                    }

                    Mensajes.alert("Acción terminada correctamente.", Text);

                    // Reloads the grid so the new status of the cancelled row is shown.
                    buscarEnviosCobro();

                }
            }
        }
    }
}
