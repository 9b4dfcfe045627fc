/*
 * Edits and saves a client's tax data (datos fiscales) and then pushes that client to Contpaqi.
 * One of the two inicializar overloads fills the catalogue combos, loads an existing record or
 * pre-fills from the client, and then shows the form modally. The combos cascade through
 * SelectedIndexChanged: Pais loads Estado, and Estado loads Municipio and Ciudad. Colonias come
 * from the postal code. btnGuardar_Click runs validaciones, then guardar, which writes the record
 * through ClienteModelo and then calls datosFiscalesContpaqi. That call sends the record either to
 * a REST service or through FacturaModelo, depending on the configured type. The fields
 * datosFiscales, cliente and rfcActual carry state from loading through saving.
 */
using Common.Utils;
using RestSharp;
using Newtonsoft.Json;
using Common.Contpaqi;
using Common.Entities;
using Common.Response;
using Domain.Models;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Net;
using Common.ValueObjects;

namespace Presentation.Formularios
{
    public partial class frmDatosFiscales : Form
    {
        /// <summary>
        /// Owner of the tax data. It is set by the first inicializar overload, or copied from the
        /// loaded record in the second; otherwise it stays 0.
        /// </summary>
        private long idCliente;

        ClienteModelo clienteModelo = new ClienteModelo();
        CatalogosFacturacionModelo catalogosFacturacionModelo = new CatalogosFacturacionModelo();
        /// <summary>
        /// Set only when cargarInformacionCliente runs. The Contpaqi step reuses it, or creates an
        /// empty Cliente, so that it can attach datosFiscales before sending.
        /// </summary>
        private Cliente cliente = null;
        private Domicilio domicilioPrincipalCliente = null;
        /// <summary>
        /// Null means a new record. guardar creates it on first save and stamps the creation user
        /// and date only at that point.
        /// </summary>
        private DatosFiscales datosFiscales = null;
        /// <summary>
        /// Only serves as the out target of int.TryParse in txtCodigoPostal_Leave; its value is
        /// never read.
        /// </summary>
        private int validacionInt = 0;
        /// <summary>
        /// RFC as loaded from the database, or "" for a new record. validaciones compares against
        /// it, so the duplicate check is skipped when the RFC is unchanged (ignoring case and
        /// spaces).
        /// </summary>
        private string rfcActual = "";

        public frmDatosFiscales()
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
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void moverVentana()
        {
            //Note: Capturo el evento del mouse cuando este se mueve en el panel de la barra del titulo
            Utils.ReleaseCapture();
            //Y con esta instrucción muevo el formulario.
            Utils.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// Validation runs first, so a single missing field stops the save entirely and nothing is
        /// written.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!validaciones())
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            guardar();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies every control into datosFiscales and persists it. Only after a positive id comes
        /// back does it run the Contpaqi step and close the form.
        /// </summary>
        private void guardar()
        {
            if (datosFiscales == null)
            {
                // A new record keeps these creation stamps. An existing record keeps its original
                // ones, and only the modification stamps below change.
                datosFiscales = new DatosFiscales();
                datosFiscales.usuarioCreacion = Common.Cache.UsuarioLoginCache.username;
                datosFiscales.fechaCreacion = DateTime.Now;
            }

            datosFiscales.idCliente = idCliente;
            datosFiscales.usuarioModificacion = Common.Cache.UsuarioLoginCache.username;
            datosFiscales.fechaModificacion = DateTime.Now;

            datosFiscales.nombreRazonSocial = txtNombreRazonSocial.Text.Trim().ToUpper();
            // Unlike the name, the RFC is upper-cased without a Trim here, even though
            // validaciones measures its trimmed length.
            datosFiscales.rfc = txtRfc.Text.ToUpper();

            // SelectedValue is parsed as int. validaciones has already rejected null and the "-1"
            // entry, so these parses get real ids.
            datosFiscales.pais = new Pais { idPais = int.Parse(cboPais.SelectedValue.ToString()), descripcion = cboPais.Text };
            datosFiscales.estado = new Estado { idEstado = int.Parse(cboEstado.SelectedValue.ToString()), descripcion = cboEstado.Text };
            datosFiscales.municipio = new Municipio { idMunicipio = int.Parse(cboMunicipio.SelectedValue.ToString()), descripcion = cboMunicipio.Text };
            datosFiscales.ciudad = new Ciudad { idCiudad = int.Parse(cboCiudad.SelectedValue.ToString()), descripcion = cboCiudad.Text };

            // cboColonia is bound with ValueMember "descripcion" by the parameterless
            // cargarColonias, so the colonia is stored as its text, not an id.
            datosFiscales.colonia = cboColonia.SelectedValue.ToString();
            datosFiscales.codigoPostal = txtCodigoPostal.Text.Trim();

            datosFiscales.calle = txtCalle.Text.Trim();
            datosFiscales.numeroExterior = txtNumeroExterior.Text.Trim();
            datosFiscales.numeroInterior = txtNumeroInterior.Text.Trim();

            datosFiscales.telefono = txtTelefono.Text.Trim();
            datosFiscales.correo = txtCorreo.Text.Trim().ToLower();
            datosFiscales.correo2 = txtCorreo2.Text.Trim().ToLower();
            datosFiscales.correo3 = txtCorreo3.Text.Trim().ToLower();

            datosFiscales.regimenFiscal = cboRegimenFiscalReceptor.SelectedValue.ToString();
            datosFiscales.usoCfdi = cboUsoCfdi.SelectedValue.ToString();

            // For a new record idDatosFiscales is still at its default here.
            // movimientoSucursalInicializar then treats the record as a new registration rather
            // than a modification.
            datosFiscales.movimientoSucursal = movimientoSucursalInicializar(datosFiscales.idDatosFiscales, datosFiscales.CODIGO_MODELO, "Datos Fiscales");

            long ultimoIdFiscal = clienteModelo.guardarDatosFiscales(datosFiscales);

            // The form closes once the local save succeeds, whatever the Contpaqi step returns.
            // Contpaqi failures surface only as alerts raised inside that step.
            if (ultimoIdFiscal > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                var exito = datosFiscalesContpaqi();
                Cursor.Current = Cursors.Default;
                this.Close();
            }
            else
                Common.Cache.Mensajes.alert("No se pudo guardar la informacion, favor de validar o intentar nuevamente.", this.Text);
        }

        /// <summary>
        /// Chooses the Contpaqi channel from the configuration for the current system, machine and
        /// branch. Type "WS" goes through the REST call; any other type goes through
        /// FacturaModelo.GuardarCliente. Returns false on missing configuration, a null response or
        /// a failed response.
        /// </summary>
        private bool datosFiscalesContpaqi()
        {
            ConfiguracionContpaqi configuracion;
            // Any exception while reading the configuration is turned into null, so it is reported
            // with the same alert as a missing configuration.
            try { configuracion = new CFDIComprobanteModelo().obtenerConfiguracionContpaqi(Common.Cache.UsuarioLoginCache.sistema, Environment.MachineName, Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal); }
            catch { configuracion = null; }

            if (configuracion == null)
            {
                Common.Cache.Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", Text);
                return false;
            }
            else if (configuracion.tipo.Equals("WS"))
                return enviarClienteContpaqiWS(datosFiscales, configuracion);
            else
            {
                FacturaModelo facturaModelo = new FacturaModelo(Common.Cache.UsuarioLoginCache.sistema, Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal);

                if (cliente == null)
                {
                    cliente = new Cliente();
                }

                cliente.datosFiscales = datosFiscales;

                Respuesta resultado = facturaModelo.GuardarCliente(cliente);

                if (resultado == null)
                    return false;
                else
                    return procesarRespuesta(resultado);
            }
        }

        /// <summary>
        /// Exito equal to 1 is the only success value. Anything else shows the returned Mensage and
        /// yields false.
        /// </summary>
        private bool procesarRespuesta(Respuesta respuesta)
        {
            if (respuesta.Exito == 1)
            {
                return true;
            }

            Common.Cache.Mensajes.alert("No se pudo guardar la información del cliente en Contpaqi.\nFavor de validar.\nError:" + String.Format("{0}", respuesta.Mensage), this.Text);
            return false;
        }

        private bool enviarClienteContpaqiWS(DatosFiscales datosFiscales, ConfiguracionContpaqi configuracion)
        {
            string jsonSolicitud = "";
            // Keeps the decimal digits from the ninth onward. For example, an id of 123456789012
            // becomes "9012", which is then sent as 9012. An id with fewer than nine digits makes
            // Substring throw. The object is the form's own datosFiscales, so the shortened id
            // stays on it after this call.
            datosFiscales.idDatosFiscales = long.Parse(datosFiscales.idDatosFiscales.ToString().Substring(8));

            if (cliente == null)
            {
                cliente = new Cliente();
            }

            cliente.datosFiscales = datosFiscales;
            // The whole Cliente, with datosFiscales attached, is serialized as the JSON body.
            jsonSolicitud = JsonConvert.SerializeObject(cliente);

            var client = new RestClient(configuracion.url);
            // The path carries the system from the Contpaqi configuration and the current branch
            // id, and the request is sent as a POST to the configured base url.
            var request = new RestRequest(String.Format("/facturacliente/guardar/{0}/{1}", configuracion.sistema, Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal), Method.Post);
            request.AddHeader("content-type", "application/json");
            request.AddParameter("application/json", jsonSolicitud, ParameterType.RequestBody);

            var respuestaWS = client.Execute(request);

            // Content is checked before the status code. A response with a body but a non-OK
            // status is reported with its status code, while a null body gets its own alert.
            if (respuestaWS.Content != null)
            {
                var httpStatusCode = respuestaWS.StatusCode;

                if (!httpStatusCode.Equals(HttpStatusCode.OK))
                {
                    Common.Cache.Mensajes.alert("No se pudo procesar la solicitud.\nURL: " + configuracion.url + String.Format(" - {0}", respuestaWS.StatusCode), Text);
                    return false;
                }

                Respuesta respuesta = JsonConvert.DeserializeObject<Respuesta>(respuestaWS.Content);
                return procesarRespuesta(respuesta);
            }
            else
            {
                Common.Cache.Mensajes.alert("Contenido nulo - Error al procesar la solicitud, favor de validar.\nURL: " + configuracion.url, Text);
                return false;
            }
        }

        /// <summary>
        /// Builds the branch-movement record that is sent along with the saved entity. codigoModelo
        /// must be numeric, or int.Parse throws. Example: idEntidad 0 gives "Registro de Datos
        /// Fiscales"; idEntidad 42 gives "Modificación de Datos Fiscales" with
        /// TipoMovimiento.MODIFICACION. The type is set only in the positive case.
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            MovimientoSucursal movimientoSucursal = new MovimientoSucursal();
            movimientoSucursal.modoMovimiento = ModoMovimiento.SUCURSAL;
            movimientoSucursal.fechaModificacion = DateTime.Now;
            movimientoSucursal.usuarioModificacion = Common.Cache.UsuarioLoginCache.username;
            movimientoSucursal.usuarioCreacion = Common.Cache.UsuarioLoginCache.username;
            movimientoSucursal.fechaCreacion = DateTime.Now;
            movimientoSucursal.descripcion = "Registro de " + descripcion;
            movimientoSucursal.codigoModelo = int.Parse(codigoModelo);
            movimientoSucursal.idEntidad = idEntidad;
            movimientoSucursal.idSucursalOrigen = Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal;

            if (idEntidad > 0)
            {
                movimientoSucursal.tipoMovimiento = TipoMovimiento.MODIFICACION;
                movimientoSucursal.descripcion = "Modificación de " + descripcion;
            }

            return movimientoSucursal;
        }

        /// <summary>
        /// Collects every problem into one message instead of stopping at the first one. The user
        /// sees all missing fields in a single MessageBox, and the method returns false if any line
        /// was added.
        /// </summary>
        private bool validaciones()
        {
            bool esValido = true;
            StringBuilder sb = new StringBuilder();

            //Valida nombre
            if (txtNombreRazonSocial.Text.Trim().Length == 0)
            {
                sb.Append("==>El nombre o razón social\n");
            }

            //Valida rfc
            if (txtRfc.Text.Trim().Length == 0)
            {
                sb.Append("==>El RFC\n");
            }
            else
            {
                // The trimmed length must be 12 or 13. For example, an 11-character RFC is
                // rejected before any database lookup.
                if (txtRfc.Text.Trim().Length < 12 || txtRfc.Text.Trim().Length > 13)
                {
                    sb.Append("==>La longitud del RFC no es válida.\n");
                }
                else
                {
                    // The existence query runs only when the checkbox is ticked and the RFC
                    // differs from rfcActual. Passing idCliente lets ClienteModelo tell this
                    // client's own RFC apart from another client's.
                    if (chkValidarRfc.Checked && rfcActual.Trim().ToLower() != txtRfc.Text.Trim().ToLower())
                    {
                        var existe = clienteModelo.validarRfcExistente(txtRfc.Text.Trim(), idCliente);

                        if (existe)
                            sb.Append("==>El Rfc especificado ya existe.\n");
                    }
                }
            }

            //Valida pais
            if (cboPais.SelectedValue == null || cboPais.SelectedValue.ToString().Equals("-1"))
            {
                sb.Append("==>El Pais\n");
            }

            //Valida estado
            if (cboEstado.SelectedValue == null || cboEstado.SelectedValue.ToString().Equals("-1"))
            {
                sb.Append("==>El Estado\n");
            }

            //Valida Municipio
            if (cboMunicipio.SelectedValue == null || cboMunicipio.SelectedValue.ToString().Equals("-1"))
            {
                sb.Append("==>El Municipio\n");
            }


            //Valida Ciudad
            if (cboCiudad.SelectedValue == null || cboCiudad.SelectedValue.ToString().Equals("-1"))
            {
                sb.Append("==>La Ciudad\n");
            }

            //Valida Colonia
            if (cboColonia.SelectedValue == null || cboColonia.SelectedValue.ToString().Equals("SELECCIONE..."))
            {
                sb.Append("==>La Colonia\n");
            }

            // Valida CP
            if (txtCodigoPostal.Text.Trim().Length == 0)
            {
                sb.Append("==>El Código Postal\n");
            }

            // Valida Calle
            if (txtCalle.Text.Trim().Length == 0)
            {
                sb.Append("==>La Calle\n");
            }
            //Valida Num Exterior
            if (txtNumeroExterior.Text.Trim().Length == 0)
            {
                sb.Append("==>El Número Exterior\n");
            }

            //Valida Correo
            if (txtCorreo.Text.Trim().Length == 0)
            {
                sb.Append("==>El Correo\n");
            }
            else
            {
                if (!Utils.IsMailValid(txtCorreo.Text.Trim()))
                {
                    sb.Append("==>El Correo debe ser válido.\n");
                }
            }

            // The second and third e-mails are optional. They are checked for format only when
            // something was typed.
            if (txtCorreo2.Text.Trim().Length > 0)
            {
                if (!Utils.IsMailValid(txtCorreo2.Text.Trim()))
                    sb.Append("==>El Correo 2 debe de ser válido\n");
            }

            if (txtCorreo3.Text.Trim().Length > 0)
            {
                if (!Utils.IsMailValid(txtCorreo3.Text.Trim()))
                    sb.Append("==>El Correo 3 debe de ser válido\n");
            }

            //Valida Regimen Fiscal
            if (cboRegimenFiscalReceptor.SelectedValue == null || cboRegimenFiscalReceptor.SelectedValue.ToString().Equals("00"))
            {
                sb.Append("==>El Régimen Fiscal\n");
            }

            //Valida uso CFDI
            if (cboUsoCfdi.SelectedValue == null || cboUsoCfdi.SelectedValue.ToString().Equals("---"))
            {
                sb.Append("==>Un uso default del Cfdi\n");
            }

            if (sb.ToString().Trim().Length > 0)
            {
                if (sb.ToString().Trim().Length > 0)
                {
                    sb.Insert(0, "**********Información de Datos Fiscales**********\n");
                }

                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + sb.ToString(), this.Text);

                esValido = false;
            }

            return esValido;
        }

        #region Cargas
        /// <summary>
        /// Opens the form for a client. An existing record is edited as loaded; without one, the
        /// fields are pre-filled from the client and its main address. ShowDialog blocks until the
        /// form closes, so this call returns only after the user is done.
        /// </summary>
        public void inicializar(long idCliente, bool permiteEditarGuardar, IWin32Window owner)
        {
            this.idCliente = idCliente;

            // Catalogues must be bound before any SelectedValue is assigned, or the assignments
            // find no matching items.
            cargarCatalogos();

            datosFiscales = clienteModelo.obtenerDatosFiscales(idCliente, 0, false, "", false);

            if (datosFiscales != null)
            {
                rfcActual = datosFiscales.rfc;
                txtNombreRazonSocial.Text = datosFiscales.nombreRazonSocial;
                txtRfc.Text = datosFiscales.rfc;
                // Order matters. Setting Pais fires cboPais_SelectedIndexChanged, which loads the
                // states. Setting Estado then loads municipios and ciudades, so those two can be
                // selected next.
                cboPais.SelectedValue = datosFiscales.pais.idPais;
                cboEstado.SelectedValue = datosFiscales.estado.idEstado;
                cboMunicipio.SelectedValue = datosFiscales.municipio.idMunicipio;
                cboCiudad.SelectedValue = datosFiscales.ciudad.idCiudad;
                txtCodigoPostal.Text = datosFiscales.codigoPostal;

                // Colonias are looked up from txtCodigoPostal, so the postal code must be in the
                // text box before this call and before the colonia is selected.
                cargarColonias();
                cboColonia.SelectedValue = datosFiscales.colonia;

                txtCalle.Text = datosFiscales.calle;
                txtNumeroExterior.Text = datosFiscales.numeroExterior;
                txtNumeroInterior.Text = datosFiscales.numeroInterior;
                txtTelefono.Text = datosFiscales.telefono;
                txtCorreo.Text = datosFiscales.correo;
                txtCorreo2.Text = datosFiscales.correo2;
                txtCorreo3.Text = datosFiscales.correo3;

                cboRegimenFiscalReceptor.SelectedValue = datosFiscales.regimenFiscal;
                cboUsoCfdi.SelectedValue = datosFiscales.usoCfdi;
            }
            else
            {
                cargarInformacionCliente();
            }

            btnGuardar.Enabled = permiteEditarGuardar;
            this.ShowDialog(owner);

        }

        /// <summary>
        /// Opens the form by tax-data id, with saving always allowed. With an id of 0, or when no
        /// record is found, the form opens empty, datosFiscales stays null and the save creates a
        /// new record.
        /// </summary>
        public void inicializar(long idDatosFiscales, IWin32Window owner)
        {
            cargarCatalogos();

            if (idDatosFiscales > 0)
            {
                datosFiscales = clienteModelo.obtenerDatosFiscales(0, idDatosFiscales, true, "", false);

                if (datosFiscales != null)
                {
                    rfcActual = datosFiscales.rfc;
                    // The record's client becomes the owner, so a later save and the RFC duplicate
                    // check use the right idCliente.
                    idCliente = datosFiscales.idCliente;
                    txtNombreRazonSocial.Text = datosFiscales.nombreRazonSocial;
                    txtRfc.Text = datosFiscales.rfc;
                    cboPais.SelectedValue = datosFiscales.pais.idPais;
                    cboEstado.SelectedValue = datosFiscales.estado.idEstado;
                    cboMunicipio.SelectedValue = datosFiscales.municipio.idMunicipio;
                    cboCiudad.SelectedValue = datosFiscales.ciudad.idCiudad;
                    txtCodigoPostal.Text = datosFiscales.codigoPostal;

                    cargarColonias();
                    cboColonia.SelectedValue = datosFiscales.colonia;

                    txtCalle.Text = datosFiscales.calle;
                    txtNumeroExterior.Text = datosFiscales.numeroExterior;
                    txtNumeroInterior.Text = datosFiscales.numeroInterior;
                    txtTelefono.Text = datosFiscales.telefono;
                    txtCorreo.Text = datosFiscales.correo;
                    txtCorreo2.Text = datosFiscales.correo2;
                    txtCorreo3.Text = datosFiscales.correo3;

                    cboRegimenFiscalReceptor.SelectedValue = datosFiscales.regimenFiscal;
                    cboUsoCfdi.SelectedValue = datosFiscales.usoCfdi;
                }
                else
                {
                    Common.Cache.Mensajes.alert("No se encontraron los datos fiscales. Favor de intentar nuevamente.", Text);
                }
            }

            btnGuardar.Enabled = true;
            this.ShowDialog(owner);

        }

        private void cargarCatalogos()
        {
            cargarPaises();
            cargarRegimenFiscalReceptor();
            cargarUsoCfdi();
        }

        private void cargarUsoCfdi()
        {
            cboUsoCfdi.DisplayMember = "descripcion";
            cboUsoCfdi.ValueMember = "usoCfdi";
            cboUsoCfdi.DataSource = catalogosFacturacionModelo.catalogoUsoCfdi(true);
        }

        /// <summary>
        /// This overload binds colonias by municipio with idColonia as value. Save and validation
        /// instead expect the description-valued list from the parameterless overload.
        /// </summary>
        private void cargarColonias(int idMunicipio)
        {
            ColoniaModelo coloniaModelo = new ColoniaModelo();

            var colonias = coloniaModelo.catalogo(idMunicipio, true);

            cboColonia.DisplayMember = "descripcion";
            cboColonia.ValueMember = "idColonia";
            cboColonia.DataSource = colonias;
        }

        private void cargarMunicipios(int idEstado)
        {
            MunicipioModelo municipioModelo = new MunicipioModelo();

            var municipios = municipioModelo.catalogo(idEstado, true);

            cboMunicipio.DisplayMember = "descripcion";
            cboMunicipio.ValueMember = "idMunicipio";
            cboMunicipio.DataSource = municipios;
        }

        private void cargarCiudades(int idEstado)
        {
            CiudadModelo ciudadModelo = new CiudadModelo();

            var ciudades = ciudadModelo.catalogo(idEstado, true);

            cboCiudad.DisplayMember = "descripcion";
            cboCiudad.ValueMember = "idCiudad";
            cboCiudad.DataSource = ciudades;
        }

        private void cargarEstados(int idPais)
        {
            EstadoModelo estadoModelo = new EstadoModelo();

            var estados = estadoModelo.catalogo(idPais, true);

            cboEstado.DisplayMember = "descripcion";
            cboEstado.ValueMember = "idEstado";
            cboEstado.DataSource = estados;
        }

        private void cargarPaises()
        {
            PaisModelo paisModelo = new PaisModelo();
            cboPais.ValueMember = "idPais";
            cboPais.DisplayMember = "descripcion";
            // The Pais list is bound by setting DataSource after the members. Binding it fires
            // cboPais_SelectedIndexChanged, which in turn loads the states for the first country.
            cboPais.DataSource = paisModelo.catalogo(true, "Seleccione");
        }

        private void cargarRegimenFiscalReceptor()
        {
            cboRegimenFiscalReceptor.DisplayMember = "descripcion";
            cboRegimenFiscalReceptor.ValueMember = "regimenFiscal";
            cboRegimenFiscalReceptor.DataSource = catalogosFacturacionModelo.catalogoRegimenFiscal(true);

            // An empty régimen catalogue cannot be validated against. The alert shows now, and the
            // handler closes the form as soon as ShowDialog loads it.
            if (cboRegimenFiscalReceptor.Items.Count == 0)
            {
                Common.Cache.Mensajes.alert("No se pudo obtener el catalogo de Régimen Fiscal, favor de validar o intentar nuevamente.", this.Text);
                this.Load += (s, ev) => this.Close();
            }
        }

        /// <summary>
        /// Pre-fills a form that has no saved tax data, using the client's phone, e-mail, RFC and
        /// the address marked esPrincipal == 1.
        /// </summary>
        private void cargarInformacionCliente()
        {
            cliente = clienteModelo.clientePorId(idCliente);

            if (cliente != null)
            {
                txtTelefono.Text = cliente.telefono;
                txtCorreo.Text = cliente.correo;
                txtRfc.Text = cliente.persona.rfc;
                // With no main address marked, FirstOrDefault gives null and the address fields
                // are left empty.
                domicilioPrincipalCliente = cliente.persona.domicilios.Where(i => i.esPrincipal == 1).FirstOrDefault();

                if (domicilioPrincipalCliente != null)
                {
                    cboPais.SelectedValue = domicilioPrincipalCliente.pais.idPais;
                    cboEstado.SelectedValue = domicilioPrincipalCliente.estado.idEstado;
                    cboMunicipio.SelectedValue = domicilioPrincipalCliente.municipio.idMunicipio;
                    cboColonia.SelectedValue = domicilioPrincipalCliente.colonia.idColonia;
                }

                // For tipoPersona "F" the name joins three parts. For example, "ANA", "LOPEZ",
                // "RUIZ" gives "ANA LOPEZ RUIZ". Any other type uses nombre alone.
                if (cliente.persona.tipoPersona.tipoPersona.Equals("F"))
                    txtNombreRazonSocial.Text = string.Format("{0} {1} {2}", cliente.persona.nombre, cliente.persona.apellidoPaterno, cliente.persona.apellidoMaterno);
                else
                    txtNombreRazonSocial.Text = string.Format("{0}", cliente.persona.nombre);

                if (domicilioPrincipalCliente != null)
                {
                    // The postal code comes from the address's colonia, not from the address
                    // itself.
                    txtCodigoPostal.Text = domicilioPrincipalCliente.colonia.codigoPostal;
                    txtCalle.Text = domicilioPrincipalCliente.calle;
                    txtNumeroExterior.Text = domicilioPrincipalCliente.numero;
                }
            }
            else
            {
                Common.Cache.Mensajes.alert("No se pudo Obtener la informacion del cliente. Favor de intentar nuevamente", this.Text);
            }
        }

        /// <summary>
        /// Both dependent lists are keyed by the state id. Changing the state reloads municipios
        /// and ciudades, which discards their previous selections.
        /// </summary>
        private void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargarMunicipios(int.Parse(cboEstado.SelectedValue.ToString()));
            cargarCiudades(int.Parse(cboEstado.SelectedValue.ToString()));
        }

        private void cboMunicipio_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cboPais_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargarEstados(int.Parse(cboPais.SelectedValue.ToString()));
        }

        /// <summary>
        /// Any text that is not an int, including an empty box, pulls the focus back and skips the
        /// colonia reload. Only a numeric postal code refreshes cboColonia.
        /// </summary>
        private void txtCodigoPostal_Leave(object sender, EventArgs e)
        {
            if (!int.TryParse(txtCodigoPostal.Text, out validacionInt))
            {
                txtCodigoPostal.Focus();
                return;
            }

            cargarColonias();
        }

        /// <summary>
        /// Queries colonias by the trimmed postal code. Each entry's description serves as both
        /// text and value, and the list starts on the "SELECCIONE..." placeholder that validaciones
        /// rejects.
        /// </summary>
        private void cargarColonias()
        {
            var listaColonias = catalogosFacturacionModelo.catalogoColoniasCodigoPostal(true, txtCodigoPostal.Text.Trim());

            cboColonia.DisplayMember = "descripcion";
            cboColonia.ValueMember = "descripcion";
            cboColonia.DataSource = listaColonias;
            cboColonia.SelectedValue = "SELECCIONE...";
        }
        #endregion

        /// <summary>
        /// Keystroke filtering for the postal code is delegated to Utils.soloNumeros.
        /// </summary>
        private void txtCodigoPostal_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender, e);
        }

        private void txtRfc_Leave(object sender, EventArgs e)
        {
            txtRfc.Text = txtRfc.Text.ToUpper();
        }

        private void txtNombreRazonSocial_Leave(object sender, EventArgs e)
        {
            txtNombreRazonSocial.Text = txtNombreRazonSocial.Text.ToUpper();
        }

        /// <summary>
        /// Disposes the form as it closes, so the same instance cannot be shown again after
        /// closing.
        /// </summary>
        private void frmDatosFiscales_FormClosing(object sender, FormClosingEventArgs e)
        {
            Dispose(true);
        }
    }
}
