/*
 * Lets the user look up a remision, a frente (an envio) or a traspaso by its consecutive number
 * and then set its FlujoPedido status to another value. On load the status and element lists are
 * filled, and the status list depends on the user's permissions. Pressing Enter in the folio box
 * clears the screen with nuevo and then searches for the element type chosen in cboElemento. Each
 * search stores the element it finds in its own field and calls cargarFlujo, which records
 * estatusActual and sets the image, the banner and which inputs are enabled. Procesar checks
 * validaciones and then runs the regresarFlujo method for the chosen element type, which writes
 * the change, logs an audit entry and calls cargarFlujo again.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmRegresarFlujo : Form
    {
        /// <summary>
        /// Read from cboElemento both when searching and when processing, so it reflects the combo
        /// at the time of the last of these two calls.
        /// </summary>
        private Elemento elemento;
        /// <summary>
        /// Id of the element last found. buscarRemision reads it right after setting it to count
        /// the trips of that remision.
        /// </summary>
        private long idElemento;
        private RemisionDTO remisionDTO;
        private Remision remision;
        private RemisionModelo remisionModelo;
        private EnvioModelo envioModelo;
        private EnvioDTO envioDTO;
        /// <summary>
        /// Holds the result of every int.TryParse on this form, whether from the folio box or the
        /// trip box. Its value is only the result of the most recent parse.
        /// </summary>
        private int validacionConsecutivo;
        /// <summary>
        /// Status of the loaded element as set by cargarFlujo. validaciones rejects a new status
        /// equal to this one.
        /// </summary>
        private FlujoPedido estatusActual;
        private Envio envio;
        private Traspaso traspaso;
        private TraspasoModelo traspasoModelo;
        /// <summary>
        /// Set to true only while buscarElemento runs from the Enter key in the folio box.
        /// </summary>
        private bool buscando;

        /// <summary>
        /// Constructor de la clase frmRegresarFlujo
        /// </summary>
        public frmRegresarFlujo()
        {
            idElemento = 0;
            remisionDTO = new RemisionDTO();
            remision = null;
            remisionModelo = new RemisionModelo();
            envioModelo = new EnvioModelo(TipoConexion.sqlServer);
            envioDTO = new EnvioDTO();
            validacionConsecutivo = 0;
            envio = null;
            traspaso = null;
            traspasoModelo = new TraspasoModelo();
            buscando = false;
            InitializeComponent();
        }

        /// <summary>
        /// Metodo que mueve la ventana al arrasrar la misma
        /// </summary>
        private void moverVentana()
        {
            // Mouse capture is released before the message is sent, so that this form does not
            // keep holding the mouse while the window handles the message.
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, 0x112, 0xF012, 0);
        }

        private void frmRegresarFlujo_Load(object sender, EventArgs e)
        {

            // Users with VEN_FLU_ENTREGADO also get enRuta and entregadoANoEntregado as targets.
            // Everyone else gets desconocido, impreso, recibidoSucursal and enCE. desconocido is
            // kept in both lists as a neutral entry, and choosing it disables Procesar.
            if (UsuarioLoginCache.permisos.Contains("VEN_FLU_ENTREGADO"))
            {
                cboEstatus.DataSource = Enum.GetValues(typeof(FlujoPedido)).OfType<FlujoPedido>().Distinct().OrderBy(x => (int)x).Where(x => x == FlujoPedido.desconocido || x == FlujoPedido.impreso || x == FlujoPedido.recibidoSucursal
                || x == FlujoPedido.enCE || x == FlujoPedido.enRuta || x == FlujoPedido.entregadoANoEntregado).ToList();
            }
            else
            {
                cboEstatus.DataSource = Enum.GetValues(typeof(FlujoPedido)).OfType<FlujoPedido>().Distinct().OrderBy(x => (int)x).Where(x => x == FlujoPedido.desconocido || x == FlujoPedido.impreso || x == FlujoPedido.recibidoSucursal || x == FlujoPedido.enCE).ToList();
            }
            // Distinct drops repeated values that Enum.GetValues can return. The list is sorted by
            // numeric value, so the combo order follows the enum values and not the order of the
            // names in the filter.
            cboElemento.DataSource = Enum.GetValues(typeof(Elemento)).OfType<Elemento>().Distinct().OrderBy(x => (int)x).Where(x => (x == Elemento.remision) || (x == Elemento.frente) || (x == Elemento.traspaso)).ToList();

            cargarSucursales();
        }

        /// <summary>
        /// Metodo para cargar el catalogo de sucursales
        /// </summary>
        private void cargarSucursales()
        {
            // DisplayMember and ValueMember are set before DataSource, so the binding uses them at
            // once. buscarFrente later parses SelectedValue, the idSucursal, as the origin branch.
            SucursalModelo sucursalModelo = new SucursalModelo();
            IEnumerable<Sucursal> sucursales = sucursalModelo.catalogo(true);
            cboSucursal.DisplayMember = "descripcion";
            cboSucursal.ValueMember = "idSucursal";
            cboSucursal.DataSource = sucursales;
        }

        /// <summary>
        /// Metodo que se ejecuta al cambiar de eelemento
        /// </summary>
        /// <param name="sender">Objeto que invoca el metodo</param>
        /// <param name="e">Eventos del objeto</param>
        private void cboElemento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The DataSource is a List<Elemento>, so SelectedValue is the enum item itself and the
            // cast is direct. The branch combo is disabled first and turned back on only for
            // frente.
            Elemento elementoTmp = (Elemento)cboElemento.SelectedValue;
            cboSucursal.Enabled = false;

            // Frente lookups also need the origin branch, so the branch combo is enabled and its
            // selection reset. The trip number is fixed at 1 and locked.
            if (elementoTmp == Elemento.frente)
            {
                cboSucursal.Enabled = true;
                cboSucursal.SelectedValue = -1L;

                txtNumeroViaje.Text = "1";
                txtNumeroViaje.Enabled = false;
            }
        }

        /// <summary>
        /// Metodo que se ejecuata al cambiar el consecutivo del elemento
        /// </summary>
        /// <param name="sender">Objeto que invoca el metodo</param>
        /// <param name="e">Eventos del control</param>
        private void txtConsecutivoElemento_KeyDown(object sender, KeyEventArgs e)
        {
            // nuevo runs before the search so that a lookup that fails leaves no remision, envio
            // or traspaso from an earlier search. The TryParse only checks the text. The search
            // methods parse it again with int.Parse. For example, an empty box fails the check and
            // shows the alert.
            if (e.KeyData == Keys.Enter)
            {
                nuevo();
                if (int.TryParse(txtConsecutivoElemento.Text.Trim(), out validacionConsecutivo))
                {
                    buscando = true;
                    buscarElemento();
                    buscando = false;
                }
                else
                {
                    Mensajes.alert("Favor de especificar un consecutivo válido.", Text);
                }
            }
        }

        /// <summary>
        /// Metodo que actualiza la pantalla en modo de nuevo
        /// </summary>
        private void nuevo()
        {
            // Clears the loaded elements and the status state. If the status combo moves to
            // desconocido, its SelectedIndexChanged handler disables Procesar. The folio text and
            // the element combo are left unchanged, so the same search can be repeated.
            estatusActual = FlujoPedido.desconocido;
            envio = null;
            remision = null;
            traspaso = null;
            cboEstatus.SelectedItem = FlujoPedido.desconocido;
            validacionConsecutivo = 0;
            cboEstatus.Enabled = false;
            txtNumeroViaje.Enabled = false;
            lblCintaVacia.Visible = false;
            imgEstatus.Image = Resources.envio;

            txtViajes.Text = "0";
            txtNumeroViaje.Text = "1";

        }

        /// <summary>
        /// Metodo para buscar informacion del elemento especificado
        /// </summary>
        private void buscarElemento()
        {
            // A remision is always searched as trip 1. Trip numbers above 1 are only reachable
            // through txtNumeroViaje when processing.
            elemento = (Elemento)cboElemento.SelectedValue;
            switch (elemento)
            {
                case Elemento.remision:
                    buscarRemision(1);
                    break;
                case Elemento.frente:
                    buscarFrente();
                    break;
                case Elemento.traspaso:
                    buscarTraspaso();
                    break;
            }
        }

        /// <summary>
        /// Metodo para buscar un traspaso
        /// </summary>
        private void buscarTraspaso()
        {
            // Traspasos are looked up as trip 1. A traspaso that is not found shows no message and
            // leaves the screen as nuevo left it.
            traspaso = traspasoModelo.buscar(new TraspasoDTO() { consecutivo = int.Parse(txtConsecutivoElemento.Text.Trim()), numeroViaje = 1 });
            if (traspaso != null)
            {
                cargarFlujo(traspaso.flujo.estatus);
                idElemento = traspaso.idTraspaso;
            }
        }

        /// <summary>
        /// Metodo que busca la informacion del elemento Frente
        /// </summary>
        private void buscarFrente()
        {
            // The destination is always the user's current branch, and the origin is the branch
            // chosen in cboSucursal. The envio is kept even when it has no remision, but
            // cargarFlujo runs only when a remision is attached.
            envio = envioModelo.obtenerEnvioPorConsecutivo(new EnvioDTO() { consecutivo = int.Parse(txtConsecutivoElemento.Text.Trim()), idSucursalDestino = UsuarioLoginCache.sucursalActual.idSucursal, idSucursalOrigen = long.Parse(cboSucursal.SelectedValue.ToString()) });
            if (envio == null)
            {
                Mensajes.alert("El frente especificado no se encontró.", Text);
                return;
            }
            remision = envio.remision;
            if (remision != null)
            {
                cargarFlujo(envio.estatus);
                idElemento = envio.idEnvio;
                txtNumeroViaje.Enabled = false;
            }
        }

        /// <summary>
        /// Metodo que carga la info de la remision
        /// </summary>
        private void buscarRemision(int numeroViaje)
        {
            // remisionDTO is a field that is reused between searches. Only consecutivo and
            // numeroViaje are overwritten here.
            remisionDTO.consecutivo = int.Parse(txtConsecutivoElemento.Text.Trim());
            remisionDTO.numeroViaje = numeroViaje;

            remision = remisionModelo.buscar(remisionDTO);
            // Reset before the lookup so that a remision that is not found shows 0 trips.
            txtViajes.Text = "0";
            if (remision != null)
            {
                cargarFlujo(remision.flujo.estatus);
                idElemento = remision.idRemision;

                // This local RemisionModelo hides the field of the same name. numeroViajesActual
                // uses the idElemento assigned on the line above, so the two steps must stay in
                // this order.
                RemisionModelo remisionModelo = new RemisionModelo();
                int numeroViajesActual= remisionModelo.numeroViajesActual(idElemento);
                txtViajes.Text = numeroViajesActual.ToString();
                return;
            }
            Mensajes.alert("La remisión especificada no se encontró.", Text);
        }

        /// <summary>
        /// Metodo que carga los componentes gráficos dependiendo del flujo de la remisión
        /// </summary>
        /// <param name="flujoPedido">Flujo de la remisión</param>
        private void cargarFlujo(FlujoPedido flujoPedido)
        {
            // estatusActual is set before anything else because validaciones compares against it.
            // The banner is hidden first, and only clienteLleva, despachado and
            // entregadoANoEntregado can show it again. This method only ever enables cboEstatus
            // and txtNumeroViaje. Disabling them is left to nuevo.
            estatusActual = flujoPedido;
            lblCintaVacia.Visible = false;
            switch (flujoPedido)
            {
                case FlujoPedido.venta:
                    imgEstatus.Image = Resources.envio;
                    // The image is enabled only for a remision with numeroImpresion greater than 0
                    // and a user who holds VEN_FLU_VENT. For example, a remision that was never
                    // printed gives false whatever the permissions.
                    imgEstatus.Enabled = remision != null && remision.numeroImpresion > 0 ? UsuarioLoginCache.permisos.Contains("VEN_FLU_VENT") : false;
                    break;
                case FlujoPedido.impreso:
                    imgEstatus.Image = Resources.impreso;
                    // Parses the trip box as it is at this moment. Right after a search nuevo has
                    // set it to "1", so only the permission check below can enable the inputs.
                    // After processing with trip 2, cargarFlujo runs again and the value greater
                    // than 1 enables them.
                    if (int.TryParse(txtNumeroViaje.Text.Trim(), out validacionConsecutivo))
                    {
                        if (validacionConsecutivo > 1)
                        {
                            cboEstatus.Enabled = true;
                            txtNumeroViaje.Enabled = true;
                        }
                    }
                    if (UsuarioLoginCache.permisos.Contains("VEN_FLU_ENTREGADO"))
                    {
                        cboEstatus.Enabled = true;
                        txtNumeroViaje.Enabled = true;
                    }
                    break;
                case FlujoPedido.recibidoSucursal:
                    cboEstatus.Enabled = true;
                    txtNumeroViaje.Enabled = true;
                    imgEstatus.Image = Resources.preceso;
                    break;
                case FlujoPedido.enCE:
                    cboEstatus.Enabled = true;
                    txtNumeroViaje.Enabled = true;
                    imgEstatus.Image = Resources.cargando;
                    break;
                case FlujoPedido.cargandoVehiculo:
                    cboEstatus.Enabled = true;
                    txtNumeroViaje.Enabled = true;
                    imgEstatus.Image = Resources.ruta;
                    break;
                case FlujoPedido.enRuta:
                    cboEstatus.Enabled = true;
                    txtNumeroViaje.Enabled = true;
                    imgEstatus.Image = Resources.entregado;
                    break;
                case FlujoPedido.cancelado:
                    // For cancelado and catalogoSistema only the image changes. The status combo
                    // stays in the state nuevo left it in.
                    imgEstatus.Image = Resources.canceladoRojoGris;
                    break;
                case FlujoPedido.catalogoSistema:
                    imgEstatus.Image = Resources.bloqueado;
                    break;
                case FlujoPedido.clienteLleva:
                    cboEstatus.Enabled = true;
                    txtNumeroViaje.Enabled = true;
                    imgEstatus.Image = Resources.envio;
                    // The frente date comes from the envio. Any other element type takes the date
                    // from remision.flujo.
                    if ((Elemento)cboElemento.SelectedValue == Elemento.frente)
                    {
                        lblCintaVacia.Text = "Cliente se lo lleva - [" + envio.fechaClienteLleva.ToString() + "]";
                    }
                    else
                    {
                        lblCintaVacia.Text = "Cliente se lo lleva - [" + remision.flujo.fechaClienteLleva.ToString() + "]";
                    }
                    lblCintaVacia.Visible = true;
                    break;
                case FlujoPedido.despachado:
                    imgEstatus.Image = Resources.envio;
                    // default(TipoEnvio) is the enum's zero value. The banner is made visible
                    // here, but its text changes only when obtenerInformacionEnvio finds an envio
                    // that exists. Otherwise the banner keeps the text it had before.
                    envioDTO = obtenerInformacionEnvio(default(TipoEnvio));
                    lblCintaVacia.Visible = true;
                    break;
                case FlujoPedido.entregadoANoEntregado:
                    cboEstatus.Enabled = true;
                    txtNumeroViaje.Enabled = true;
                    imgEstatus.Image = Resources.envio;
                    // The date is read from remision, so the banner is only shown when a remision
                    // is loaded.
                    if (remision != null)
                    {
                        lblCintaVacia.Text = "No entregado - [" + remision.flujo.fechaNoEntregado.ToString() + "]";
                        lblCintaVacia.Visible = true;
                    }
                    break;
            }

        }

        /// <summary>
        /// Metodo que obtiene la info del envío
        /// </summary>
        /// <param name="tipoEnvio">Tipo de envio</param>
        /// <returns>Objeto con la info del envío</returns>
        private EnvioDTO obtenerInformacionEnvio(TipoEnvio tipoEnvio)
        {
            // Builds the query from the loaded remision and also stores it in the envioDTO field
            // before returning it.
            envioDTO = new EnvioDTO() { idRemision = remision.idRemision, consecutivo = remision.consecutivo, idSucursalOrigen = remision.sucursal.idSucursal, tipo = tipoEnvio };
            // Starting value used when no envio is returned. Because existe is false, the banner
            // text is then left unchanged.
            InformacionEnvioDTO infoEnvio = new InformacionEnvioDTO() { existe = false, estatus = FlujoPedido.desconocido };

            List<InformacionEnvioDTO> lstEnvios = new EnvioModelo(TipoConexion.sqlServer).buscarEnvioExistente(envioDTO);
            if (lstEnvios.Count() > 0)
            {
                // Takes the envio whose type matches. If there is no match, or the type asked for
                // is desconocido, it takes the first envio in the list.
                infoEnvio = lstEnvios.Where(x => x.tipo == tipoEnvio).FirstOrDefault();
                if (infoEnvio == null || tipoEnvio == TipoEnvio.desconocido)
                {
                    infoEnvio = lstEnvios.FirstOrDefault();
                }

                envioDTO.idEnvio = infoEnvio.idEnvio;
                envioDTO.estatus = infoEnvio.estatus;
                envioDTO.existe = infoEnvio.existe;
                envioDTO.pagado = infoEnvio.pagado;
                envioDTO.idSucursalDestino = infoEnvio.idSucursalDestino;
                envioDTO.idSucursalPago = infoEnvio.idSucursalPago;
                envioDTO.tipo = infoEnvio.tipo;
            }


            SucursalModelo sucursalModelo = new SucursalModelo();
            // The branch named in the banner comes from the remision's flujo.idSucursalFrente, not
            // from the envio that was found.
            Sucursal sucursalDestino = sucursalModelo.sucursalPorId(remision.flujo.idSucursalFrente);
            if (infoEnvio != null && infoEnvio.existe)
            {
                lblCintaVacia.Text = string.Format("Frente - [{0}] - [{1}] - [{2}] ", sucursalDestino.descripcion, remision.flujo.fechaFrente.ToString(), infoEnvio.estatus);
            }

            return envioDTO;
        }

        private void cboEstatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Procesar is enabled for any real status and disabled for desconocido. With no
            // ValueMember set, SelectedValue is the FlujoPedido item itself.
            btnProcesar.Enabled = true;
            FlujoPedido flujoPedido = (FlujoPedido)cboEstatus.SelectedValue;
            if (flujoPedido == FlujoPedido.desconocido)
            {
                btnProcesar.Enabled = false;
            }
        }

        /// <summary>
        /// Metodo que valida el evento keyPress del consecutivo
        /// </summary>
        /// <param name="sender">Objeto que invoca el metodo</param>
        /// <param name="e">Eventos del control</param>
        private void txtConsecutivoElemento_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// Metodo que se ejecuta en el click del boto nuevo
        /// </summary>
        /// <param name="sender">Objeto que invoca el metodo</param>
        /// <param name="e">Eventos del control</param>
        private void btnNueva_Click(object sender, EventArgs e)
        {
            nuevo();
        }

        /// <summary>
        /// Metodo que se ejecuta en el click del boton procesar
        /// </summary>
        /// <param name="sender">Objeto que invoca el metodo</param>
        /// <param name="e">Eventos del control</param>
        private void btnProcesar_Click(object sender, EventArgs e)
        {
            // The element type is read again from the combo at this point. Each regresarFlujo
            // method checks its own field for null, so a type with nothing loaded gets an alert.
            if (!validaciones())
            {
                return;
            }
            elemento = (Elemento)cboElemento.SelectedValue;
            switch (elemento)
            {
                case Elemento.remision:
                    regresarFlujoRemision();
                    break;
                case Elemento.frente:
                    regresarFlujoFrente();
                    break;
                case Elemento.traspaso:
                    regresarFlujoTraspaso();
                    break;
            }
        }

        /// <summary>
        /// Metodo para regresar el flujo de un traspaso
        /// </summary>
        private void regresarFlujoTraspaso()
        {
            if (traspaso == null)
            {
                Mensajes.alert("Favor de especificar un Traspaso válido", Text);
                return;
            }

            // The user must confirm the current status, the new status and the consecutive number.
            // Answering No stops before anything is written.
            if (MessageBox.Show(string.Format("¿Confirma que desea cambiar el estatus de {0} a {1} del Traspaso {2}?."
                , traspaso.flujo.estatus, cboEstatus.Text, traspaso.consecutivo), Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // Traspasos are always processed as trip 1, and unlike remisiones no authorization
            // dialog is shown. A count greater than 0 is treated as success.
            int registros = traspasoModelo.regresarFlujoTraspasos(traspaso.idTraspaso, (FlujoPedido)cboEstatus.SelectedItem, 1);
            if (registros > 0)
            {
                // The old status is captured before the local object is overwritten, so the audit
                // text shows both the old and the new value.
                string estatus = traspaso.flujo.estatus.ToString();
                Mensajes.alert(string.Format("Se regresó flujo al Traspaso {0}", traspaso.consecutivo), Text);
                btnProcesar.Enabled = false;


                AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
                auditoriaModelo.guardar(null, string.Format("Cambio de estatus Elemento:{0}, Consecutivo:{1} Estatus anterior:{2}, Estatus Nuevo:{3}.", cboElemento.Text, txtConsecutivoElemento.Text, estatus, cboEstatus.Text), "");

                // The local traspaso is updated to match the change that was saved, and
                // cargarFlujo is called to refresh the screen and estatusActual.
                traspaso.flujo.estatus = (FlujoPedido)cboEstatus.SelectedItem;

                cargarFlujo(traspaso.flujo.estatus);
            }
        }

        /// <summary>
        /// Metodo para regresar el flujo de un frente
        /// </summary>
        private void regresarFlujoFrente()
        {
            if (envio == null)
            {
                Mensajes.alert("Favor de especificar un Frente válido", Text);
                return;
            }

            if (MessageBox.Show(string.Format("¿Confirma que desea cambiar el estatus de {0} a {1} del Frente {2}?."
                , envio.estatus, cboEstatus.Text, remision.consecutivo), Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // The change is keyed by the envio id. The messages use the consecutive number of the
            // frente's remision.
            int registros = envioModelo.regresarFlujoRemisiones(envio.idEnvio, (FlujoPedido)cboEstatus.SelectedItem);
            if (registros > 0)
            {
                // The old status is captured for the audit text before envio.estatus is replaced.
                // The audit entry carries no authorization data.
                string estatus = envio.estatus.ToString();

                Mensajes.alert(string.Format("Se regresó flujo al frente {0}", remision.consecutivo), Text);
                btnProcesar.Enabled = false;

                AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
                auditoriaModelo.guardar(null, string.Format("Cambio de estatus Elemento:{0}, Consecutivo:{1} Estatus anterior:{2}, Estatus Nuevo:{3}.", cboElemento.Text, txtConsecutivoElemento.Text, estatus, cboEstatus.Text), "");

                envio.estatus = (FlujoPedido)cboEstatus.SelectedItem;

                cargarFlujo(envio.estatus);
            }
        }

        /// <summary>
        /// Metodo que despliega el formulario para la autorización
        /// </summary>
        /// <returns>Nombre de usuario que autorizó el evento</returns>
        private CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            // Opens frmConfirmarAccion with this form as owner and returns its CancelacionDTO. The
            // caller goes on only if autorizado is true.
            frmConfirmarAccion frm = new frmConfirmarAccion();
            return frm.confirmarAccion(permisoValidar, requiereComentarios, this);
        }

        /// <summary>
        /// Metodo para regresar el fujo de una remision
        /// </summary>
        private void regresarFlujoRemision()
        {
            if (remision == null)
            {
                Mensajes.alert("Favor de especificar una remisión válida.", Text);
                return;
            }
            // The confirmation shows remision.estatus, while the audit text below takes the old
            // status from remision.flujo.estatus.
            if (MessageBox.Show(string.Format("¿Confirma que desea cambiar el estatus de {0} a {1} de la remisión {2}?."
                , remision.estatus, cboEstatus.Text, remision.consecutivo), Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // Remisiones need an authorization with the MNU_ADMON_FLUJO permission and a comment.
            // The returned data is passed to the audit entry.
            CancelacionDTO cancelacionDTO = autorizar("MNU_ADMON_FLUJO", true);
            if (!cancelacionDTO.autorizado)
            {
                return;
            }

            // Uses the trip number from txtNumeroViaje, which validaciones has already confirmed
            // parses as an int. For example, with "2" trip 2 of the remision is changed.
            int registros = remisionModelo.regresarFlujoRemisiones(remision.idRemision, (FlujoPedido)cboEstatus.SelectedItem, int.Parse(txtNumeroViaje.Text.Trim()));
            if (registros > 0)
            {
                // Captures the old status, updates the local object and then audits, so
                // cargarFlujo below redraws the screen with the new status.
                string estatus = remision.flujo.estatus.ToString();
                Mensajes.alert(string.Format("Se regresó flujo a la remisión {0}", remision.consecutivo), Text);
                btnProcesar.Enabled = false;
                remision.flujo.estatus = (FlujoPedido)cboEstatus.SelectedItem;
                AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
                auditoriaModelo.guardar(cancelacionDTO, string.Format("Cambio de estatus Elemento:{0}, Consecutivo:{1} Estatus anterior:{2}, Estatus Nuevo:{3}.", cboElemento.Text, txtConsecutivoElemento.Text, estatus, cboEstatus.Text), "");

                cargarFlujo(remision.flujo.estatus);
            }
        }

        /// <summary>
        /// Metodo para hacer las validaciones del formulario
        /// </summary>
        /// <returns>True = OK, False = Error</returns>
        private bool validaciones()
        {
            // Every failed check adds one line, so several problems are shown together in one
            // message. For example, keeping the current status enCE with an empty trip box gives
            // two lines and puts focus on the trip box.
            bool resultado = true;
            StringBuilder sb = new StringBuilder();


            if (estatusActual == (FlujoPedido)cboEstatus.SelectedItem)
            {
                sb.Append("==>El nuevo estatus debe ser distinto al actual.\n");
            }

            // Only checks that the text parses. A value such as "0" passes.
            if (!int.TryParse(txtNumeroViaje.Text.Trim(), out validacionConsecutivo))
            {
                sb.Append("==>Un Número de viaje correcto.\n");
                txtNumeroViaje.Focus();
            }
            if (sb.ToString().Trim().Length > 0)
            {
                MessageBox.Show(string.Format("Favor de especificar lo siguiente:\n\n{0}", sb.ToString()), Text);
                resultado = false;
            }

            return resultado;
        }

        /// <summary>
        /// Metodo que valida que el campo de número de viaje sea numerico
        /// </summary>
        /// <param name="sender">Objeto que invoca el metodo</param>
        /// <param name="e">Eventos del control</param>
        private void txtNumeroViaje_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// Metodo que valida si el numero de viaje esta vacio
        /// </summary>
        /// <param name="sender">Objeto que invoca el metodo</param>
        /// <param name="e">Eventos del control</param>
        private void txtNumeroViaje_Leave(object sender, EventArgs e)
        {
            // Puts a blank or unparseable trip box back to "1". For example, "" becomes "1" and
            // "3" is kept.
            if (!int.TryParse(txtNumeroViaje.Text.Trim(), out validacionConsecutivo))
            {
                txtNumeroViaje.Text = "1";
            }
        }
    }
}
